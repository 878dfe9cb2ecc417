// Stand-in for Unity's Animation, AnimationClip, AnimationState and Animator. Animation plays named states over the loop's time and
// sends the clips' animation events to its object when their time is reached; the Animator holds its parameters, and the float
// parameters its controller's clips drive by their curves.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	sealed class AnimationState
	{
		internal AnimationClip clip;
		internal float time;
		internal bool enabled;
		internal float length { get { return clip != null ? clip.length : 1f; } }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		[NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		[NonSerialized] readonly Queue<string> queued = new Queue<string>();

		// The clips added by name, kept with the component's data so that its copies (Instantiate) have them as well.
		string[] clipNames = new string[0];
		AnimationClip[] clips = new AnimationClip[0];

		public void AddClip(AnimationClip c, string newName)
		{
			State(newName).clip = c;
			int i = Array.IndexOf(clipNames, newName);
			if (i < 0) { i = clipNames.Length; Array.Resize(ref clipNames, i + 1); Array.Resize(ref clips, i + 1); clipNames[i] = newName; }
			clips[i] = c;
		}
		AnimationClip GetClip(string name) { int i = Array.IndexOf(clipNames, name); return i >= 0 ? clips[i] : clip != null && clip.name == name ? clip : null; }

		AnimationState State(string name)
		{
			AnimationState s;
			if (!states.TryGetValue(name, out s))
			{
				s = new AnimationState { clip = GetClip(name) };
				states[name] = s;
			}
			return s;
		}

		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name)
		{
			foreach (AnimationState o in states.Values) o.enabled = false;
			queued.Clear();
			AnimationState s = State(name);
			s.enabled = true; s.time = 0;
			return true;
		}
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		/// <summary>Plays the clip once the playing one has ended.</summary>
		public void PlayQueued(string name)
		{
			if (!isPlaying) Play(name);
			else queued.Enqueue(name);
		}
		public void CrossFadeQueued(string name) { PlayQueued(name); }
		public void CrossFadeQueued(string name, float fadeLength) { PlayQueued(name); }
		public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; } queued.Clear(); }
		public void Rewind(string name) { State(name).time = 0; }

		/// <summary>Run by the loop each frame: time moves on, events whose time is passed are sent, a finished clip stops.</summary>
		internal void Advance(float dt)
		{
			if (!started && playAutomatically && clip != null) Play(clip.name);
			started = true;
			foreach (AnimationState s in new List<AnimationState>(states.Values))
			{
				if (!s.enabled) continue;
				float before = s.time;
				s.time += dt;
				bool ends = s.time >= s.length;
				if (s.clip != null)
					foreach (AnimationEvent e in s.clip.events.ToArray())
						if (e.time >= before && (e.time < s.time || ends && e.time <= s.length))
							gameObject.SendMessage(e.functionName, SendMessageOptions.DontRequireReceiver);
				if (!ends) continue;
				s.enabled = false; s.time = 0;
				if (queued.Count > 0) Play(queued.Dequeue());
			}
		}
		[NonSerialized] bool started;
	}

	public enum AvatarIKGoal { LeftFoot = 0, RightFoot = 1, LeftHand = 2, RightHand = 3 }

	public class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		[NonSerialized] readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		public float speed = 1f;
		[NonSerialized] readonly List<Curve> curves = new List<Curve>();
		class Curve { public string state, parameter; public float from, to, time; }

		/// <summary>
		/// A controller's clip curve (the scene's own): while the state plays (the bool parameter state holds; null for the default
		/// state, which plays from the start) the float parameter is 1 from the given time into it until the other, else 0.
		/// </summary>
		public void AddCurve(string state, string parameter, float from, float to)
		{
			curves.Add(new Curve { state = state, parameter = parameter, from = from, to = to });
		}

		internal void Advance(float dt)
		{
			foreach (Curve c in curves)
			{
				bool on = c.state == null || GetBool(c.state);
				c.time = on ? c.time + dt : 0;
				parameters[c.parameter] = on && c.time >= c.from && c.time < c.to ? 1f : 0f;
			}
		}

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetLayerWeight(int layer, float weight) { layerWeights[layer] = weight; }
		public float GetLayerWeight(int layer) { float w; return layerWeights.TryGetValue(layer, out w) ? w : 0f; }
		public void Play(string stateName) { parameters["state:" + stateName] = true; }
		public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName); }
		public void SetLookAtWeight(float weight) { }
		public void SetLookAtPosition(Vector3 position) { }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 position) { }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion rotation) { }
	}
}
