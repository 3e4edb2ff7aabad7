// Stand-in for the Unity engine: only the members the game's scripts call, doing their real work,
// and the player loop (Engine) that a host program drives one frame at a time. It is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>An unset object tests false, as in <c>if (skin)</c>.</summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		/// <summary>The object belongs to the scene being built or played.</summary>
		public GameObject(string name) { this.name = name; Engine.objects.Add(this); }

		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Console.WriteLine(message); }
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class Transform { public Vector3 position; }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})"); }
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Escape, G, H }

	public static class Input
	{
		/// <summary>Set by whoever drives the loop: the keys held and the mouse click (GUI pixels
		/// from the top left) of the next frame.</summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static (float x, float y)? click;
		static HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		/// <summary>True on the frame the key is let go.</summary>
		public static bool GetKeyUp(KeyCode key) { return heldLastFrame.Contains(key) && !held.Contains(key); }

		internal static void EndFrame() { heldLastFrame = new HashSet<KeyCode>(held); click = null; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		/// <summary>Scaled time since the start.</summary>
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	/// <summary>Saved preferences, kept in one file: a line a key, with its type and value.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static IEnumerable<KeyValuePair<string, object>> entries { get { return values; } }

		/// <summary>Reads the preferences kept in path, or starts empty when there is none.</summary>
		public static void Open(string path)
		{
			file = path;
			values = new SortedDictionary<string, object>();
			if (!File.Exists(path))
				return;
			foreach (var line in File.ReadAllLines(path))
			{
				var parts = line.Split('\t');
				values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : (object)parts[2];
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out var value) && value is int i ? i : defaultValue;
		}
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out var value) && value is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}

	public static class Resources
	{
		/// <summary>The image at path (no extension) under the Resources folder beside the game, or
		/// null when there is none.</summary>
		public static Object Load(string path)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			var found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0;
			return found ? new Texture2D { name = path } : null;
		}
	}

	public class Texture2D : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public static class AudioListener
	{
		/// <summary>Silences all audio while true.</summary>
		public static bool pause;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
	}

	public enum TextAnchor { MiddleLeft, MiddleCenter, MiddleRight }

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object { public GUIStyle label = new GUIStyle(); }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		/// <summary>What the last frame drew: labels in quotes, textures by name in brackets.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) { drawn.Add("\"" + text + "\""); }
		public static void DrawTexture(Rect position, Texture2D image)
		{
			if (image == null)
				throw new ArgumentNullException(nameof(image), "null texture passed to GUI.DrawTexture");
			drawn.Add("[" + image.name + "]");
		}
		/// <summary>True in the frame whose mouse click falls inside position.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Input.click is (float x, float y) && x >= position.x && x < position.x + position.width
				&& y >= position.y && y < position.y + position.height;
		}
	}

	public class AsyncOperation
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoad(index); }
		public static void Quit() { Console.WriteLine("[Application.Quit]"); Engine.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("[Application.OpenURL] " + url); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	/// <summary>
	/// The player loop. Scenes are registered by build index as code that builds their objects;
	/// loading one ends the old scene's objects and coroutines, builds the new one, then runs Awake
	/// on its behaviours. Each frame runs Start once before a behaviour's first Update, then Update,
	/// then the coroutines, then OnGUI; a load asked for during a frame happens at its end. Only
	/// behaviours on active objects run, and a coroutine ends when its object is hidden.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static List<GameObject> objects { get; private set; } = new List<GameObject>();
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public float until; }
		static List<Routine> routines = new List<Routine>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static int frame, pendingLoad = -1;
		static AsyncOperation pendingOperation;

		/// <summary>A fresh start: the preferences kept in prefsFile, time at 0, then scene 0.</summary>
		public static void Boot(string prefsFile)
		{
			PlayerPrefs.Open(prefsFile);
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.held.Clear();
			Input.EndFrame();
			quit = false;
			pendingLoad = -1;
			Load(0);
		}

		internal static AsyncOperation RequestLoad(int index)
		{
			pendingLoad = index;
			return pendingOperation = new AsyncOperation();
		}

		static void Load(int index)
		{
			objects = new List<GameObject>();
			routines.Clear();
			started.Clear();
			Application.loadedLevel = index;
			scenes[index]();
			foreach (var behaviour in Behaviours())
				Send(behaviour, "Awake");
		}

		public static void Frame(float step)
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var behaviour in Behaviours())
				if (started.Add(behaviour))
					Send(behaviour, "Start");
			foreach (var behaviour in Behaviours())
				Send(behaviour, "Update");
			foreach (var routine in routines.ToList())
			{
				if (!routine.owner.gameObject.activeSelf)
					routines.Remove(routine);
				else if (routine.frame < frame && Time.time >= routine.until)
					Resume(routine);
			}
			GUI.drawn.Clear();
			foreach (var behaviour in Behaviours())
				Send(behaviour, "OnGUI");
			Input.EndFrame();
			if (pendingLoad >= 0)
			{
				var index = pendingLoad;
				pendingLoad = -1;
				Load(index);
				pendingOperation.progress = 1;
				pendingOperation.isDone = true;
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much
		/// scaled time.</summary>
		static void Resume(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext())
				{
					routines.Remove(routine);
					return;
				}
			}
			catch (Exception e)
			{
				routines.Remove(routine);
				Console.WriteLine("Exception in a coroutine of " + routine.owner.GetType().Name + ": " + e.Message);
				return;
			}
			routine.frame = frame;
			routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		}

		/// <summary>Calls the behaviour's message method, if it has one and its object is active; an
		/// exception is printed and the loop goes on.</summary>
		static void Send(MonoBehaviour behaviour, string message)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || !behaviour.gameObject.activeSelf)
				return;
			try
			{
				method.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + behaviour.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	public class Slider : Component
	{
		float current;
		/// <summary>Held within 0..1.</summary>
		public float value { get { return current; } set { current = Math.Clamp(value, 0, 1); } }
	}
}
