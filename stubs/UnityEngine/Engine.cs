// Stand-in for the Unity engine's player loop (not Unity's code): the start hands it the scene
// list and a builder, then runs frames. What the device would do is printed on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		public static string[] scenes = new string[0];
		public static Action<string> build;
		public static string scene;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static bool quit;

		internal static double clock;
		internal static int frame;
		internal static string pending;
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<GameObject> doomed = new List<GameObject> ();

		public static void Reset () {
			PlayerPrefs.values.Clear ();
			Time.timeScale = 1f;
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear ();
			routines.Clear ();
			doomed.Clear ();
			quit = false;
			pending = null;
		}

		/// <summary>
		/// Runs one frame; answers whether a scene was loaded at its end.
		/// </summary>
		public static bool Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			frame++;
			var live = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			// Awake runs here, on the first frame the object is active, unlike Unity, which calls
			// Awake inside AddComponent on an active object.
			foreach (var b in live.Where (b => !b.awoken)) {
				b.awoken = true;
				b.Call ("Awake");
			}
			foreach (var b in live.Where (b => !b.started && b.enabled)) {
				b.started = true;
				b.Call ("Start");
			}
			foreach (var b in live.Where (b => b.enabled && b.gameObject.activeInHierarchy))
				b.Call ("Update");
			// Coroutines stop only when their object is destroyed, unlike Unity, which also stops
			// them when the object is deactivated.
			routines.RemoveAll (r => r.owner.gameObject.destroyed);
			foreach (var r in routines.ToList ())
				if (r.frame < frame && clock >= r.due)
					r.Step ();
			foreach (var o in doomed)
				Remove (o);
			doomed.Clear ();
			held.Clear ();
			held.UnionWith (keys);
			if (pending == null)
				return false;
			Load (pending);
			return true;
		}

		public static void Load (string name) {
			pending = null;
			if (Array.IndexOf (scenes, name) < 0) {
				Console.WriteLine ("no scene " + name + " in the build");
				return;
			}
			foreach (var o in objects.Where (o => !o.Root.kept).ToList ())
				Remove (o);
			scene = name;
			Console.WriteLine ("scene " + name);
			build (name);
		}

		static void Remove (GameObject o) {
			o.destroyed = true;
			objects.Remove (o);
			foreach (var c in o.transform.children.ToList ())
				Remove (c.gameObject);
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator steps;
		public double due;
		public int frame;

		public void Step () {
			object next;
			try {
				if (!steps.MoveNext ()) {
					Engine.routines.Remove (this);
					return;
				}
				next = steps.Current;
			} catch (Exception e) {
				Console.Error.WriteLine (e);
				Engine.routines.Remove (this);
				return;
			}
			var wait = next as WaitForSeconds;
			due = Engine.clock + (wait != null ? wait.seconds : 0);
			frame = Engine.frame;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKey (KeyCode key) {
			return Engine.keys.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key) {
			return Engine.keys.Contains (key) && !Engine.held.Contains (key);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Held in memory and cleared by Engine.Reset, unlike Unity's PlayerPrefs, which persist
		/// between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return Array.IndexOf (Engine.scenes, Engine.scene); }
		}

		public static void LoadLevel (string name) {
			Engine.pending = name;
		}

		public static void LoadLevel (int index) {
			Engine.pending = Engine.scenes[index];
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open URL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	namespace SceneManagement {
		public static class SceneManager {
			public static void LoadScene (string name) {
				Application.LoadLevel (name);
			}
		}
	}
}
