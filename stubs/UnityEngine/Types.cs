// Stand-in for the Unity engine's value types, assets, components and attributes (not Unity's
// code), with the members that the game's scripts and the start use. Nothing is drawn.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>
	/// Kept as Euler angles, read back in 0..360.
	/// </summary>
	public struct Quaternion {
		Vector3 angles;

		public Vector3 eulerAngles {
			get { return angles; }
		}

		/// <summary>
		/// Keeps each wrapped axis as given, unlike Unity, whose real rotation can read back other
		/// Euler angles, such as Euler(100,0,0) as (80,180,180).
		/// </summary>
		public static Quaternion Euler (Vector3 euler) {
			return new Quaternion { angles = new Vector3 (Wrap (euler.x), Wrap (euler.y), Wrap (euler.z)) };
		}

		static float Wrap (float angle) {
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {
		public static float Clamp01 (float value) {
			return Math.Max (0f, Math.Min (1f, value));
		}

		public static float InverseLerp (float a, float b, float value) {
			return a == b ? 0f : Clamp01 ((value - a) / (b - a));
		}
	}

	public class SerializeField : Attribute {
	}

	public class HideInInspector : Attribute {
	}

	public class AudioClip : Object {
	}

	public class Texture2D : Object {
		/// <summary>
		/// Does nothing, unlike Unity, which writes the pixel for Apply to upload.
		/// </summary>
		public void SetPixel (int x, int y, Color color) {
		}

		public void Apply () {
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Console.WriteLine ("play " + gameObject.name);
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("play a clip on " + gameObject.name);
		}
	}

	public class Animator : Behaviour {
	}

	public class Rigidbody : Component {
	}

	public class Collider : Component {
	}

	public class GUITexture : Behaviour {
		public Texture2D texture;
		public Color color;
	}

	namespace UI {
		public class Text : Behaviour {
			public string text = "";
		}

		public class Image : Behaviour {
			float fill = 1f;
			public Color color;

			public float fillAmount {
				get { return fill; }
				set { fill = Mathf.Clamp01 (value); }
			}
		}
	}
}
