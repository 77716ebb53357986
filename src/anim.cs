/*
 * Lets a user drive an animated model from on-screen IMGUI buttons: OnGUI draws a Moves panel and
 * an Action panel, and each click writes an integer parameter on the Animator and flips a bool
 * flag. Update reads those flags every frame to move Go, Go1 and Go2 forward or turn them, with a
 * and b choosing which of Go1 and Go2 turns with Go. The movS flag allows only one move or one
 * body-part panel at a time, and inside a panel activSM and HelpBug do the same for its actions.
 * Start must run before OnGUI, since every handler uses the Animator cached there.
 */
using UnityEngine;

public partial class anim : MonoBehaviour {
	Animator anims;
	void Start () {
		// If this object has no Animator, anims stays null and the first SetInteger call from a
		// button throws.
		anims = gameObject.GetComponent<Animator>();
		// Integer division of the screen width, so 1280 pixels gives 182; it is taken once, so a
		// later resize does not change it.
		w = Screen.width / 7;
	}

	void Update () {
		/*движение вперед*/
		if (go == true){
			// Translate works in each object's local space, so all three advance along their own
			// negative Z at 18 units per second, about 0.3 units a frame at 60 frames per second.
			Go.transform.Translate(0,0,-18 * Time.deltaTime);
			Go1.transform.Translate(0,0,-18 * Time.deltaTime);
			Go2.transform.Translate(0,0,-18 * Time.deltaTime);
		}
		/*вращение влево*/
		if (rotation == true) {
			// a selects Go1 and b selects Go2 as the partner turned with Go; with both set, Go
			// gets both calls and turns 20 degrees per second instead of 10.
			if(a == true){
				Go.transform.Rotate(0, -10 * Time.deltaTime, 0);
				Go1.transform.Rotate(0, -20 * Time.deltaTime, 0);
			} 
			if (b == true) {
				Go.transform.Rotate(0, -10 * Time.deltaTime, 0);
				Go2.transform.Rotate(0, -20 * Time.deltaTime, 0);
			}
		}
		/*вращение вправо*/
		if (rotationRight == true) {
			// Same pairing as the left turn with positive angles; the movS lock keeps this branch
			// and the left one from both being active.
			if (a == true) {
				Go.transform.Rotate(0, 10 * Time.deltaTime, 0);
				Go1.transform.Rotate(0, 20 * Time.deltaTime, 0);
			} 
			if (b == true) {
				Go.transform.Rotate(0, 10 * Time.deltaTime, 0);
				Go2.transform.Rotate(0, 20 * Time.deltaTime, 0);
			}
		} 
		//фикс положения после вращения обновление игрового объекта
		if (rotation == false && rotHelp == true) {
			// Go1 and Go2 turn at twice Go's rate while rotating, so after a stop they are snapped
			// back to Go's angles; rotHelp makes this happen once, on the first frame after the
			// left or right turn ends.
			Vector3 helpRotation = Go.transform.eulerAngles;
			Go1.transform.eulerAngles = helpRotation;   //фикс положения после вращения
			Go2.transform.eulerAngles = helpRotation;   //фикс положения после вращения
			// Left set, the snap would run on every later frame, including during a right turn,
			// where rotation stays false, and keep Go1 and Go2 pinned to Go.
			rotHelp = false;
		}
	}
	/// <summary>
	/// Unity may call OnGUI several times per frame, and GUI.Button reports a click only on the
	/// event that carries it, so each change below happens once per click and Update sees it on its
	/// next run.
	/// </summary>
	void OnGUI(){   // смена анимации
		GUI.Box(new Rect(10,20,100,210), "Moves");
		MovesBox();

		// The Action box spans 330 pixels from y 20, enclosing five buttons placed every 60 pixels
		// from y 50 to y 290.
		GUI.Box(new Rect(Screen.width - 110, 20, 100, 330),"Action");
		ActionBox();

		// Opening a part sets movS and needs it clear, so through these buttons at most one of the
		// five flags is true.
		if (head == true) {   //действие головы
			HeadMini();
		}
		if (handR == true) {   //действие правой руки
			RightHand();
		}
		if (handL == true) {   //действие левой руки
			LeftHand();
		}
		if (legR == true) {   //действие правой ноги 
			RightLeg();
		}
		if (legL == true) {   //действие левой ноги
			LeftLeg();
		}
	}
	/*Box Action*/
	void ActionBox(){   //бокс действия частей тела	     	
		// Each body part is a toggle: off, its button opens the panel only if movS is clear, so no
		// move or other panel is active; on, it closes only if HelpBug is clear, so none of that
		// part's actions is playing.
		if(head == false){  //голова
			// GUI.skin applies to every control drawn after it in this pass, so it is set before
			// each button: null gives the default look and activ marks an open part.
			GUI.skin = null;
			// GUI.Button is evaluated first, so the button is still drawn while movS is set; the
			// lock only discards the click.
			if(GUI.Button(new Rect(Screen.width - 100,50,80,50),"Head") && movS == false){
				movS = true;
				head = true;
			}
		}else{  //активная голова
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width - 100,50,80,50),"Head") && HelpBug == false){
				// Closing releases movS; the shared action flags need no reset, because HelpBug
				// clear means none of them is set.
				movS = false;
				head = false;
			}
		}
		// The other four parts repeat the head toggle 60 pixels apart; with Screen.width 1280
		// every button sits at x 1180.
		if(handR == false){  //правая рука
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width - 100,110,80,50),"Right Hand") && movS == false){
				movS = true;
				handR = true;
			}
		}else{  //активная правая рука
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width - 100,110,80,50),"Right Hand") && HelpBug == false){
				movS = false;
				handR = false;
			}
		}
		if(handL == false){  //левая рука
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width - 100,170,80,50),"Left Hand") && movS == false){
				movS = true;
				handL = true;
			}
		}else{  //активная левая рука
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width - 100,170,80,50),"Left Hand") && HelpBug == false){
				movS = false;
				handL = false;
			}
		}
		if(legR == false){  //правая нога
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width - 100,230,80,50),"Right Leg") && movS == false){
				movS = true;
				legR = true;
			}
		}else{  //активная правая нога
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width - 100,230,80,50),"Right Leg") && HelpBug == false){
				movS = false;
				legR = false;
			}
		}
		if(legL == false){  //левая нога
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width - 100,290,80,50),"Left Leg") && movS == false){
				movS = true;
				legL = true;
			}
		}else{  //активная левая нога
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width - 100,290,80,50),"Left Leg") && HelpBug == false){
				movS = false;
				legL = false;
			}
		}
	}
	/*Box Moves*/
	void MovesBox(){   //бокс передвижения модели
		// Starting needs movS clear; it sends go = 1 to the Animator and sets go so Update
		// translates the objects.
		if(go == false){  //передвижение
			GUI.skin = null;
			if(GUI.Button(Move,"Move") && movS == false){
				anims.SetInteger("go",1);
				movS = true;
				go = true;
			}
		} if(go == true){   //активное передвижение
			GUI.skin = activ;
			// No movS check here, since only the move that took the lock can be active; it sends
			// go = 2 and releases the lock.
			if(GUI.Button(Move, "Move stop")){
				anims.SetInteger("go",2);
				movS = false;
				go = false; 
			}
		}
		if(rotation == false){  //вращение влево
			GUI.skin = null;
			if(GUI.Button(RotationL,"Rotation L") && movS == false){
				// The rotation parameter carries both turns: 1 and 2 start and stop the left one,
				// 3 and 4 the right one.
				anims.SetInteger("rotation",1);
				rotation = true;
				movS = true;
			}
		} if(rotation == true){   //активное вращение влево
			GUI.skin = activ;
			if(GUI.Button(RotationL,"Rot L Stop")){
				anims.SetInteger("rotation",2);
				// Asks Update to snap Go1 and Go2 back to Go's angles on its next run.
				rotHelp = true;
				movS = false;
				rotation = false;
			}
		}
		if(rotationRight == false){  //вращение вправо
			GUI.skin = null;
			if(GUI.Button(RotationR,"Rotation R") && movS == false){
				anims.SetInteger("rotation",3);
				rotationRight = true;
				movS = true;
			}
		} if(rotationRight == true){   //активное вращение вправо
			GUI.skin = activ;
			if(GUI.Button(RotationR,"Rot R stop")){
				anims.SetInteger("rotation",4);
				rotHelp = true;
				rotationRight = false;
				movS = false;
			}
		} 
	}
	/*Head Box*/
	void HeadMini(){   //бокс головы
		// The head panel sits 100 pixels left of the Action buttons, level with the Head button,
		// with its three buttons 30 pixels apart from y 40.
		GUI.Box(new Rect(Screen.width - 210, 20, 80, 110),"Head");  //бокс головы
		// activS1 to activS3 and activSM are shared by all five part panels; this holds because
		// only one panel is open at a time and it cannot close while HelpBug marks an action as
		// running.
		if(activS1 == false){  //1 активное действие головы
			GUI.skin = null;
			// Starting needs activSM clear so only one action runs at a time, and sets HelpBug,
			// which blocks the Head close button in ActionBox.
			if(GUI.Button(new Rect(Screen.width- 200,40,60,20),"Activ 1") && activSM == false){
				// Each part has its own Animator parameter, an odd value starting an action and
				// the next even value stopping it: head 1 and 2, 3 and 4, 5 and 6.
				anims.SetInteger("head",1);
				activS1 = true;
				activSM = true;
				HelpBug = true;
			}
} else  {
	GUI.skin = activ;
			// No activSM check, since this is the action that set it; clearing HelpBug lets the
			// panel close again.
			if(GUI.Button(new Rect(Screen.width- 200,40,60,20),"Activ 1")){
				anims.SetInteger("head",2);
				activS1 = false;
				activSM = false;
				HelpBug = false;
}
}
		
		if(activS2 == false){ //2 активное действие головы
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,70,60,20),"Activ 2") && activSM == false){
				anims.SetInteger("head",3);
				activS2 = true;
				activSM = true;
				HelpBug = true;
			}
		}else{
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,70,60,20),"Activ 2")){
				anims.SetInteger("head",4);
				activS2 = false;
				activSM = false;
				HelpBug = false;
			}
		}
		if(activS3 == false){   //3 активное действие головы
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,100,60,20),"Activ 3") && activSM == false){
				anims.SetInteger("head",5);
				activS3 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,100,60,20),"Activ 3")){
				anims.SetInteger("head",6);
				activS3 = false;
				activSM = false;
				HelpBug = false;
			}
		}
	}
	/*Right hand Box*/
	void RightHand(){   //бокс правой руки
		// Same pattern as the head, 60 pixels lower, driving the rhand parameter with values 1 to
		// 6.
		GUI.Box(new Rect(Screen.width - 210, 80, 80, 110),"Right Hand");
		if(activS1 == false){  //1 активное действие правой руки
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,100,60,20),"Activ 1") && activSM == false){
				anims.SetInteger("rhand",1);
				activS1 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,100,60,20),"Activ 1")){
				anims.SetInteger("rhand",2);
				activS1 = false;
				activSM = false;
				HelpBug = false;
			}
		}
		if(activS2 == false){  //2 активное действие правой руки
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,130,60,20),"Activ 2") && activSM == false){
				anims.SetInteger("rhand",3);
				activS2 = true;
				activSM = true;
				HelpBug = true;
			}
		}else{
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,130,60,20),"Activ 2")){
				anims.SetInteger("rhand",4);
				activS2 = false;
				activSM = false;
				HelpBug = false;
			}
		}
		if(activS3 == false){  //3 активное действие правой руки
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,160,60,20),"Activ 3") && activSM == false){
				anims.SetInteger("rhand",5);
				activS3 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,160,60,20),"Activ 3")){
				anims.SetInteger("rhand",6);
				activS3 = false;
				activSM = false;
				HelpBug = false;
			}
		}
	}
	/*Left hand Box*/
	void LeftHand(){   //бокс левой руки
		// Repeats the right hand panel 60 pixels lower again, using lhand.
		GUI.Box(new Rect(Screen.width - 210, 140, 80, 110),"Left Hand");
		if(activS1 == false){  //1 активное действие левой руки
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,160,60,20),"Activ 1") && activSM == false){
				anims.SetInteger("lhand",1);
				activS1 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,160,60,20),"Activ 1")){
				anims.SetInteger("lhand",2);
				activS1 = false;
				activSM = false;
				HelpBug = false;
			}
		}
		if(activS2 == false){   //2 активное действие левой руки
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,190,60,20),"Activ 2") && activSM == false){
				anims.SetInteger("lhand",3);
				activS2 = true;
				activSM = true;
				HelpBug = true;
			}
		}else{
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,190,60,20),"Activ 2")){
				anims.SetInteger("lhand",4);
				activS2 = false;
				activSM = false;
				HelpBug = false;
			}
		}
		if(activS3 == false){  //3 активное действие левой руки
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,220,60,20),"Activ 3") && activSM == false){
				anims.SetInteger("lhand",5);
				activS3 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,220,60,20),"Activ 3")){
				anims.SetInteger("lhand",6);
				activS3 = false;
				activSM = false;
				HelpBug = false;
			}
		}
	}
	/*Right leg Box*/
	void RightLeg(){   //бокс правой ноги
		// Legs have two actions, so this panel is 80 pixels high and sends rleg values 1 to 4.
		GUI.Box(new Rect(Screen.width - 210, 220, 80, 80),"Right Leg");
		if(activS1 == false){  //1 активное действие правой ноги
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,240,60,20),"Activ 1") && activSM == false){
				anims.SetInteger("rleg",1);
				activS1 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,240,60,20),"Activ 1")){
				anims.SetInteger("rleg",2);
				activS1 = false;
				activSM = false;
				HelpBug = false;
			}
		}
		if(activS2 == false){  //2 активное действие правой ноги
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,270,60,20),"Activ 2") && activSM == false){
				anims.SetInteger("rleg",3);
				activS2 = true;
				activSM = true;
				HelpBug = true;
			}
		}else{
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,270,60,20),"Activ 2")){
				anims.SetInteger("rleg",4);
				activS2 = false;
				activSM = false;
				HelpBug = false;
			}
		}
	}
	/*Left leg Box*/
	void LeftLeg(){   //бокс левой ноги
		// Repeats the right leg panel 60 pixels lower, sending lleg values 1 to 4.
		GUI.Box(new Rect(Screen.width - 210, 280, 80, 80),"Left Leg");
		if(activS1 == false){  //1 активное действие левой ноги
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,300,60,20),"Activ 1") && activSM == false){
				anims.SetInteger("lleg",1);
				activS1 = true;
				activSM = true;
				HelpBug = true;
			}
		} else {
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,300,60,20),"Activ 1")){
				anims.SetInteger("lleg",2);
				activS1 = false;
				activSM = false;
				HelpBug = false;
			}
		}

		if(activS2 == false){  //2 активное действие левой ноги
			GUI.skin = null;
			if(GUI.Button(new Rect(Screen.width- 200,330,60,20),"Activ 2") && activSM == false){
				anims.SetInteger("lleg",3);
				activS2 = true;
				activSM = true;
				HelpBug = true;
			}
		}else{
			GUI.skin = activ;
			if(GUI.Button(new Rect(Screen.width- 200,330,60,20),"Activ 2")){
				anims.SetInteger("lleg",4);
				activS2 = false;
				activSM = false;
				HelpBug = false;
			}
		}
	}
}
