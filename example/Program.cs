// Does the Unity player's part for these scripts: builds each scene's objects in code,
// runs Start and Update, and presses the buttons named on standard input.
// dotnet run --project example [WIDTH HEIGHT]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Player
{
	static Player() {
		SceneManager.loader = Build;
	}

	public static void Main(string[] args) {
		if (args.Length == 2) {
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Load("Title");

		string line;
		while ((line = Console.ReadLine()) != null) {
			Type(line);
		}
	}

	// a button's name, "wait N" or "scene NAME"
	public static void Type(string line) {
		string[] word = line.Trim().Split(' ');
		if (word.Length == 2 && word[0] == "wait") {
			for (int frame = int.Parse(word[1]); frame > 0; frame--) {
				Frame();
			}
		} else if (word.Length == 2 && word[0] == "scene") {
			Load(word[1]);
		} else if (!Press(line.Trim())) {
			Console.WriteLine("no such button: " + line);
		}
	}

	public static void Load(string scene) {
		SceneManager.LoadScene(scene);
	}

	// as a Unity Button's OnClick would
	public static bool Press(string button) {
		foreach (MonoBehaviour script in Scripts()) {
			MethodInfo method = script.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, System.Type.EmptyTypes);
			if (method != null) {
				method.Invoke(script, null);
				return true;
			}
		}
		return false;
	}

	// Update of each script, then the clones fall, as the prefabs' physics would make them
	public static void Frame() {
		foreach (MonoBehaviour script in Scripts()) {
			Call(script, "Update");
		}
		foreach (GameObject fallen in SceneManager.objects.Where(o => o.name.EndsWith("(Clone)"))) {
			Vector3 position = fallen.transform.position;
			position.y -= 0.1f;
			fallen.transform.position = position;
		}
	}

	static MonoBehaviour[] Scripts() {
		return SceneManager.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
	}

	static void Call(MonoBehaviour script, string name) {
		script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
	}

	// the scene's objects start as they are laid out, unprinted; then each script starts
	static void Build(string scene) {
		TextWriter shown = Console.Out;
		Console.SetOut(TextWriter.Null);
		if (scene == "Title") {
			BuildTitle();
		} else if (scene == "Game_01" || scene == "Game_02") {
			BuildGame();
		}
		Console.SetOut(shown);
		foreach (MonoBehaviour script in Scripts()) {
			Call(script, "Start");
		}
	}

	static void BuildTitle() {
		GameObject title = new GameObject("Title");
		g_root root = title.AddComponent<g_root>();
		Sound(title, "sound01");
		root.ContButton = new GameObject("ContButton");
		root.ContButton.SetActive(false);

		GameObject spawner = new GameObject("ToraCreate");
		spawner.transform.position = new Vector3(0, 5, 0);
		ToraCreate create = spawner.AddComponent<ToraCreate>();
		create.ToraPref = Prefab("Tora");
		create.TeldelinPref = Prefab("Teldelin");
	}

	// kept outside the scene, as a prefab is
	static GameObject Prefab(string name) {
		GameObject prefab = new GameObject(name);
		prefab.AddComponent<Tora_control>();
		SceneManager.objects.Remove(prefab);
		return prefab;
	}

	static void BuildGame() {
		GameObject main = new GameObject("game_main");
		game_main game = main.AddComponent<game_main>();
		for (int i = 1; i <= 14; i++) {
			Sound(main, "sound" + i.ToString("00"));
		}
		foreach (FieldInfo field in typeof(game_main).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (field.FieldType == typeof(GameObject)) {
				field.SetValue(game, View(field.Name));
			} else if (field.FieldType == typeof(GameObject[])) {
				GameObject[] views = (GameObject[])field.GetValue(game);
				for (int i = 0; i < views.Length; i++) {
					views[i] = View(field.Name + i);
				}
			} else if (field.FieldType == typeof(Sprite[])) {
				Sprite[] sprites = (Sprite[])field.GetValue(game);
				for (int i = 0; i < sprites.Length; i++) {
					sprites[i] = new Sprite { name = field.Name + i };
				}
			}
		}
	}

	// hidden at first where the script only ever switches it on
	static GameObject View(string name) {
		GameObject view = new GameObject(name);
		view.AddComponent<Image>();
		view.AddComponent<Text>();
		string[] switchedOn = { "ItemICon_", "Use", "LeftDown", "RightDown", "DoorOpen", "Serifu" };
		if (switchedOn.Any(name.StartsWith) || name.EndsWith("Anime")) {
			view.SetActive(false);
		}
		return view;
	}

	static void Sound(GameObject holder, string clip) {
		holder.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
	}
}
