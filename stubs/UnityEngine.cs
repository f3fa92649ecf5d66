// Stand-in for the Unity engine, which can't be had here. It holds the scene's objects in memory
// and has only the members that the scripts in src/ and the start in example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// A GameObject leaves the scene with its children.
		public static void Destroy (Object obj) {
			GameObject gone = (GameObject) obj;
			GameObject.live.RemoveAll (g => within (g.transform, gone.transform));
			gone.transform.parent = null;
		}

		// The root of the object is kept through Application.LoadLevel.
		public static void DontDestroyOnLoad (Object obj) {
			Transform root = ((GameObject) obj).transform;
			while (root.parent != null) root = root.parent;
			root.gameObject.kept = true;
		}

		static bool within (Transform t, Transform top) {
			return t != null && (t == top || within (t.parent, top));
		}
	}

	public class GameObject : Object {
		// The objects in the scene, in the order they were made.
		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal bool kept;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			live.Add (this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// The first active object of that name; "a/b/c" names one by its parents too.
		public static GameObject Find (string name) {
			string[] path = name.Split ('/');
			return live.FirstOrDefault (g => g.activeInHierarchy && ends (g.transform, path, path.Length - 1));
		}

		static bool ends (Transform t, string[] path, int i) {
			return t != null && t.name == path [i] && (i == 0 || ends (t.parent, path, i - 1));
		}

		public void SendMessage (string methodName) {
			send (methodName, new object[0]);
		}

		public void SendMessage (string methodName, object value) {
			send (methodName, new [] { value });
		}

		// A method that returns IEnumerator runs as a coroutine to its end.
		void send (string methodName, object[] args) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo method = behaviour.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
				if (method == null) continue;
				IEnumerator routine = method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
				while (routine != null && routine.MoveNext ()) {
					if (routine.Current is WaitForSeconds wait) Thread.Sleep ((int) (wait.seconds * 1000));
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public Collider2D collider2D { get { return gameObject.GetComponent<Collider2D> (); } }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component, IEnumerable {
		readonly List<Transform> children = new List<Transform> ();
		Transform above;

		public Transform parent {
			get { return above; }
			set {
				above?.children.Remove (this);
				above = value;
				above?.children.Add (this);
			}
		}
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Vector3 localPosition { get; set; }
		public Vector3 eulerAngles { get; set; }

		public Transform FindChild (string name) {
			return children.FirstOrDefault (c => c.name == name);
		}

		public IEnumerator GetEnumerator () {
			return children.GetEnumerator ();
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// No scene files exist, so loading a level only clears the objects that are not kept.
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			foreach (GameObject root in GameObject.live.Where (g => g.transform.parent == null && !g.kept).ToList ()) Object.Destroy (root);
		}

		// There is no browser here: the link is written out.
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class Resources {
		// Every object in the scene, active or not.
		public static T[] FindObjectsOfTypeAll<T> () where T : Object {
			return GameObject.live.OfType<T> ().ToArray ();
		}
	}
}
