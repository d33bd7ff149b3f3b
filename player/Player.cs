// The console player: the host's part that Unity's player would do. It reads commands (one a
// line, # starts a comment), builds objects with the game's own scripts, runs frames, taps,
// tilts and touches, and prints what the game did.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace GamePlayer
{
	/// <summary>
	/// Reads command lines and drives the game through Host and the engine classes. line is an
	/// instance counter, so several Run calls on one Player keep numbering from where the last one
	/// stopped.
	/// </summary>
	public sealed class Player
	{
		/// <summary>
		/// Member combines these flags with DeclaredOnly and walks the base types itself, so
		/// private fields of a base class are found too.
		/// </summary>
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		int line;

		/// <summary>
		/// The PLAYERPREFS_FILE environment variable names the prefs file, else PlayerPrefs.prefs
		/// is used. The first argument is a command file; without it, commands come from standard
		/// input. Main returns 0 even when lines failed, because Run reports each failure and goes
		/// on.
		/// </summary>
		public static int Main(string[] args)
		{
			string prefs = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
			Host.Reset(string.IsNullOrEmpty(prefs) ? "PlayerPrefs.prefs" : prefs);
			using (TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In)
				new Player().Run(input);
			return 0;
		}

		/// <summary>Runs every command of the text, reporting a bad line and going on.</summary>
		public void Run(TextReader input)
		{
			string text;
			while ((text = input.ReadLine()) != null)
			{
				// The counter rises before blank and comment-only lines are skipped, so a reported
				// number is the line's place in the input.
				line++;
				List<string> words = Split(text);
				if (words.Count == 0) continue;
				// A failure ends only this line. The inner exception's message is preferred
				// because reflection calls such as PropertyInfo.SetValue wrap what the game's code
				// threw in a TargetInvocationException.
				try { Command(words[0], words.Skip(1).ToList(), text); }
				catch (Exception e) { Say("line " + line + ": " + (e.InnerException ?? e).Message); }
			}
		}

		public void Run(string commands) { Run(new StringReader(commands)); }

		/// <summary>
		/// Splits on whitespace. Double quotes group words and are dropped, and "" gives an empty
		/// word because a quote starts a word. # begins a comment only outside quotes and at the
		/// start of a word, and only when it is the first word or stands alone. In set a.T.f #Tex #
		/// note, #Tex is kept as a word and the rest is dropped.
		/// </summary>
		static List<string> Split(string text)
		{
			List<string> words = new List<string>();
			StringBuilder word = null;
			bool quoted = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '#' && !quoted && word == null && (words.Count == 0 || i + 1 == text.Length || char.IsWhiteSpace(text[i + 1]))) break;
				if (c == '"') { quoted = !quoted; word = word ?? new StringBuilder(); continue; }
				if (char.IsWhiteSpace(c) && !quoted) { if (word != null) words.Add(word.ToString()); word = null; continue; }
				(word = word ?? new StringBuilder()).Append(c);
			}
			if (word != null) words.Add(word.ToString());
			return words;
		}

		static void Say(string message) { Host.Output.WriteLine("[" + Time.realtimeSinceStartup.ToString("0.00") + "] " + message); }

		/// <summary>
		/// a holds the words after the verb. Want checks its length and hands back the same list,
		/// so Want(a, n)[k] reads an argument only after at least n are known to be there.
		/// </summary>
		void Command(string verb, List<string> a, string text)
		{
			switch (verb)
			{
				case "object":
				case "prefab":
					// Each further word names a component type. They are added in order, each
					// after its RequireComponent types, and then given empty strings as a scene
					// load would.
					GameObject go = Host.Create(Want(a, 1)[0], verb == "object");
					foreach (string type in a.Skip(1)) Serialized(go.AddComponent(Type(type)));
					break;
				// The value words are joined with single spaces, so text that was quoted arrives
				// as one string without its quotes.
				case "set": Set(Want(a, 2)[0], string.Join(" ", a.Skip(1))); break;
				case "tag": Object(Want(a, 2)[0]).tag = a[1]; break;
				case "pos": Object(Want(a, 4)[0]).transform.position = new Vector3(Number(a[1]), Number(a[2]), Number(a[3])); break;
				// The stub's Transform.parent setter keeps the child's world position and
				// rotation.
				case "parent": Object(Want(a, 2)[0]).transform.parent = Object(a[1]).transform; break;
				case "pref":
					string value = Want(a, 2)[1];
					int i; float f;
					// A value that parses as an integer is stored as an int. A float also needs a
					// dot: 2.5 is a float, 1e3 (no dot) is a string, and 7 is an int.
					if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) PlayerPrefs.SetInt(a[0], i);
					else if (value.Contains(".") && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) PlayerPrefs.SetFloat(a[0], f);
					else PlayerPrefs.SetString(a[0], value);
					break;
				// Numbers are parsed as floats and truncated, so screen 800.9 600 gives a width of
				// 800.
				case "screen": Screen.width = (int)Number(Want(a, 2)[0]); Screen.height = (int)Number(a[1]); break;
				case "tilt": Input.acceleration = new Vector3(Number(Want(a, 3)[0]), Number(a[1]), Number(a[2])); break;
				case "tap": Host.Tap(Object(Want(a, 1)[0]), 0f); break;
				case "hold": Host.Tap(Object(Want(a, 2)[0]), Number(a[1])); break;
				case "press": Host.Press(Object(Want(a, 1)[0])); break;
				case "release": Host.Release(); break;
				case "swipe": Swipe(Want(a, 1)[0]); break;
				case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), Want(a, 1)[0], true)); break;
				// Enter and exit last one frame. Stay and touch take a third argument in seconds,
				// which Contact turns into frames.
				case "enter": Contact("OnTriggerEnter", a, 0f); break;
				case "exit": Contact("OnTriggerExit", a, 0f); break;
				case "stay": Contact("OnTriggerStay", a, Number(Want(a, 3)[2])); break;
				case "touch": Contact("OnCollisionStay", a, Number(Want(a, 3)[2])); break;
				case "wait": Host.Run(Number(Want(a, 1)[0])); break;
				case "load": Application.LoadLevel(Want(a, 1)[0]); Host.Frame(); break;
				case "pause": Host.Pause(bool.Parse(Want(a, 1)[0])); Host.Frame(); break;
				case "show": Show(Object(Want(a, 1)[0])); break;
				case "static":
					// The argument is Type.member. The part before the first dot names the type
					// and the part after it names the member. Type is called with component false,
					// so any class of the game or engine is allowed.
					string[] parts = Want(a, 1)[0].Split('.');
					MemberInfo m = Member(Type(parts[0], false), parts[1]);
					Say(a[0] + " = " + Format(m is FieldInfo ? ((FieldInfo)m).GetValue(null) : ((PropertyInfo)m).GetValue(null)));
					break;
				case "prefs":
					// With no arguments every stored key is listed; named keys that are not stored
					// print (none).
					Dictionary<string, object> all = PlayerPrefs.All.ToDictionary(kv => kv.Key, kv => kv.Value);
					foreach (string key in a.Count > 0 ? a : all.Keys.ToList())
						Say(key + (all.ContainsKey(key) ? " = " + PlayerPrefs.Format(all[key]) : " (none)"));
					break;
				default: throw new ArgumentException("unknown command " + verb);
			}
		}

		/// <summary>As an object saved in a scene: Unity's serializer gives its script's public strings "" rather than null.</summary>
		static void Serialized(Component c)
		{
			// Only public instance string fields that are not NonSerialized and are still null are
			// set. Static fields, and fields the script gave a default, keep their value.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(string) && !f.IsDefined(typeof(NonSerializedAttribute), false) && f.GetValue(c) == null) f.SetValue(c, "");
		}

		static List<string> Want(List<string> a, int count)
		{
			if (a.Count < count) throw new ArgumentException("needs " + count + " argument" + (count > 1 ? "s" : ""));
			return a;
		}

		/// <summary>
		/// Always uses the invariant culture, so a dot is the decimal sign whatever the machine's
		/// settings. Bad text throws and is reported as a bad line.
		/// </summary>
		static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		static GameObject Object(string name)
		{
			GameObject go = Host.Find(name);
			if (go == null) throw new ArgumentException("unknown object " + name);
			return go;
		}

		/// <summary>A game class, or an engine one (Renderer, GUITexture, Collider, Camera ...).</summary>
		static Type Type(string name, bool component = true)
		{
			// The game's assembly is searched first with the name as given, then the engine's with
			// UnityEngine. prefixed, so a game class hides an engine class of the same name. For
			// components the type must derive from Component and not be abstract:
			// ScreenEffectA_Overlay is refused while ScreenEffectA_Fade is accepted.
			Type type = typeof(CubeMotor).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name);
			if (type == null || component && (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)) throw new ArgumentException("unknown type " + name);
			return type;
		}

		static MemberInfo Member(Type type, string name)
		{
			// At each level a field is looked for before a property, and the most derived class
			// that declares the name wins. The error names the starting type.
			for (Type t = type; t != null; t = t.BaseType)
			{
				MemberInfo m = (MemberInfo)t.GetField(name, Fields | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, Fields | BindingFlags.DeclaredOnly);
				if (m != null) return m;
			}
			throw new ArgumentException("unknown field " + type.Name + "." + name);
		}

		/// <summary>NAME.Type.field VALUE: a number, true/false, text, @OBJ, #NAME, or several for an array.</summary>
		static void Set(string target, string value)
		{
			// The last dot splits off the member and the dot before it splits off the type, so an
			// object name may itself contain dots. Menu.Cube.CubeMotor.speed is object Menu.Cube,
			// type CubeMotor, member speed.
			int dot = target.LastIndexOf('.'), dot2 = dot > 0 ? target.LastIndexOf('.', dot - 1) : -1;
			if (dot2 < 0) throw new ArgumentException("set wants NAME.Type.field");
			Component c = Object(target.Substring(0, dot2)).GetComponent(Type(target.Substring(dot2 + 1, dot - dot2 - 1)));
			if (c == null) throw new ArgumentException(target.Substring(0, dot) + " is not on the object");
			MemberInfo m = Member(c.GetType(), target.Substring(dot + 1));
			Type type = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
			// For an array the joined words are split again, one element per word. Since the
			// quotes are already gone, an element cannot hold a space.
			object v = type.IsArray ? Array(type.GetElementType(), Split(value)) : Value(type, value);
			if (m is FieldInfo) ((FieldInfo)m).SetValue(c, v); else ((PropertyInfo)m).SetValue(c, v);
		}

		static Array Array(Type element, List<string> values)
		{
			Array array = System.Array.CreateInstance(element, values.Count);
			for (int i = 0; i < values.Count; i++) array.SetValue(Value(element, values[i]), i);
			return array;
		}

		static object Value(Type type, string value)
		{
			// @ and # are checked before any type test, so text starting with either is never
			// taken literally, even for a string field.
			if (value.StartsWith("@"))
			{
				GameObject go = Object(value.Substring(1));
				// For a component type the object's first matching component is given, which is
				// null if it has none.
				return type == typeof(GameObject) || type == typeof(UnityEngine.Object) ? go : (object)go.GetComponent(type);
			}
			if (value.StartsWith("#"))
			{
				// #NAME builds a new blank asset of the field's type with that name; a Texture
				// field gets a Texture2D.
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type);
				asset.name = value.Substring(1);
				return asset;
			}
			if (type == typeof(string)) return value;
			if (type.IsEnum) return Enum.Parse(type, value, true);
			if (type == typeof(Vector3))
			{
				// Expects three space-separated numbers; words beyond the third are ignored.
				float[] p = value.Split(' ').Select(Number).ToArray();
				return new Vector3(p[0], p[1], p[2]);
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>A touch on no object that begins mid-screen, moves a third of the screen's width left or right over four frames, and ends.</summary>
		static void Swipe(string way)
		{
			if (way != "left" && way != "right") throw new ArgumentException("swipe wants left or right");
			Host.Press(null);
			// Each of the four moves is a twelfth of the screen's width, a third in all. At width
			// 960 each move is 80 pixels and the whole swipe is 320.
			for (int i = 0; i < 4; i++) Host.Move(new Vector3((way == "left" ? -1f : 1f) * Screen.width / 12f, 0f, 0f));
			Host.Release();
		}

		void Contact(string message, List<string> a, float seconds)
		{
			GameObject first = Object(Want(a, 2)[0]), second = Object(a[1]);
			// Frames assume 60 a second, with at least one. 0 seconds gives 1 frame, 0.5 gives 30,
			// and 0.005 rounds to 0 and so still gives 1.
			int frames = Math.Max(1, (int)Math.Round(seconds * 60f));
			for (int i = 0; i < frames; i++)
			{
				Host.Contact(message, first, second);
				Host.Frame();
			}
		}

		static string Format(object value)
		{
			// Engine objects are tested first, through their bool conversion, so a destroyed one
			// prints null like a missing one; live ones print their name.
			if (value is UnityEngine.Object) return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
			if (value == null) return "null";
			if (value is string) return "\"" + value + "\"";
			if (value is float) return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
			if (value is IList && !(value is string)) return "[" + string.Join(", ", ((IList)value).Cast<object>().Select(Format)) + "]";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>The object: active, place, renderer and GUI texture state, labels drawn last frame, its scripts' fields.</summary>
		static void Show(GameObject go)
		{
			Say(go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", tag " + go.tag + ", position " + go.transform.position + ", scale " + go.transform.localScale);
			// Rotation is printed only when it differs from zero by more than Vector3's equality
			// tolerance.
			if (go.transform.eulerAngles != Vector3.zero) Say("  rotation " + go.transform.eulerAngles);
			Renderer r = go.renderer;
			if (r != null) Say("  Renderer enabled " + r.enabled + ", texture " + Format(r.material.mainTexture) + ", color " + r.material.color);
			GUITexture g = go.guiTexture;
			if (g != null) Say("  GUITexture enabled " + g.enabled + ", texture " + Format(g.texture) + ", color " + g.color);
			foreach (string label in Host.Labels(go)) Say("  label \"" + label + "\"");
			foreach (MonoBehaviour b in Host.Components(go).OfType<MonoBehaviour>())
			{
				// Only fields declared in the game's assembly are listed, so engine fields such as
				// Behaviour.enabled are left out; enabled shows instead as (disabled).
				IEnumerable<string> fields = b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
					.Where(f => f.DeclaringType.Assembly == typeof(CubeMotor).Assembly)
					.Select(f => f.Name + " " + Format(f.GetValue(b)));
				Say("  " + b.GetType().Name + (b.enabled ? "" : " (disabled)") + ": " + string.Join(", ", fields));
			}
		}
	}
}
