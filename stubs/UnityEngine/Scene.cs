// Stand-in for the game engine: one plain scene of objects that the host steps frame by frame.
// No rendering, hierarchy or rigid bodies; only what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (Object obj, float t = 0f) {
			// A component passed here throws InvalidCastException in this stub, unlike Unity,
			// which removes just that component.
			GameObject g = (GameObject)obj;
			if (t > 0f)
				Engine.Schedule (null, null, t, () => g.destroyed = true);
			else
				g.destroyed = true;
		}

		// Copies an object with its components, active, so that an inactive object serves as a prefab.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			// The copy is always active here, unlike Unity, where a clone keeps the original's
			// active state.
			GameObject copy = new GameObject (from.name + "(Clone)");
			copy.tag = from.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in from.components)
				if (!(c is Transform))
					copy.Attach (c.Clone ());
			return copy;
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed, kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		internal bool Live { get { return activeSelf && !destroyed; } }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			Attach (c);
			return c;
		}

		internal void Attach (Component c) {
			c.gameObject = this;
			if (c is MonoBehaviour b)
				b.state = 0;
			components.Add (c);
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Engine.Objects.Find (g => g.Live && g.name == name);
		}

		// Calls the method of that name, private ones too, on every script of the object.
		public void SendMessage (string methodName, object value = null) {
			// A message that no script receives passes silently here, unlike Unity, whose default
			// options log an error.
			foreach (Component c in components.ToArray ())
				Engine.Call (c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		internal Component Clone () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			double degrees = 180 / Math.PI;
			rotation = Quaternion.Euler ((float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * degrees),
				(float)(Math.Atan2 (d.x, d.z) * degrees), 0);
		}
	}

	public class MonoBehaviour : Component {
		internal int state; // 0 new, 1 awake, 2 started

		public void Invoke (string methodName, float time) {
			Engine.Schedule (this, methodName, time, () => Engine.Call (this, methodName, null));
		}

		// Each call schedules one more.
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Schedule (this, methodName, time, () => Engine.Call (this, methodName, null), repeatRate);
		}

		public void CancelInvoke (string methodName) {
			Engine.timers.RemoveAll (t => t.owner == this && t.name == methodName);
		}

		public void StartCoroutine (string methodName) {
			Engine.Resume (this, (IEnumerator)Engine.Call (this, methodName, null));
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// The host's handle on the scene: the objects in it, and one frame step.
	public static class Engine {
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		internal class Timer {
			public MonoBehaviour owner;
			public string name;
			public float due, repeat;
			public Action run;
		}

		public static void Reset () {
			Objects.Clear ();
			timers.Clear ();
			touching.Clear ();
			Input.Held.Clear ();
			Time.timeScale = 1f;
			Time.time = 0f;
			Application.loadedLevelName = "";
		}

		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject g in Objects)
				if (g.Live)
					foreach (Component c in g.components)
						if (c is MonoBehaviour b)
							scripts.Add (b);
			foreach (MonoBehaviour b in scripts)
				if (b.state == 0 && b.gameObject.Live) {
					b.state = 1;
					// Awake waits for the next Step here, unlike Unity, which calls it within
					// AddComponent on an active object.
					Call (b, "Awake", null);
				}
			foreach (MonoBehaviour b in scripts)
				if (b.state == 1 && b.gameObject.Live) {
					b.state = 2;
					Call (b, "Start", null);
				}
			foreach (MonoBehaviour b in scripts)
				if (b.state == 2 && b.gameObject.Live)
					Call (b, "Update", null);

			// A repeating call is due again before it runs, so that CancelInvoke inside it drops it.
			for (Timer t; (t = timers.Find (x => x.due <= Time.time)) != null;) {
				if (t.repeat > 0f)
					t.due += t.repeat;
				else
					timers.Remove (t);
				if (t.owner == null || !t.owner.gameObject.destroyed)
					t.run ();
			}

			List<BoxCollider> boxes = new List<BoxCollider> ();
			foreach (GameObject g in Objects)
				if (g.Live && g.GetComponent<BoxCollider> () != null)
					boxes.Add (g.GetComponent<BoxCollider> ());
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap (boxes[i], boxes[j])) {
						now.Add ((boxes[i], boxes[j]));
						if (!touching.Contains ((boxes[i], boxes[j])) && boxes[i].gameObject.Live && boxes[j].gameObject.Live) {
							// Contacts fire here with no Rigidbody on either side, unlike Unity,
							// which needs one for these messages.
							Contact (boxes[i], boxes[j]);
							Contact (boxes[j], boxes[i]);
						}
					}
			touching = now;

			Objects.RemoveAll (g => g.destroyed);
			timers.RemoveAll (t => t.owner != null && t.owner.gameObject.destroyed);
		}

		static bool Overlap (BoxCollider a, BoxCollider b) {
			for (int i = 0; i < 3; i++)
				if (Math.Abs (a.transform.position[i] - b.transform.position[i]) >= (a.size[i] + b.size[i]) / 2)
					return false;
			return true;
		}

		static void Contact (BoxCollider self, BoxCollider other) {
			if (self.isTrigger || other.isTrigger)
				self.gameObject.SendMessage ("OnTriggerEnter", other);
			else
				self.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = other.gameObject });
		}

		internal static void Schedule (MonoBehaviour owner, string name, float delay, Action run, float repeat = 0f) {
			timers.Add (new Timer { owner = owner, name = name, due = Time.time + delay, repeat = repeat, run = run });
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// A yield of null resumes later in this Step's timer pass, unlike Unity, which
				// resumes it on the next frame.
				Schedule (owner, null, wait == null ? 0f : wait.seconds, () => Resume (owner, routine));
			}
		}

		internal static object Call (Component target, string method, object value) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			return m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}
}
