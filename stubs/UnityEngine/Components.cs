/*
 * Stand-in for the Unity engine: assets and the components that the scripts drive. Nothing is
 * drawn or heard; a sound played is printed.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color;
		public Texture mainTexture;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound " + gameObject.name + (clip == null ? "" : " " + clip.name));
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		public bool isPlaying;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void Play(string animation)
		{
			playing = animation;
			isPlaying = true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		/// <summary>
		/// A clip counts as playing here until another one is played, unlike Unity, where a clip
		/// that ends stops playing.
		/// </summary>
		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material sharedMaterial;

		/// <summary>
		/// Follows enabled here, unlike Unity, where it depends on whether a camera sees the
		/// renderer.
		/// </summary>
		public bool isVisible { get { return enabled; } }

		// Made on first use.
		public Material material
		{
			get { return sharedMaterial ?? (sharedMaterial = new Material()); }
		}
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Light : Behaviour
	{
		public float intensity;
		public float spotAngle;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Terrain : Behaviour
	{
		public float detailObjectDensity;
		public float treeDistance;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
		public static Material skybox;
	}

	public class CharacterController : Component
	{
		// Set by the start.
		public Vector3 velocity;
	}
}
