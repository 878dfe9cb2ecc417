// Stand-in for Unity's Animation, AnimationClip, AnimationState and Animator. Animation plays named states over the loop's time and
// sends the clips' animation events to its object when their time is reached; the Animator holds its parameters.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
		public float floatParameter;
		public int intParameter;
		public Object objectReferenceParameter;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time;
		public float speed = 1f;
		public float weight;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode;
		public float length { get { return clip != null ? clip.length : 1f; } }
		public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		[NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		[NonSerialized] readonly Queue<string> queued = new Queue<string>();

		// The clips added by name, kept as Unity serializes them, so that a copy made by Instantiate has them too.
		List<KeyValuePair<string, AnimationClip>> added = new List<KeyValuePair<string, AnimationClip>>();

		public AnimationState this[string name] { get { return State(name); } }
		public void AddClip(AnimationClip c, string newName) { State(newName).clip = c; added.Add(new KeyValuePair<string, AnimationClip>(newName, c)); }
		public AnimationClip GetClip(string name) { AnimationState s; return states.TryGetValue(name, out s) ? s.clip : null; }

		AnimationState State(string name)
		{
			AnimationState s;
			if (!states.TryGetValue(name, out s))
			{
				s = new AnimationState { name = name, wrapMode = wrapMode };
				if (clip != null && clip.name == name) s.clip = clip;
				foreach (var a in added) if (a.Key == name) s.clip = a.Value;
				states[name] = s;
			}
			return s;
		}

		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			foreach (AnimationState o in states.Values) o.enabled = false;
			queued.Clear();
			AnimationState s = State(name);
			s.enabled = true; s.time = 0; s.weight = 1;
			return true;
		}
		public bool Play(PlayMode mode) { return Play(); }
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
		public void PlayQueued(string name) { PlayQueued(name, QueueMode.CompleteOthers); }
		public void PlayQueued(string name, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || !isPlaying) Play(name);
			else queued.Enqueue(name);
		}
		public void CrossFadeQueued(string name) { PlayQueued(name); }
		public void CrossFadeQueued(string name, float fadeLength) { PlayQueued(name); }
		public void CrossFadeQueued(string name, float fadeLength, QueueMode mode) { PlayQueued(name, mode); }
		public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; } queued.Clear(); }
		public void Stop(string name) { AnimationState s; if (states.TryGetValue(name, out s)) { s.enabled = false; s.time = 0; } }
		public void Rewind() { foreach (AnimationState s in states.Values) s.time = 0; }
		public void Rewind(string name) { State(name).time = 0; }
		public void Sample() { }
		public IEnumerator GetEnumerator() { return new List<AnimationState>(states.Values).GetEnumerator(); }

		/// <summary>Run by the loop each frame: time moves on, events whose time is passed are sent, a finished clip stops.</summary>
		internal void Advance(float dt)
		{
			if (!started && playAutomatically && clip != null) Play(clip.name);
			started = true;
			foreach (AnimationState s in new List<AnimationState>(states.Values))
			{
				if (!s.enabled) continue;
				float before = s.time;
				s.time += dt * s.speed;
				bool ends = s.time >= s.length;
				if (s.clip != null)
					foreach (AnimationEvent e in s.clip.events.ToArray())
						if (e.time >= before && (e.time < s.time || ends && e.time <= s.length)) SendEvent(e);
				WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : s.clip != null ? s.clip.wrapMode : WrapMode.Default;
				if (s.time < s.length) continue;
				if (w == WrapMode.Loop || w == WrapMode.PingPong) s.time -= s.length;
				else if (w != WrapMode.ClampForever)
				{
					s.enabled = false; s.time = 0;
					if (queued.Count > 0) Play(queued.Dequeue());
				}
			}
		}
		[NonSerialized] bool started;

		void SendEvent(AnimationEvent e)
		{
			object arg = e.objectReferenceParameter ?? (object)e.stringParameter;
			if (arg == null && e.floatParameter != 0) arg = e.floatParameter;
			if (arg == null && e.intParameter != 0) arg = e.intParameter;
			gameObject.SendMessage(e.functionName, arg, SendMessageOptions.DontRequireReceiver);
		}
	}

	public enum AvatarIKGoal { LeftFoot = 0, RightFoot = 1, LeftHand = 2, RightHand = 3 }

	public class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		[NonSerialized] readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		public float speed = 1f;
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
		public void SetTrigger(string name) { parameters[name] = true; }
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
