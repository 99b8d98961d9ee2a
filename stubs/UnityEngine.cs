// Stand-in for the Unity engine (UnityEngine, its UI, SceneManagement and Advertisements parts), not a
// rebuild of it: only the members that the scripts in src/ call, and what example/ needs to do the
// engine's part (objects made in code, SendMessage, the active terrain and scene, one frame at a time).
// Nothing is drawn, simulated or played; logs, links, quality and ads print one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		/// <summary>
		/// Active objects, or components of active objects, of the asked type, in an array of that type.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			Object[] found = GameObject.loaded.Where (o => o.activeSelf).SelectMany (o => o.components.Prepend<Object> (o)).Where (type.IsInstanceOfType).ToArray ();
			Array typed = Array.CreateInstance (type, found.Length);
			Array.Copy (found, typed, found.Length);
			return (Object[])typed;
		}
	}

	public class GameObject : Object {

		internal static List<GameObject> loaded = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			loaded.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ()) {
				script.Call (methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return loaded.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;
		List<(string methodName, float time)> invokes = new List<(string, float)> ();

		public void Invoke (string methodName, float time) {
			invokes.Add ((methodName, Time.time + time));
		}

		internal void CallDueInvokes () {
			foreach (var due in invokes.Where (i => i.time <= Time.time).ToArray ()) {
				invokes.Remove (due);
				Call (due.methodName, null);
			}
		}

		// As in the engine, an exception in a script is logged and the frame goes on.
		internal void Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}

	/// <summary>
	/// One frame of the engine: Start once for each script of an active object, then Update, then the
	/// Invoke calls that fall due, in time scaled by Time.timeScale.
	/// </summary>
	public static class PlayerLoop {

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] scripts = (MonoBehaviour[])Object.FindObjectsOfType (typeof(MonoBehaviour));
			foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
				script.started = true;
				script.Call ("Start", null);
			}
			foreach (MonoBehaviour script in scripts) {
				script.Call ("Update", null);
			}
			foreach (MonoBehaviour script in scripts) {
				script.CallDueInvokes ();
			}
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Collider : Component {
	}

	public class AudioSource : Component {

		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Terrain : Component {
		public static Terrain activeTerrain;
		public TerrainData terrainData;
	}

	public class TerrainData : Object {

		float[,,] alphamaps;
		public Vector3 size;
		public int alphamapWidth { get { return alphamaps.GetLength (1); } }
		public int alphamapHeight { get { return alphamaps.GetLength (0); } }

		/// <summary>
		/// alphamaps is indexed [z, x, layer], each cell holding the weight of every layer there.
		/// </summary>
		public TerrainData (float[,,] alphamaps, Vector3 size) {
			this.alphamaps = alphamaps;
			this.size = size;
		}

		public float[,,] GetAlphamaps (int x, int y, int width, int height) {
			float[,,] map = new float[height, width, alphamaps.GetLength (2)];
			for (int z = 0; z < height; z++) {
				for (int i = 0; i < width; i++) {
					for (int layer = 0; layer < map.GetLength (2); layer++) {
						map [z, i, layer] = alphamaps [y + z, x + i, layer];
					}
				}
			}
			return map;
		}
	}

	public static class PlayerPrefs {

		static Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			saved.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			if (GetInt (key) != value) {
				Console.WriteLine ("saved " + key + " = " + value);
			}
			saved [key] = value;
		}

		public static void DeleteAll () {
			saved.Clear ();
		}
	}

	public static class Mathf {

		public static float Clamp (float value, float min, float max) {
			return Math.Min (Math.Max (value, min), max);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime, time;
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {

		// The scene that LoadLevel asked for, for example/ to load at the end of the frame; -1 for none.
		public static int levelToLoad = -1;
		public static event Action quitting;

		public static void OpenURL (string url) {
			Console.WriteLine ("Application.OpenURL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit");
			if (quitting != null) {
				quitting ();
			}
		}

		public static void LoadLevel (int index) {
			levelToLoad = index;
		}
	}

	public static class QualitySettings {

		public static void SetQualityLevel (int index, bool applyExpensiveChanges) {
			Console.WriteLine ("QualitySettings.SetQualityLevel " + index);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {

		static Scene active;

		public static Scene GetActiveScene () {
			return active;
		}

		// Drops the objects of the scene before; example/ then builds the named scene's objects.
		public static void LoadScene (string sceneName) {
			GameObject.loaded.Clear ();
			active.name = sceneName;
		}
	}
}

namespace UnityEngine.UI {

	public class Slider : Component {
		public float value;
	}

	public class Text : Component {
		public string text;
	}
}

namespace UnityEngine.Advertisements {

	public static class Advertisement {

		// No ad is ever ready here unless a test sets this.
		public static bool ready;

		public static bool IsReady () {
			return ready;
		}

		public static void Show () {
			Console.WriteLine ("Advertisement.Show");
		}
	}
}
