// The engine's part for the scripts in src/: it builds the scenes in code as the scene files and the
// Inspector would, plays frames, and turns each line typed on standard input into the player's click
// or drive, followed by one frame. Scene 0 is the menu, scene n (1 to 20) the level "level"+n.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	// A frame lasts an eighth of a second, which adds up to whole seconds exactly.
	const float frame = 0.125f;
	public static truckselection menu;
	public static GameObject truck, finish, cube;

	// How far the scripts index each array, and the objects shown when the scene loads.
	static Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "cars", 7 }, { "cameras", 7 }, { "levelPanels", 20 }, { "loadingText", 20 },
		{ "levelsPan", 4 }, { "levellocks", 20 }, { "mainPlay", 3 }
	};
	static string[] shownAtLoad = { "levellocks", "rateButton", "privaybutton", "removeaddButton", "unlockmissionbutton" };

	// Terrain layers by quarter, [z, x, layer]: grass 0 and layer 1 in front, sand 2 and water 3 behind.
	static float[,,] alphamaps = {
		{ { 1, 0, 0, 0 }, { 0, 1, 0, 0 } },
		{ { 0, 0, 1, 0 }, { 0, 0, 0, 1 } }
	};

	static void Main () {
		Application.quitting += () => Environment.Exit (0);
		LoadScene (0);
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Command (line);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
			Show ();
		}
	}

	/// <summary>
	/// Drops the scene before, builds scene n and plays its first frame, in which its scripts start.
	/// </summary>
	public static void LoadScene (int n) {
		Application.levelToLoad = -1;
		SceneManager.LoadScene (n == 0 ? "menu" : "level" + n);
		menu = null;
		truck = null;
		if (n == 0) {
			GameObject main = new GameObject ("menu");
			main.AddComponent<AudioSource> ();
			menu = Fill (main.AddComponent<truckselection> ());
		} else {
			truck = new GameObject ("truck");
			truck.tag = "Player";
			truck.AddComponent<Collider> ();
			truck.AddComponent<RCCCarControllerV2> ();
			Fill (truck.AddComponent<mudgeneration> ());
			GameObject terrain = new GameObject ("terrain");
			terrain.AddComponent<EasyRoads3DTerrainID> ().terrainid = "terrain";
			Terrain.activeTerrain = terrain.AddComponent<Terrain> ();
			Terrain.activeTerrain.terrainData = new TerrainData (alphamaps, new Vector3 (100, 0, 100));
			finish = new GameObject ("finish");
			Fill (finish.AddComponent<complete> ()).levelcoins = 100;
			for (int i = 0; i < 3; i++) {
				new GameObject ("Buttons[" + i + "]").tag = "button";
			}
			cube = new GameObject ("cube");
			Fill (cube.AddComponent<textCubeActivator> ());
			GameObject rain = new GameObject ("rain");
			rain.AddComponent<raindrop> ();
			rain.AddComponent<showlevelLoadtext> ();
		}
		PlayerLoop.Frame (frame);
	}

	// Hands each public object field of the script an object named after it, as the Inspector does.
	static T Fill<T> (T script) where T : MonoBehaviour {
		foreach (FieldInfo field in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (field.FieldType == typeof(GameObject)) {
				field.SetValue (script, Make (field.Name, field.Name));
			} else if (field.FieldType == typeof(GameObject[]) && lengths.ContainsKey (field.Name)) {
				field.SetValue (script, Enumerable.Range (0, lengths [field.Name]).Select (i => Make (field.Name + "[" + i + "]", field.Name)).ToArray ());
			} else if (field.FieldType == typeof(Slider)) {
				field.SetValue (script, Make (field.Name, field.Name).AddComponent<Slider> ());
			} else if (field.FieldType == typeof(Text)) {
				field.SetValue (script, Make (field.Name, field.Name).AddComponent<Text> ());
			}
		}
		return script;
	}

	static GameObject Make (string name, string fieldName) {
		GameObject made = new GameObject (name);
		made.SetActive (shownAtLoad.Contains (fieldName));
		return made;
	}

	/// <summary>
	/// One typed command: wait S, menu, drive X Z SPEED, enter finish|cube, or the name of a button of
	/// the menu, which calls the public method of that name.
	/// </summary>
	public static void Command (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		switch (words [0]) {
		case "wait":
			Play (float.Parse (words [1], CultureInfo.InvariantCulture));
			return;
		case "menu":
			LoadScene (0);
			return;
		case "drive" when truck != null:
			truck.transform.position = new Vector3 (float.Parse (words [1], CultureInfo.InvariantCulture), 0, float.Parse (words [2], CultureInfo.InvariantCulture));
			truck.GetComponent<RCCCarControllerV2> ().speed = float.Parse (words [3], CultureInfo.InvariantCulture);
			break;
		case "enter" when truck != null && (words [1] == "finish" || words [1] == "cube"):
			(words [1] == "finish" ? finish : cube).SendMessage ("OnTriggerEnter", truck.GetComponent<Collider> ());
			break;
		default:
			MethodInfo button = menu == null ? null : typeof(truckselection).GetMethod (words [0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (button == null || button.GetParameters ().Length > 0) {
				Console.WriteLine ("unknown command: " + line);
				return;
			}
			// A level's button lies under its lock while the lock is shown.
			int level;
			if (words [0].StartsWith ("level") && int.TryParse (words [0].Substring (5), out level) && menu.levellocks [level - 1].activeSelf) {
				break;
			}
			menu.gameObject.SendMessage (words [0]);
			break;
		}
		Play (frame);
	}

	// Plays frames for that many seconds, loading the scene that a script asks for at the end of a frame.
	static void Play (float seconds) {
		for (int i = 0; i < Math.Max (1, (int)Math.Round (seconds / frame)); i++) {
			PlayerLoop.Frame (frame);
			if (Application.levelToLoad >= 0) {
				LoadScene (Application.levelToLoad);
			}
		}
	}

	static void Show () {
		Console.WriteLine ("shown: " + string.Join (", ", GameObject.FindObjectsOfType (typeof(GameObject)).Select (o => ((GameObject)o).name)));
		if (menu != null) {
			Console.WriteLine ("Coins " + menu.Coins.text + ", buyText " + menu.buyText.text + ", power " + menu.power.value + ", fuel " + menu.fuel.value
				+ ", cargo " + menu.cargo.value + ", steeringcon " + menu.steeringcon.value + ", handling " + menu.handling.value);
		}
	}
}
