// Stand-ins for Unity's renderers, materials, textures, fonts, sound, particles, lights and the GUI: they hold their state
// (enabled, colour, clip, isPlaying...) and do nothing else.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width = 1, height = 1;
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Shader shader;
		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; props = new Dictionary<string, object>(source.props); name = source.name; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { object v; return props.TryGetValue("_MainTex_ST", out v) ? (Vector2)v : Vector2.zero; } set { props["_MainTex_ST"] = value; } }
		public void SetColor(string name, Color value) { props[name] = value; }
		public Color GetColor(string name) { object v; return props.TryGetValue(name, out v) ? (Color)v : Color.white; }
		public void SetFloat(string name, float value) { props[name] = value; }
		public float GetFloat(string name) { object v; return props.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetTexture(string name, Texture value) { props[name] = value; }
		public Texture GetTexture(string name) { object v; return props.TryGetValue(name, out v) ? (Texture)v : null; }
	}

	public class Font : Object
	{
		public Material material;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		[NonSerialized] internal bool visible;
		public Material sharedMaterial;
		public bool isVisible { get { return visible; } }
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
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer
	{
		public float time = 5f, startWidth = 1f, endWidth = 1f;
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		[NonSerialized] bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = clip != null; }
		public void Play(ulong delay) { Play(); }
		public void PlayOneShot(AudioClip oneShot) { }
		public void PlayOneShot(AudioClip oneShot, float volumeScale) { }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
		public float range = 10f;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static void Label(Rect position, string text) { }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public bool loop = true;
		public float emissionRate = 10f;
		public float startSize = 1f, startSpeed = 5f, startLifetime = 5f, playbackSpeed = 1f;
		public Color startColor = Color.white;
		[NonSerialized] bool playing = true;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void Clear() { }
		public void Emit(int count) { }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
		public void Emit() { }
		public void ClearParticles() { }
	}
}
