// Stand-ins for Unity's renderers, materials, textures, sound, particles and the GUI: they hold their state (enabled, colour,
// clip, isPlaying...) and do nothing else, but that an emitting particle system's particles hit the first collider ahead.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; name = source.name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		[NonSerialized] internal bool visible;
		public Material sharedMaterial;
		/// <summary>The renderer's own copy of its material, made on first use as in Unity.</summary>
		public Material material
		{
			get
			{
				if (sharedMaterial == null) sharedMaterial = new Material();
				else if (!ownMaterial) sharedMaterial = new Material(sharedMaterial);
				ownMaterial = true;
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
		[NonSerialized] bool ownMaterial;
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer
	{
		public float time = 5f;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		[NonSerialized] bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = clip != null; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public bool loop = true;
		public float emissionRate = 10f;
		public float startSize = 1f, startSpeed = 5f, startLifetime = 5f;
		public Color startColor = Color.white;

		/// <summary>While it emits, its particles fly startSpeed x startLifetime along its forward; the first collider there is sent to its OnParticleCollision.</summary>
		internal void Collide()
		{
			RaycastHit hit;
			if (enableEmission && emissionRate > 0 && Physics.Raycast(transform.position, transform.forward, out hit, startSpeed * startLifetime))
				gameObject.SendMessage("OnParticleCollision", hit.collider.gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minSize, maxSize, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
	}
}
