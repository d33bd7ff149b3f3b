// Stand-in for the Unity engine (not Unity's code): the engine's components and assets. Nothing
// is drawn or heard: renderers and GUI textures keep their values, assets are named blank
// placeholders, and sound, animation and the like print what was asked.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A named blank placeholder (texture, font, clip).</summary>
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material own;
		public Material material { get { return own ?? (own = new Material { name = name }); } set { own = value; } }
	}

	public class GUIElement : Behaviour
	{
		/// <summary>True where the pointer is pressed on this element's object.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return Input.pointer == go && screenPosition == Input.mousePosition;
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Collider : Component { public bool isTrigger; }
	public class Rigidbody : Component { public Vector3 velocity; }

	public class Collision
	{
		internal Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The enabled camera on an object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in World.Scene())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null && go.GetComponent<Camera>().enabled) return go.GetComponent<Camera>();
				return null;
			}
		}
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { screenPoint = position }; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool ignoreListenerVolume, loop;
		public void PlayOneShot(AudioClip clip) { World.Log("PlayOneShot " + (clip == null ? "(none)" : clip.name)); }
		public void Play() { World.Log("Play " + (clip == null ? name : clip.name)); }
	}

	/// <summary>A clip lasts one second at speed 1; its speed scales how fast the rest of it plays.</summary>
	public sealed class AnimationState
	{
		float rate = 1f, left, at;
		public float speed { get { return rate; } set { Advance(); rate = value; } }
		internal void Play() { at = Time.time; left = 1f; }
		internal bool playing { get { Advance(); return left > 0f; } }
		void Advance() { left -= (Time.time - at) * rate; at = Time.time; }
	}

	/// <summary>A clip plays for one second of game time at speed 1 after Play (there is no clip data).</summary>
	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}
		public bool Play(string animation)
		{
			World.Log("Animation.Play " + name + " " + animation);
			this[animation].Play();
			return true;
		}
		public bool IsPlaying(string name) { return this[name].playing; }
	}
}
