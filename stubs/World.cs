// Stand-in for the Unity engine (not Unity's code): the frame loop. It keeps the scene, sends the
// messages by name, runs coroutines and invokes, destroys and loads at the end of a frame, and
// prints what the game did. Host is the side that the console player and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly Dictionary<GameObject, List<string>> labels = new Dictionary<GameObject, List<string>>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static readonly List<string> scenes = new List<string>();
		internal static bool inFrame;
		internal static string pendingLoad;
		internal static GameObject current;
		internal static TextWriter output = Console.Out;

		class Invocation { public MonoBehaviour owner; public string method; public float at, rate; }

		internal static void Log(string message)
		{
			output.WriteLine("[" + Time.realtimeSinceStartup.ToString("0.00") + "] " + message);
		}

		internal static void Reset()
		{
			objects.Clear(); coroutines.Clear(); labels.Clear(); doomed.Clear(); invokes.Clear(); scenes.Clear();
			pendingLoad = null;
			// The screen size is fixed at 1136 by 640 on every reset, whereas Unity reports the
			// real window or device size.
			Time.Reset(); Input.Reset(); Screen.width = 1136; Screen.height = 640;
			Application.loadedLevelName = ""; Application.loadedLevel = 0;
			AudioListener.volume = 1f; AudioListener.pause = false;
			// Random restarts from a fixed seed on every reset, so each run draws the same
			// numbers, unlike Unity, whose seed differs from run to run.
			Random.state = new System.Random(0);
		}

		internal static void Add(GameObject go) { objects.Add(go); go.live = inFrame; }

		internal static IEnumerable<GameObject> Scene()
		{
			return objects.Where(o => o.inScene && !o.destroyed).ToList();
		}

		/// <summary>Awake for the behaviours of a live, active object (and its children) that had none.</summary>
		internal static void Wake(GameObject go)
		{
			if (!go.live || !go.inScene || go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList())
			{
				Behaviour b = c as Behaviour;
				if (b == null || b.awoken) continue;
				b.awoken = true;
				Send(b, "Awake", null);
				if (b.enabled) Send(b, "OnEnable", null);
			}
			foreach (Transform child in go.transform) Wake(child.gameObject);
		}

		/// <summary>OnEnable or OnDisable for the awoken, enabled behaviours of an object (and its children) whose activity changed.</summary>
		internal static void SendToAwoken(GameObject go, string message)
		{
			if (!go.live || !go.inScene || go.destroyed) return;
			foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
				if (b.awoken && b.enabled) Send(b, message, null);
			foreach (Transform child in go.transform) if (child.gameObject.activeSelf) SendToAwoken(child.gameObject, message);
		}

		static bool Running(Behaviour b)
		{
			return !b.destroyed && !b.go.destroyed && b.enabled && b.go.inScene && b.go.live && b.go.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Scene().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
			return methods[key] = found;
		}

		/// <summary>Calls the message on the behaviour if it declares it; an IEnumerator result runs as a coroutine.</summary>
		internal static void Send(Behaviour b, string message, object arg)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m == null) return;
			GameObject before = current;
			current = b.go;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator) StartCoroutine((MonoBehaviour)b, (IEnumerator)result);
			}
			catch (TargetInvocationException e) { Fail(b.GetType().Name + "." + message, e.InnerException); }
			finally { current = before; }
		}

		internal static void SendToObject(GameObject go, string message, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (Running(b)) Send(b, message, arg);
		}

		static void Fail(string where, Exception e)
		{
			Host.Errors.Add(where + ": " + e);
			Log("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			if (routine == null) { c.done = true; return c; }
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			GameObject before = current;
			current = c.owner.go;
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
				c.waitFor = c.routine.Current;
				c.resumeAt = c.waitFor is WaitForSeconds ? Time.time + ((WaitForSeconds)c.waitFor).seconds : 0f;
				if (c.waitFor == null) c.resumeAt = Time.frameCount;
			}
			catch (Exception e) { c.done = true; Fail(c.owner.GetType().Name + " coroutine", e); }
			finally { current = before; }
		}

		static bool Ready(Coroutine c)
		{
			if (c.waitFor is Coroutine) return ((Coroutine)c.waitFor).done;
			if (c.waitFor is WaitForSeconds) return Time.time >= c.resumeAt;
			// Any other yielded value waits for the next frame, so a WaitForEndOfFrame waits a
			// whole frame here, unlike Unity, which resumes it at the end of the same frame.
			return Time.frameCount > c.resumeAt;
		}

		static void RunCoroutines()
		{
			bool progress = true;
			for (int pass = 0; progress && pass < 100; pass++)
			{
				progress = false;
				foreach (Coroutine c in coroutines.ToList())
				{
					if (c.done || c.owner.destroyed || c.owner.go.destroyed || !c.owner.go.activeInHierarchy)
					{
						c.done = true; coroutines.Remove(c); continue;
					}
					if (pass > 0 && !(c.waitFor is Coroutine)) continue;
					if (Ready(c)) { Step(c); progress = true; }
				}
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float rate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToList())
			{
				if (i.owner.destroyed || i.owner.go.destroyed) { invokes.Remove(i); continue; }
				if (Time.time < i.at || !Running(i.owner)) continue;
				if (i.rate < 0f) invokes.Remove(i); else i.at += Math.Max(i.rate, 0.0001f);
				Send(i.owner, i.method, null);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj) doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		/// <summary>
		/// No OnDisable or OnDestroy message is sent to the destroyed behaviours, unlike Unity,
		/// which calls OnDestroy on behaviours that received Awake.
		/// </summary>
		static void DestroyNow(Object obj, bool quiet)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.go.components.Remove(c);
				return;
			}
			if (!quiet) Log("Destroy " + go.name);
			foreach (Transform child in go.transform) DestroyNow(child.gameObject, true);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
			labels.Remove(go);
		}

		internal static void Keep(Object target)
		{
			GameObject go = target is Component ? ((Component)target).go : target as GameObject;
			if (go != null) go.kept = true;
		}

		static bool Kept(GameObject go)
		{
			return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Scene())
			{
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) return go;
				// As in Unity, a disabled behaviour on an active object is still found.
				Component c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		/// <summary>A copy of the object with its components' field values and its children, named NAME(Clone).</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component ? ((Component)original).go : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Copy(source, null, map);
			clone.name = source.name + "(Clone)";
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(pair.Key);
						Object mapped;
						if (value is Object && map.TryGetValue((Object)value, out mapped)) value = mapped;
						else if (value is Material) value = ((Material)value).Copy();
						else if (value is Array) value = ((Array)value).Clone();
						f.SetValue(pair.Value, value);
					}
			}
			Log("Instantiate " + source.name);
			if (inFrame) Live(clone);
			return original is Component ? map[original] : clone;
		}

		static void Live(GameObject go)
		{
			go.live = true;
			foreach (Transform child in go.transform) Live(child.gameObject);
			Wake(go);
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			bool was = inFrame;
			inFrame = false;
			GameObject go = new GameObject(source.name, true);
			inFrame = was;
			go.tag = source.tag;
			go.activeSelf = source.activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.go = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform) Copy(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>One frame: time, Awake, Main and Start of new objects, FixedUpdate, contacts and taps,
		/// Update, coroutines and invokes, LateUpdate, OnGUI, then the end-of-frame destroys and load.</summary>
		internal static void Frame(Action<string> physics)
		{
			inFrame = true;
			Time.Advance();
			foreach (GameObject go in Scene()) go.live = true;
			foreach (GameObject go in Scene()) Wake(go);
			for (int pass = 0; pass < 10; pass++)
			{
				List<MonoBehaviour> fresh = Behaviours().Where(b => !b.started && b.awoken && Running(b)).ToList();
				if (fresh.Count == 0) break;
				foreach (MonoBehaviour b in fresh) if (!b.started && Running(b)) { b.started = true; Send(b, "Main", null); Send(b, "Start", null); }
			}
			// FixedUpdate runs exactly once a frame while timeScale is above zero, unlike Unity,
			// which runs it at a fixed time step, zero or more times per frame.
			if (Time.timeScale > 0f) Broadcast("FixedUpdate");
			physics("contacts");
			physics("mouse");
			Broadcast("Update");
			RunInvokes();
			RunCoroutines();
			Broadcast("LateUpdate");
			labels.Clear();
			// OnGUI is sent once a frame, unlike Unity, which calls it several times a frame, at
			// least for layout and repaint and again for each input event.
			Broadcast("OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToList())
				if (Time.time >= d.Value || d.Key.destroyed) { doomed.Remove(d); DestroyNow(d.Key, false); }
			if (pendingLoad != null) Load();
			PlayerPrefs.Flush();
			inFrame = false;
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Running(b)) Send(b, message, null);
		}

		static void Load()
		{
			string scene = pendingLoad;
			pendingLoad = null;
			foreach (GameObject go in Scene().Where(o => !Kept(o)).ToList()) DestroyNow(go, true);
			if (!scenes.Contains(scene)) scenes.Add(scene);
			Application.loadedLevelName = scene;
			Application.loadedLevel = scenes.IndexOf(scene);
			Time.timeSinceLevelLoad = 0f;
		}
	}

	/// <summary>What the console player and the tests drive: the scene, the frames, the input.</summary>
	public static class Host
	{
		public static readonly List<string> Errors = new List<string>();
		public static TextWriter Output { get { return World.output; } set { World.output = value; } }

		/// <summary>An empty world, time 0, and an empty PlayerPrefs store (kept in the file when one is named).</summary>
		public static void Reset(string prefsFile)
		{
			World.Reset();
			Errors.Clear();
			PlayerPrefs.Open(prefsFile);
		}

		public static GameObject Create(string name, bool inScene) { return new GameObject(name, inScene); }
		public static IEnumerable<GameObject> Objects { get { return World.objects.Where(o => !o.destroyed); } }
		public static GameObject Find(string name)
		{
			return World.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.inScene)
				?? World.objects.FirstOrDefault(o => !o.destroyed && o.name == name);
		}
		public static IEnumerable<Component> Components(GameObject go) { return go.components.ToList(); }
		public static IList<string> Labels(GameObject go)
		{
			List<string> drawn;
			return World.labels.TryGetValue(go, out drawn) ? drawn : new List<string>();
		}

		static readonly List<Tuple<string, GameObject, GameObject>> contacts = new List<Tuple<string, GameObject, GameObject>>();

		/// <summary>A trigger (OnTriggerEnter / Stay / Exit) or collision (OnCollisionStay) message between two
		/// objects on the next frame, each getting the other's collider.</summary>
		public static void Contact(string message, GameObject a, GameObject b)
		{
			contacts.Add(Tuple.Create(message, a, b));
		}

		/// <summary>Runs frames for this many seconds of real time (60 frames a second), at least one.</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds * 60f));
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame()
		{
			World.Frame(Physics);
			contacts.Clear();
			Input.EndFrame();
		}

		static void Physics(string phase)
		{
			if (phase == "contacts")
			{
				foreach (Tuple<string, GameObject, GameObject> c in contacts)
				{
					Pair(c.Item1, c.Item2, c.Item3);
					Pair(c.Item1, c.Item3, c.Item2);
				}
				return;
			}
			GameObject target = Input.pointer;
			if (target == null || !target.activeInHierarchy) return;
			if (Input.down) World.SendToObject(target, "OnMouseDown", null);
			if (Input.up)
			{
				World.SendToObject(target, "OnMouseUp", null);
				World.SendToObject(target, "OnMouseUpAsButton", null);
			}
		}

		static void Pair(string message, GameObject self, GameObject other)
		{
			if (!self || !other) return;
			Collider collider = other.collider ?? other.AddComponent<Collider>();
			World.SendToObject(self, message, message.StartsWith("OnCollision") ? (object)new Collision(collider) : collider);
		}

		/// <summary>Presses on the object for one frame, holds it the given seconds, and releases it on the next frame.</summary>
		public static void Tap(GameObject target, float holdSeconds)
		{
			Press(target);
			int frames = (int)Math.Round(holdSeconds * 60f);
			for (int i = 0; i < frames; i++) Frame();
			Release();
		}

		/// <summary>Presses on the object for one frame; the press is held through the frames that follow until Release.</summary>
		public static void Press(GameObject target)
		{
			Input.Press(target);
			Frame();
		}

		/// <summary>Releases the held press on the next frame.</summary>
		public static void Release()
		{
			Input.Release();
			Frame();
		}

		/// <summary>Moves the held press by the given pixels on the next frame, the touch's Moved phase.</summary>
		public static void Move(Vector3 by)
		{
			Input.Move(by);
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.keys.Add(key);
			Frame();
		}

		public static void Pause(bool paused)
		{
			foreach (GameObject go in World.Scene())
				World.SendToObject(go, "OnApplicationPause", paused);
		}
	}
}
