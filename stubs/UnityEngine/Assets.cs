// Stand-in for the Unity components and assets the game names (camera, physics, renderers,
// animation, the touch keyboard). They hold their values; nothing is drawn, simulated or animated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	// Without the art a clip lasts a second.
	public class AnimationClip : Object
	{
		public float length
		{
			get { return 1f; }
		}
	}

	public enum WrapMode
	{
		Default,
		Loop
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool animatePhysics;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public AnimationClip GetClip(string name)
		{
			return new AnimationClip { name = name };
		}

		// The clip named last keeps playing; nothing ends it but another.
		private string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}

	// The host types into the keyboard that is open (UnityEngine.Host.Type).
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard open;

		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text)
		{
			open = new TouchScreenKeyboard { text = text };
			return open;
		}
	}
}
