/*
 * The tests build small scenes and drive them through Engine.Frame, with touches or with clicks
 * placed on buttons that the previous frame drew. They then check Animator parameters, positions
 * and yaw. Each test builds its own scene list, but Time, Input and GUI are static and shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests {
	/// <summary>
	/// Expected distances are a rate times this step, for example 18 * dt = 0.36.
	/// </summary>
	const float dt = 0.02f;
	/// <summary>
	/// Only objects made through Add are framed; Go1 and Go2 in Model are moved by the anim on Go.
	/// </summary>
	readonly List<GameObject> scene = new List<GameObject>();
	anim model;

	T Add<T> (string name) where T : Component, new() {
		GameObject gameObject = new GameObject(name);
		scene.Add(gameObject);
		return gameObject.AddComponent<T>();
	}

	void Frame (params Touch[] touches) { Engine.Frame(scene, dt, touches); }

	/// <summary>One frame with a click at the middle of the button drawn last with this text.</summary>
	void Click (string text) {
		// The button must have been drawn in the last frame, or Last throws; the Move rect
		// (20,50,80,50) gives a click at (60,75).
		Rect rect = GUI.drawn.Last(d => d.kind == "Button" && d.text == text).rect;
		Engine.Frame(scene, dt, null, new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2));
	}

	void Model (bool a = true) {
		Screen.width = 800;
		model = Add<anim>("Go");
		model.gameObject.AddComponent<Animator>();
		model.Go = model.gameObject;
		model.Go1 = new GameObject("Go1");
		model.Go2 = new GameObject("Go2");
		model.a = a;
		model.activ = new GUISkin();
		// This first frame runs Start and draws the GUI, so Click has buttons to find.
		Frame();
	}

	int Parameter (string name) { return model.gameObject.GetComponent<Animator>().GetInteger(name); }

	bool BoxShown (string text) { return GUI.drawn.Any(d => d.kind == "Box" && d.text == text); }

	static void Near (float x, float y, float z, GameObject gameObject) {
		Vector3 position = gameObject.transform.position;
		// Each coordinate may differ from the expected value by less than 1e-4.
		Assert.Equal(new[] { x, y, z }, new[] { position.x, position.y, position.z }, (e, p) => MathF.Abs(e - p) < 1e-4f);
	}

	static void Yaw (float degrees, GameObject gameObject) {
		// Negative degrees are wrapped, so -0.2 expects 359.8, and the comparison uses 3 decimals.
		Assert.Equal((degrees + 360) % 360, gameObject.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void MoveWalksAllThreeAlongTheirOwnMinusZUntilStopped () {
		Model();
		// After a 90 degree yaw, Go1's own -Z points along world -X, so it ends at (-0.36, 0, 0).
		model.Go1.transform.Rotate(0, 90, 0);
		Click("Move");
		Assert.Equal(1, Parameter("go"));
		Frame();
		Near(0, 0, -18 * dt, model.Go);
		Near(-18 * dt, 0, 0, model.Go1);
		Click("Move stop");
		Assert.Equal(2, Parameter("go"));
		Frame();
		Near(0, 0, -36 * dt, model.Go2);
	}

	[Theory]
	[InlineData("Rotation L", "Rot L Stop", 1, -1)]
	[InlineData("Rotation R", "Rot R stop", 3, 1)]
	public void TurnsGoWithGo1OrBothAndSnapsThemAfterStop (string start, string stop, int started, int sign) {
		Model();
		Click(start);
		Assert.Equal(started, Parameter("rotation"));
		Frame();
		Yaw(sign * 10 * dt, model.Go);
		Yaw(sign * 20 * dt, model.Go1);
		Yaw(0, model.Go2);
		model.b = true;
		Frame();
		Yaw(sign * 30 * dt, model.Go);
		Yaw(sign * 20 * dt, model.Go2);
		Click(stop);
		Assert.Equal(started + 1, Parameter("rotation"));
		Frame();
		Yaw(sign * 50 * dt, model.Go1);
		Yaw(sign * 50 * dt, model.Go2);
	}

	[Theory]
	[InlineData("Head", "head", 3)]
	[InlineData("Right Hand", "rhand", 3)]
	[InlineData("Left Hand", "lhand", 3)]
	[InlineData("Right Leg", "rleg", 2)]
	[InlineData("Left Leg", "lleg", 2)]
	public void EachPartOpensItsBoxWhoseActionsSetItsParameter (string part, string parameter, int actions) {
		Model();
		Click(part);
		Assert.True(BoxShown(part));
		// Each action toggles through two values, so Activ 2 gives 3 and then 4.
		for (int n = 1; n <= actions; n++) {
			Click("Activ " + n);
			Assert.Equal(2 * n - 1, Parameter(parameter));
			Click("Activ " + n);
			Assert.Equal(2 * n, Parameter(parameter));
		}
		Click(part);
		Assert.False(BoxShown(part));
	}

	[Fact]
	public void ARunningMoveOrAnOpenPartBlocksTheOthers () {
		Model();
		Click("Move");
		Click("Rotation L");
		Click("Rotation R");
		Click("Head");
		// While Move runs, the Rotation and Head clicks leave the parameter at 0 and open no box.
		Assert.Equal(0, Parameter("rotation"));
		Assert.False(BoxShown("Head"));
		Click("Move stop");
		Click("Head");
		Click("Move");
		Click("Right Hand");
		Assert.Equal(2, Parameter("go"));
		Assert.True(BoxShown("Head"));
		Assert.False(BoxShown("Right Hand"));
	}

	[Fact]
	public void ARunningActionBlocksASecondAndKeepsItsPartOpen () {
		Model();
		Click("Head");
		Click("Activ 1");
		Click("Activ 2");
		Assert.Equal(1, Parameter("head"));
		Click("Head");
		Assert.True(BoxShown("Head"));
		Click("Activ 1");
		Click("Head");
		Assert.False(BoxShown("Head"));
	}

	camera Rig () {
		camera rig = Add<camera>("Rig");
		rig.GO = rig.gameObject;
		rig.GO1 = new GameObject("Go");
		// The rig starts at (0,5,0) and ends at (3,5,4): it keeps its height and takes the
		// target's x and z.
		rig.GO.transform.position = new Vector3(0, 5, 0);
		rig.GO1.transform.position = new Vector3(3, 0, 4);
		return rig;
	}

	/// <summary>
	/// A 5 unit x drag is expected to yaw the rig by 10 * dt * 5 = 1 degree in one frame.
	/// </summary>
	static Touch Finger (TouchPhase phase) { return new Touch { phase = phase, deltaPosition = new Vector2(5, 0) }; }

	[Fact]
	public void OneFingerDragYawsTheRigThatFollowsItsTarget () {
		camera rig = Rig();
		Frame(Finger(TouchPhase.Moved));
		Yaw(10 * dt * 5, rig.GO);
		Near(3, 5, 4, rig.GO);
	}

	[Fact]
	public void TwoFingersOrATouchNotMovedLeaveTheRig () {
		camera rig = Rig();
		Frame(Finger(TouchPhase.Moved), Finger(TouchPhase.Moved));
		Frame(Finger(TouchPhase.Began));
		Yaw(0, rig.GO);
	}

	[Fact]
	public void BoolsSpinsAndLogsOnlyWhileSet () {
		Bools spinner = Add<Bools>("Bools");
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// Debug.Log writes to Console, so redirecting Console captures the log, and finally
		// restores the output even if a frame throws.
		Console.SetOut(log);
		try {
			spinner.BOOlS = true;
			Frame();
			spinner.BOOlS = false;
			Frame();
		} finally {
			Console.SetOut(console);
		}
		// Exactly one "s" line is expected: only the frame with BOOlS set logs.
		Assert.Equal("s" + Environment.NewLine, log.ToString());
		Yaw(-10 * dt, spinner.gameObject);
	}

	[Fact]
	public void TestSlidesAlongItsOwnMinusX () {
		test slider = Add<test>("test");
		// After a 90 degree yaw, own -X points along world +Z, so the slider ends at 60 * dt = 1.2
		// on z.
		slider.gameObject.transform.Rotate(0, 90, 0);
		Frame();
		Near(0, 0, 60 * dt, slider.gameObject);
	}
}
