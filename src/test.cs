using UnityEngine;

public class test : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Slides along local -X at 60 units per second without stopping.
		gameObject.transform.Translate (-60 * Time.deltaTime, 0, 0);
	}
}
