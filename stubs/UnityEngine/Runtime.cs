// A stand-in for the engine's runtime (time, screen, touches, log, immediate-mode GUI) and, in Engine,
// the stand-in's own frame call for the host; the engine itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		public static int width { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input {
		internal static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public class GUISkin { }

	public static class GUI {
		public static GUISkin skin;
		/// <summary>What OnGUI drew in the last frame: "Box" or "Button", its text and rect, and whether a skin was set.</summary>
		public static readonly List<(string kind, string text, Rect rect, bool active)> drawn = new List<(string, string, Rect, bool)>();
		internal static Vector2? click;

		public static void Box (Rect position, string text) { drawn.Add(("Box", text, position, skin != null)); }

		/// <summary>True when the frame's click lies inside the rect; the click is then used up.</summary>
		public static bool Button (Rect position, string text) {
			drawn.Add(("Button", text, position, skin != null));
			if (click == null || !position.Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}

	/// <summary>The stand-in's own: runs the frames that the engine would.</summary>
	public static class Engine {
		/// <summary>
		/// One frame of the given objects: Start of each MonoBehaviour not yet started, then Update of all,
		/// LateUpdate of all and OnGUI of all, each OnGUI with GUI.skin unset. The click is a GUI point, top left origin, y down.
		/// </summary>
		public static void Frame (IEnumerable<GameObject> objects, float deltaTime, Touch[] touches = null, Vector2? click = null) {
			Time.deltaTime = deltaTime;
			Input.touches = touches ?? new Touch[0];
			GUI.click = click;
			GUI.drawn.Clear();
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects)
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour behaviour) behaviours.Add(behaviour);
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour behaviour in behaviours) {
					GUI.skin = null;
					Call(behaviour, message);
				}
		}

		static void Call (MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(behaviour, null);
		}
	}
}
