// Stand-in for the Unity engine, with its frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 zero => default;

		/// <summary>
		/// Goes from a to b by t, clamped to 0..1.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public record struct Quaternion (System.Numerics.Quaternion value) {
		/// <summary>
		/// Turns by z, x, then y degrees.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			float r = MathF.PI / 180f;
			return new Quaternion (System.Numerics.Quaternion.CreateFromYawPitchRoll (y * r, x * r, z * r));
		}

		/// <summary>
		/// Turns from a to b by t, clamped to 0..1.
		/// </summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion (System.Numerics.Quaternion.Slerp (a.value, b.value, Math.Clamp (t, 0f, 1f)));
		}
	}

	public record struct Color (float r, float g, float b, float a);

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		/// <summary>
		/// The components of this object and of each object below it.
		/// </summary>
		public T[] GetComponentsInChildren<T> () {
			return GameObject.components.Where (c => {
				var t = c.transform;
				while (t != null && t != transform)
					t = t.parent;
				return t != null;
			}).OfType<T> ().ToArray ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3 (1f, 1f, 1f);
		public Quaternion localRotation = Quaternion.Euler (0f, 0f, 0f);
		public Transform parent;
	}

	public class GameObject {
		internal static List<Component> components = new ();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject () => transform = new Transform { gameObject = this };

		/// <summary>
		/// Activates or deactivates the object.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Adds a component of type T.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
	}

	public static class Time {
		public static float deltaTime;

		/// <summary>
		/// Runs frames, calling Update on active objects.
		/// </summary>
		public static void runFrames (int frames, float deltaTime = 1f / 60f) {
			Time.deltaTime = deltaTime;
			for (int f = 0; f < frames; f++)
				foreach (var c in GameObject.components)
					if (c.gameObject.activeSelf)
						c.GetType ().GetMethod ("Update", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (c, null);
		}
	}
}
