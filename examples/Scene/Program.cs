// A console host doing the engine's part for the scripts' scene (the scene file is not written).
// It builds the scene, reads commands from standard input, runs frames and prints what happened.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Invariant culture makes float.Parse accept "1.5" and makes the F2 output print a dot on any
// machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Screen.width = 800;
GameObject go = new GameObject("Go"), go1 = new GameObject("Go1"), go2 = new GameObject("Go2");
GameObject rig = new GameObject("Rig"), spinner = new GameObject("Bools"), slider = new GameObject("test");
Animator animator = go.AddComponent<Animator>();
anim model = go.AddComponent<anim>();
model.Go = go;
model.Go1 = go1;
model.Go2 = go2;
model.a = true;
model.activ = new GUISkin();   // the skin asset is missing art: a blank skin
camera view = rig.AddComponent<camera>();
view.GO = rig;
view.GO1 = go;
spinner.AddComponent<Bools>().BOOlS = true;
slider.AddComponent<test>();
// This order is the order Engine.Frame visits the behaviours and the order the state lines print.
GameObject[] scene = { go, go1, go2, rig, spinner, slider };
int frames = 0;

string line;
while ((line = Console.ReadLine()) != null) {
	// RemoveEmptyEntries lets repeated spaces through, and a blank line runs no frame.
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	try {
		// A missing word throws IndexOutOfRangeException and a bad number throws FormatException;
		// a negative finger count makes Enumerable.Repeat throw, which is an ArgumentException;
		// "wait 0" prints the state without running a frame.
		if (words[0] == "click") Frame(null, new Vector2(float.Parse(words[1]), float.Parse(words[2])));
		else if (words[0] == "drag") Frame(Enumerable.Repeat(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(float.Parse(words[1]), 0) }, words.Length > 2 ? int.Parse(words[2]) : 1).ToArray(), null);
		else if (words[0] == "wait") for (int n = int.Parse(words[1]); n > 0; n--) Frame(null, null);
		else throw new FormatException();
	} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
		// A command that is not understood runs no frame and prints no state.
		Console.WriteLine($"not known: {line} (click X Y, drag DX [FINGERS], wait N)");
		continue;
	}
	// The count is taken after Frame increments it, so the first frame prints as 1.
	Console.WriteLine($"frame {frames}");
	foreach (GameObject o in scene)
		Console.WriteLine($"  {o.name}: position {Show(o.transform.position)} angles {Show(o.transform.eulerAngles)}");
	// A parameter that has never been set reads as 0.
	Console.WriteLine("  Animator " + string.Join(" ", new[] { "go", "rotation", "head", "rhand", "lhand", "rleg", "lleg" }.Select(p => $"{p}={animator.GetInteger(p)}")));
	// Engine.Frame clears GUI.drawn, so this lists only the last frame's boxes and buttons.
	foreach (var d in GUI.drawn)
		Console.WriteLine($"  {d.kind} \"{d.text}\" ({d.rect.x}, {d.rect.y}, {d.rect.width}, {d.rect.height}){(d.active ? " active" : "")}");
}

// Each frame runs with a fixed 0.02 s step and takes at most one of touches or click from the
// command.
void Frame (Touch[] touches, Vector2? click) {
	Engine.Frame(scene, 0.02f, touches, click);
	frames++;
}

static string Show (Vector3 v) { return $"({v.x:F2}, {v.y:F2}, {v.z:F2})"; }
