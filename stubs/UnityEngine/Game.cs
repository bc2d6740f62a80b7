// Stand-in for the game engine: time, keys, log, contacts, levels and the components the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1f;
		// Both scaled by timeScale.
		public static float deltaTime, time;
	}

	public enum KeyCode { W, A, S, D, Space, Escape }

	public static class Input {
		// The keys that the host holds down.
		public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) {
			return Held.Contains (key);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string loadedLevelName = "";
		// The host lays out the level of that name.
		public static Action<string> levelLoader;

		public static void LoadLevel (string name) {
			foreach (GameObject g in Engine.Objects)
				if (!g.kept)
					g.destroyed = true;
			Engine.Objects.RemoveAll (g => g.destroyed);
			loadedLevelName = name;
			if (levelLoader != null)
				levelLoader (name);
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	// Aligned to the axes, around its object's position.
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		// The nearest box that the ray enters; not one it starts inside.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity) {
			hitInfo = new RaycastHit ();
			direction = direction * (1f / Vector3.Distance (direction, new Vector3 ()));
			bool hit = false;
			foreach (GameObject g in Engine.Objects) {
				BoxCollider box = g.Live ? g.GetComponent<BoxCollider> () : null;
				if (box == null)
					continue;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++) {
					float o = origin[i] - g.transform.position[i], half = box.size[i] / 2;
					if (direction[i] == 0f) {
						if (Math.Abs (o) > half)
							far = -1f;
						continue;
					}
					float t1 = (-half - o) / direction[i], t2 = (half - o) / direction[i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near > 0f && near <= far && near <= maxDistance) {
					maxDistance = near;
					hitInfo.point = origin + direction * near;
					hit = true;
				}
			}
			return hit;
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5f;
	}

	public class Sprite : Object {
	}

	public class AudioSource : Component {
	}
}

namespace UnityEngine.UI {

	public class Image : Component {
		public Sprite sprite;
	}

	public class Text : Component {
		public string text = "";
	}
}
