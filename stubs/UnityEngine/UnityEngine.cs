// Stand-in for the Unity engine, which no registry serves and which is not rebuilt here.
// It holds only the members that the scripts and the example host call, each doing the real work.
// What a player would see or hear is printed, one line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public string name;

		// a copy of the object and its components with their fields, placed at position and added to the scene
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components) {
				Component added = (Component)c.Copy();
				added.owner = copy;
				copy.components.Add(added);
			}
			Console.WriteLine(copy.name + " created at " + position);
			return copy;
		}

		// takes the object out of the scene
		public static void Destroy(Object obj) {
			// Removal happens at once here, and a component passed in is never removed, unlike
			// Unity, which also destroys components and waits until the frame ends.
			if (SceneManager.objects.Remove(obj as GameObject)) {
				Console.WriteLine(obj.name + " destroyed");
			}
		}
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return owner.GetComponents<T>(); }

		internal object Copy() { return MemberwiseClone(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		private Vector3 place;

		public Vector3 position { get { return place; } set { place = value; } }
		/// <summary>
		/// Shares one field with position here, unlike Unity, where a child transform's local and
		/// world positions differ.
		/// </summary>
		public Vector3 localPosition {
			get { return place; }
			set { place = value; Console.WriteLine(owner.name + " at " + value); }
		}
		public Quaternion rotation;
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public Transform transform { get; }
		public bool activeSelf { get { return active; } }

		// a new object stands in the loaded scene
		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			SceneManager.objects.Add(this);
		}

		public void SetActive(bool value) {
			if (active != value) {
				active = value;
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			Screen.making = true;
			T c;
			try { c = new T(); } finally { Screen.making = false; }
			c.owner = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion { }

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound " + clip.name); }
	}

	public static class AudioListener {
		private static float level = 1;

		public static float volume {
			get { return level; }
			set { level = value; Console.WriteLine("volume " + value.ToString(CultureInfo.InvariantCulture)); }
		}
	}

	public static class Random {
		private static readonly System.Random source = new System.Random();

		// uniform from min to max
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	// set by the host; a tall phone by default. As in Unity, not to be read while a component is being made
	public static class Screen {
		internal static bool making;
		private static int wide = 1080;
		private static int high = 1920;

		public static int width { get { return Read("get_width", wide); } set { wide = value; } }
		public static int height { get { return Read("get_height", high); } set { high = value; } }

		private static int Read(string name, int value) {
			if (making) {
				throw new InvalidOperationException(name + " is not allowed to be called from a MonoBehaviour constructor (or instance field initializer), call it in Awake or Start instead.");
			}
			return value;
		}
	}

	public static class Input {
		public static bool multiTouchEnabled = true;
	}

	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }

		public static void Quit() {
			Console.WriteLine("quit");
			Console.Out.Flush();
			Environment.Exit(0);
		}
	}

	// ints by key, 0 for a key never set; Save writes them to PlayerPrefs.txt in the working directory
	public static class PlayerPrefs {
		private const string Saved = "PlayerPrefs.txt";
		private static readonly Dictionary<string, int> values = Read();

		private static Dictionary<string, int> Read() {
			Dictionary<string, int> read = new Dictionary<string, int>();
			if (File.Exists(Saved)) {
				foreach (string line in File.ReadAllLines(Saved)) {
					string[] part = line.Split(' ');
					read[part[0]] = int.Parse(part[1], CultureInfo.InvariantCulture);
				}
			}
			return read;
		}

		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Save() {
			File.WriteAllLines(Saved, values.Select(v => v.Key + " " + v.Value.ToString(CultureInfo.InvariantCulture)));
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		private Sprite shown;

		public Sprite sprite {
			get { return shown; }
			set { shown = value; Console.WriteLine(gameObject.name + " shows " + value.name); }
		}
	}

	public class Text : Behaviour {
		private string written;

		public string text {
			get { return written; }
			set { written = value; Console.WriteLine(gameObject.name + " reads " + value); }
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// the loaded scene's live objects
		public static readonly List<GameObject> objects = new List<GameObject>();

		// the host builds the named scene's objects
		public static Action<string> loader;

		public static void LoadScene(string sceneName) {
			Console.WriteLine("scene " + sceneName);
			// The new scene replaces the old one at once here, where Unity finishes loading it on
			// the next frame.
			objects.Clear();
			loader(sceneName);
		}
	}
}
