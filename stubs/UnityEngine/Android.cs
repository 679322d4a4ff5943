// Stand-in for the Unity engine's bridge to Java on Android (not Unity's code): there is no Java
// here, so each call made through AndroidJavaClass is printed, with its class, method and arguments.
using System;
using System.Linq;

namespace UnityEngine {

	public class AndroidJavaObject {
		protected readonly string name;

		public AndroidJavaObject (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject (name + "." + fieldName);
		}

		public void CallStatic (string methodName, params object[] args) {
			Console.WriteLine ("java " + name + "." + methodName + "(" + string.Join (", ", args.Select (a => a.ToString ())) + ")");
		}
	}
}
