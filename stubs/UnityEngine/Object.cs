// Stand-in for the Unity engine's objects, components and scripts (not Unity's code), with the
// members that the game's scripts and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Only a GameObject is destroyed here, at the end of the frame; a component is ignored,
		/// unlike Unity, which removes it.
		/// </summary>
		public static void Destroy (Object o) {
			var go = o as GameObject;
			if (go != null)
				Engine.doomed.Add (go);
		}

		/// <summary>
		/// Given a component, this throws InvalidCastException, unlike Unity, which keeps the
		/// component's object.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) {
			((GameObject)o).kept = true;
		}

		/// <summary>
		/// Copies an object with its components and children; each copied field that referred to
		/// the original, or a part of it, refers to the copy.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			var map = new Dictionary<Object, Object> ();
			((GameObject)(Object)original).Copy (map, null);
			foreach (var c in map.Values.OfType<Component> ())
				for (var t = c.GetType (); t != typeof (Object); t = t.BaseType)
					foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						var value = f.GetValue (c) as Object;
						if (value != null && map.ContainsKey (value))
							f.SetValue (c, map[value]);
					}
			return (T)map[original];
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal GameObject Root {
			get { return transform.parent == null ? this : transform.parent.gameObject.Root; }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>
		/// A component without the method is skipped silently, unlike Unity's SendMessage, which by
		/// default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (var b in GetComponents<MonoBehaviour> ())
				b.Call (methodName, value);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// A tag that no object carries gives null here, unlike Unity, which throws for a tag that
		/// is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}

		internal GameObject Copy (Dictionary<Object, Object> map, Transform parent) {
			var copy = new GameObject (parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (var c in components.Skip (1)) {
				var clone = c.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				map[c] = clone;
			}
			foreach (var child in transform.children)
				child.gameObject.Copy (map, copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Clone () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		internal override Component Clone () {
			var clone = (MonoBehaviour)base.Clone ();
			clone.awoken = clone.started = false;
			return clone;
		}

		internal void Call (string methodName, params object[] args) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters ().Length != args.Length)
				return;
			try {
				var result = method.Invoke (this, args) as IEnumerator;
				if (result != null)
					StartCoroutine (result);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
		}

		public void StartCoroutine (string methodName) {
			Call (methodName);
		}

		public void StartCoroutine (IEnumerator routine) {
			var r = new Routine { owner = this, steps = routine };
			Engine.routines.Add (r);
			r.Step ();
		}

		public void Invoke (string methodName, float time) {
			StartCoroutine (Later (methodName, time));
		}

		IEnumerator Later (string methodName, float time) {
			yield return new WaitForSeconds (time);
			Call (methodName);
		}

		public static void print (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public enum Space { World, Self }

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			var e = rotation.eulerAngles;
			rotation = Quaternion.Euler (new Vector3 (e.x + xAngle, e.y + yAngle, e.z + zAngle));
		}

		/// <summary>
		/// relativeTo is ignored and both spaces add the angles, unlike Unity, which rotates about
		/// world or local axes.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo) {
			Rotate (xAngle, yAngle, zAngle);
		}
	}
}
