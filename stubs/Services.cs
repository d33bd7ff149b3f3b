// Stand-in for the Unity engine (not Unity's code): the simulated clock, the scene loader, the
// PlayerPrefs store kept in a file, input set by the host, picking, the screen, GUI labels, and
// the device calls, which print what was asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>60 frames to each real second; game time grows by timeScale / 60 a frame.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; private set; }
		internal static int frameCount { get; private set; }

		internal static void Reset() { timeScale = 1f; deltaTime = 0f; time = 0f; timeSinceLevelLoad = 0f; realtimeSinceStartup = 0f; frameCount = 0; }
		internal static void Advance()
		{
			frameCount++;
			realtimeSinceStartup += 1f / 60f;
			deltaTime = timeScale / 60f;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}
	}

	public enum SystemLanguage { English, ChineseSimplified, ChineseTraditional, Japanese, Unknown }

	public static class Application
	{
		public static int targetFrameRate;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>At the end of the frame every object not kept by DontDestroyOnLoad goes, and the scene becomes current.</summary>
		public static void LoadLevel(string name)
		{
			World.Log("LoadLevel " + name);
			World.pendingLoad = name;
		}
		public static void LoadLevel(int index) { LoadLevel(World.scenes.Count > index ? World.scenes[index] : index.ToString()); }
		public static void OpenURL(string url) { World.Log("OpenURL " + url); }
	}

	/// <summary>Kept in a file (Host.Reset names it) so that the next run sees it; a test's store starts empty.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object>(StringComparer.Ordinal);
		static string path;
		static bool dirty;

		internal static void Open(string file)
		{
			store.Clear();
			path = file;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				store[p[1]] = p[0] == "int" ? int.Parse(p[2]) : p[0] == "float" ? (object)float.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
			}
		}

		internal static void Flush()
		{
			if (!dirty || path == null) return;
			dirty = false;
			File.WriteAllLines(path, store.Select(kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + kv.Key + "\t" + Format(kv.Value)));
		}

		public static string Format(object value) { return value is float ? ((float)value).ToString(CultureInfo.InvariantCulture) : value.ToString(); }
		public static IEnumerable<KeyValuePair<string, object>> All { get { return store; } }

		static void Set(string key, object value)
		{
			object old;
			if (store.TryGetValue(key, out old) && old.Equals(value)) return;
			store[key] = value;
			dirty = true;
			World.Log("PlayerPrefs " + key + " = " + Format(value));
			if (!World.inFrame) Flush();
		}
		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return store.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll()
		{
			store.Clear();
			dirty = true;
			World.Log("PlayerPrefs DeleteAll");
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
	}

	public enum KeyCode { None, Space, Escape, Return, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

	/// <summary>Set by the host: the tilt, keys, and one pointer that is pressed mid-screen (on an object or none), held, moved and released.</summary>
	public static class Input
	{
		public static Vector3 acceleration { get; set; }
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static GameObject pointer;
		internal static bool down, held, up, moved;
		internal static Vector3 position;

		internal static void Reset() { acceleration = new Vector3(0f, 0f, -1f); keys.Clear(); pointer = null; down = held = up = false; }
		internal static void Press(GameObject target) { pointer = target; down = held = true; up = false; position = new Vector3(Screen.width / 2, Screen.height / 2, 0f); }
		internal static void Move(Vector3 by) { position = position + by; moved = true; }
		internal static void Release() { held = false; up = true; }
		internal static void EndFrame()
		{
			keys.Clear();
			down = moved = false;
			if (up) { up = false; pointer = null; }
		}

		public static Vector3 mousePosition { get { return position; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(string name) { KeyCode key; return Enum.TryParse(name, true, out key) && keys.Contains(key); }
		/// <summary>
		/// Always 0 in this stub, unlike Unity, which returns the named axis's current input value.
		/// </summary>
		public static float GetAxis(string axisName) { return 0f; }
		public static int touchCount { get { return held || up ? 1 : 0; } }
		public static Touch[] touches
		{
			get
			{
				if (touchCount == 0) return new Touch[0];
				TouchPhase phase = up ? TouchPhase.Ended : down ? TouchPhase.Began : moved ? TouchPhase.Moved : TouchPhase.Stationary;
				return new[] { new Touch { phase = phase, position = mousePosition } };
			}
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1136 by 640 and writable here, unlike Unity, where these are read-only and
		/// report the actual screen size.
		/// </summary>
		public static int width = 1136, height = 640;
		public static int sleepTimeout;
	}

	public sealed class Ray
	{
		internal Vector3 screenPoint;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>No solver: a ray from the pointer hits the object the host pressed on, if it has a collider.</summary>
	public static class Physics
	{
		/// <summary>
		/// The distance argument is ignored here, unlike Unity, which reports no hit beyond it.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			GameObject target = Input.pointer;
			if (target == null || !target.activeInHierarchy || target.collider == null || ray.screenPoint != Input.mousePosition) return false;
			hitInfo.collider = target.collider;
			return true;
		}
	}

	public class GUIStyle
	{
		public Font font;
	}

	public class GUISkin
	{
		public Font font;
	}

	/// <summary>No drawing: the labels an object draws in a frame are recorded for the host to show.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;
		public static void Label(Rect position, string text)
		{
			if (World.current == null) return;
			List<string> drawn;
			if (!World.labels.TryGetValue(World.current, out drawn)) World.labels[World.current] = drawn = new List<string>();
			drawn.Add(text);
		}
		/// <summary>
		/// The style is dropped here, unlike Unity, which draws the label with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
	}

	public static class Debug
	{
		public static void Log(object message) { World.Log("Debug.Log: " + message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { World.Log("Vibrate"); }
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets() { World.Log("Resources.UnloadUnusedAssets"); }
	}

	public static class AudioListener
	{
		static float level = 1f;
		static bool paused;
		public static float volume { get { return level; } set { if (level != value && World.inFrame) World.Log("AudioListener.volume = " + value); level = value; } }
		public static bool pause { get { return paused; } set { if (paused != value && World.inFrame) World.Log("AudioListener.pause = " + value); paused = value; } }
	}
}

namespace UnityEngine.SceneManagement
{
	// Five scripts name this namespace and call nothing in it.
	internal static class SceneManager { }
}
