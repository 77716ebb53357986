using UnityEngine;

public partial class anim : MonoBehaviour {
	public GameObject Go, Go1, Go2;
	public bool a, b;   // Inspector: which of Go1 or Go2 turns with Go
	public GUISkin activ;   // skin of an active button
	/*Moves box buttons, laid out as the Action box's*/
	public Rect Move = new Rect(20,50,80,50);
	public Rect RotationL = new Rect(20,110,80,50);
	public Rect RotationR = new Rect(20,170,80,50);
	bool go, rotation, rotationRight, rotHelp, movS, HelpBug;
	bool head, handR, handL, legR, legL;
	bool activS1, activS2, activS3, activSM;
	int w;
}
