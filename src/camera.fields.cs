using UnityEngine;

public partial class camera : MonoBehaviour {
	public float speed;
	public GameObject GO;   // the rig that yaws and follows
	public GameObject GO1;   // what it follows
}
