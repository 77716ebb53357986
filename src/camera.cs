using UnityEngine;

public partial class camera : MonoBehaviour {

	/// <summary>
	/// speed is set in the constructor, which Unity runs itself; an Inspector-serialized value
	/// overrides it.
	/// </summary>
	public camera(){
		speed = 10.0f;
	}
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Only a single finger rotates the rig; multi-touch is ignored.
		if (Input.touchCount == 1) // проверка нажатия на экран
		{
			Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Moved) {
			Vector2 deltaPos = Input.GetTouch (0).deltaPosition;
				// Yaw scales with horizontal drag, e.g. 5 pixels at speed 10 over 0.02 s gives 1
				// degree.
				GO.transform.Rotate(0, speed * Time.deltaTime * deltaPos.x, 0);
			}
		}
	}
	/// <summary>
	/// Done in LateUpdate so the rig follows GO1 after it has moved this frame, keeping its own
	/// height.
	/// </summary>
	void LateUpdate(){
		GO.transform.position = new Vector3 (GO1.transform.position.x, GO.transform.position.y, GO1.transform.position.z);
	}

}
