// A stand-in for the engine's objects (GameObject, components, Transform, Animator, vectors);
// the engine itself is not rebuilt. Only the members the scripts and the host call.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Animator : Component {
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public void SetInteger (string name, int value) { integers[name] = value; }
		public int GetInteger (string name) { return integers.TryGetValue(name, out int value) ? value : 0; }
	}

	public class GameObject {
		public string name;
		public Transform transform { get; } = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) { this.name = name; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}
	}

	/// <summary>Keeps its rotation as a quaternion; Rotate and Translate work in the object's own space.</summary>
	public class Transform {
		N.Vector3 place;
		N.Quaternion rotation = N.Quaternion.Identity;

		public Vector3 position {
			get { return new Vector3(place.X, place.Y, place.Z); }
			set { place = new N.Vector3(value.x, value.y, value.z); }
		}

		public Vector3 eulerAngles {
			get {
				N.Vector3 right = Turned(N.Vector3.UnitX), up = Turned(N.Vector3.UnitY), forward = Turned(N.Vector3.UnitZ);
				bool gimbal = MathF.Abs(forward.Y) > 0.9999f;
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.Y, -1f, 1f))),
					Degrees(gimbal ? MathF.Atan2(-right.Z, right.X) : MathF.Atan2(forward.X, forward.Z)),
					Degrees(gimbal ? 0 : MathF.Atan2(right.Y, up.Y)));
			}
			set { rotation = Euler(value.x, value.y, value.z); }
		}

		/// <summary>Turns by Euler(x, y, z), that is Z, then X, then Y, after the present rotation.</summary>
		public void Rotate (float x, float y, float z) {
			rotation = N.Quaternion.Normalize(rotation * Euler(x, y, z));
		}

		public void Translate (float x, float y, float z) {
			place += Turned(new N.Vector3(x, y, z));
		}

		N.Vector3 Turned (N.Vector3 v) { return N.Vector3.Transform(v, rotation); }

		static N.Quaternion Euler (float x, float y, float z) {
			const float radians = MathF.PI / 180;
			return N.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians);
		}

		static float Degrees (float radians) { return (radians * 180 / MathF.PI % 360 + 360) % 360; }
	}
}
