// Stand-in for iTween: MoveTo, ScaleTo, RotateTo, ValueTo, ShakePosition, PunchPosition, Stop and Hash, moving the objects over
// frames on the engine loop. Keys in use: time, delay, easetype, looptype, islocal, ignoretimescale, x/y/z, position, scale, rotation,
// amount, from/to, onupdate(target), oncomplete(target, params), onstart, orienttopath. Each tween is a component on its object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// This list is shorter than iTween's own, which also has the Expo and Circ eases among others;
	/// a name not in it makes Enum.Parse throw when the tween launches.
	/// </summary>
	public enum EaseType
	{
		linear, spring, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
		easeInQuart, easeOutQuart, easeInOutQuart, easeInSine, easeOutSine, easeInOutSine,
		easeInBack, easeOutBack, easeInOutBack, easeOutBounce, easeInElastic, easeOutElastic, easeInOutElastic
	}
	public enum LoopType { none, loop, pingPong }

	public string type;
	Hashtable args;
	float duration, delay, elapsed;
	EaseType ease;
	LoopType loop;
	bool isLocal, realTime, begun, stopped;
	Vector3 from, to;
	object valueFrom, valueTo;
	Vector3 lastPosition;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		// An odd trailing argument is dropped here. iTween itself logs an error for an odd count
		// and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, "punch", args); }

	/// <summary>Stops and removes every tween on the object.</summary>
	public static void Stop(GameObject target)
	{
		if (!target) return;
		foreach (iTween t in target.GetComponents<iTween>()) t.Halt();
	}

	void Halt() { stopped = true; Destroy(this); }

	static void Launch(GameObject target, string type, Hashtable raw)
	{
		if (!target) return;
		var args = new Hashtable();
		foreach (DictionaryEntry e in raw) args[e.Key.ToString().ToLowerInvariant()] = e.Value;
		// A new tween of a kind replaces the one of that kind still running on the object.
		if (type != "value")
			foreach (iTween old in target.GetComponents<iTween>()) if (old.type == type && !old.stopped) old.Halt();
		var t = target.AddComponent<iTween>();
		t.type = type;
		t.args = args;
		t.duration = Num(args, "time", 1f);
		t.delay = Num(args, "delay", 0f);
		t.isLocal = Flag(args, "islocal");
		t.realTime = Flag(args, "ignoretimescale");
		// With no easetype, this stub eases out quadratically, while iTween's default is
		// easeOutExpo.
		t.ease = args.ContainsKey("easetype") ? ParseEase(args["easetype"]) : EaseType.easeOutQuad;
		t.loop = LoopType.none;
		if (args.ContainsKey("looptype")) t.loop = args["looptype"] is LoopType ? (LoopType)args["looptype"] : (LoopType)Enum.Parse(typeof(LoopType), args["looptype"].ToString(), true);
	}

	static float Num(Hashtable a, string key, float def) { return a.ContainsKey(key) ? Convert.ToSingle(a[key]) : def; }
	static bool Flag(Hashtable a, string key) { return a.ContainsKey(key) && Convert.ToBoolean(a[key]); }
	static EaseType ParseEase(object v) { return v is EaseType ? (EaseType)v : (EaseType)Enum.Parse(typeof(EaseType), v.ToString(), true); }

	void Update()
	{
		if (stopped) return;
		float dt = realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		if (delay > 0) { delay -= dt; if (delay > 0) return; dt = -delay; delay = 0; }
		if (!begun) Begin();
		elapsed += dt;
		float p = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1f;
		Apply(p);
		if (p < 1f) return;
		if (loop == LoopType.none)
		{
			Callback("oncomplete", "oncompletetarget", args.ContainsKey("oncompleteparams") ? args["oncompleteparams"] : null);
			Halt();
			return;
		}
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 f = from; from = to; to = f;
			object vf = valueFrom; valueFrom = valueTo; valueTo = vf;
		}
	}

	Vector3 Current()
	{
		switch (type)
		{
			case "scale": return transform.localScale;
			case "rotate": return isLocal ? transform.localEulerAngles : transform.eulerAngles;
			default: return isLocal ? transform.localPosition : transform.position;
		}
	}

	void Begin()
	{
		begun = true;
		Callback("onstart", "onstarttarget", null);
		from = Current();
		lastPosition = from;
		to = from;
		string whole = type == "scale" ? "scale" : type == "rotate" ? "rotation" : "position";
		if (type == "shake" || type == "punch") whole = "amount";
		if (args.ContainsKey(whole))
		{
			object v = args[whole];
			to = v is Transform ? (type == "scale" ? ((Transform)v).localScale : type == "rotate" ? ((Transform)v).eulerAngles : ((Transform)v).position) : (Vector3)v;
		}
		else if (type == "shake" || type == "punch") to = Vector3.zero;
		if (args.ContainsKey("x")) to.x = Num(args, "x", 0);
		if (args.ContainsKey("y")) to.y = Num(args, "y", 0);
		if (args.ContainsKey("z")) to.z = Num(args, "z", 0);
		if (type == "rotate")
			for (int i = 0; i < 3; i++) to[i] = from[i] + Mathf.DeltaAngle(from[i], to[i]);
		if (type == "value") { valueFrom = args["from"]; valueTo = args["to"]; }
	}

	void Apply(float p)
	{
		float e = Ease(ease, p);
		switch (type)
		{
			case "value":
				Callback("onupdate", "onupdatetarget", Interpolate(valueFrom, valueTo, e));
				return;
			case "scale":
				transform.localScale = from + (to - from) * e;
				break;
			case "rotate":
				if (isLocal) transform.localEulerAngles = from + (to - from) * e; else transform.eulerAngles = from + (to - from) * e;
				break;
			case "shake":
				Vector3 r = p >= 1f ? Vector3.zero : Vector3.Scale(to, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1f - p);
				SetPosition(from + r);
				break;
			case "punch":
				// A push towards the amount that swings back and settles where it began.
				SetPosition(from + to * (Mathf.Sin(p * Mathf.PI * 4f) * (1f - p)));
				break;
			default:
				SetPosition(from + (to - from) * e);
				if (Flag(args, "orienttopath"))
				{
					Vector3 now = Current(), d = now - lastPosition;
					if (d.sqrMagnitude > 1e-10f) transform.rotation = Quaternion.LookRotation(d);
					lastPosition = now;
				}
				break;
		}
		Callback("onupdate", "onupdatetarget", null);
	}

	void SetPosition(Vector3 v) { if (isLocal) transform.localPosition = v; else transform.position = v; }

	static object Interpolate(object a, object b, float e)
	{
		if (a is Vector3) return (Vector3)a + ((Vector3)b - (Vector3)a) * e;
		if (a is Vector2) return (Vector2)a + ((Vector2)b - (Vector2)a) * e;
		if (a is Color) return Color.Lerp((Color)a, (Color)b, e);
		if (a is Rect)
		{
			Rect x = (Rect)a, y = (Rect)b;
			return new Rect(x.x + (y.x - x.x) * e, x.y + (y.y - x.y) * e, x.width + (y.width - x.width) * e, x.height + (y.height - x.height) * e);
		}
		float fa = Convert.ToSingle(a), fb = Convert.ToSingle(b);
		return fa + (fb - fa) * e;
	}

	void Callback(string key, string targetKey, object value)
	{
		if (!args.ContainsKey(key)) return;
		GameObject target = args.ContainsKey(targetKey) ? (GameObject)args[targetKey] : gameObject;
		if (!target) return;
		object v = args[key];
		// A callback given as anything but a method name is ignored here without a message, while
		// iTween logs an error for it.
		if (v is string) target.SendMessage((string)v, value, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The eased share of the way, for a share of the time p from 0 to 1.</summary>
	static float Ease(EaseType e, float p)
	{
		const float back = 1.70158f;
		switch (e)
		{
			case EaseType.linear: return p;
			case EaseType.spring: return 1f - Mathf.Cos(p * Mathf.PI * 2.5f) * Mathf.Pow(1f - p, 2.2f);
			case EaseType.easeInQuad: return p * p;
			case EaseType.easeOutQuad: return 1f - (1f - p) * (1f - p);
			case EaseType.easeInOutQuad: return p < 0.5f ? 2f * p * p : 1f - 2f * (1f - p) * (1f - p);
			case EaseType.easeInCubic: return p * p * p;
			case EaseType.easeOutCubic: return 1f - Mathf.Pow(1f - p, 3f);
			case EaseType.easeInOutCubic: return p < 0.5f ? 4f * p * p * p : 1f - Mathf.Pow(2f - 2f * p, 3f) / 2f;
			case EaseType.easeInQuart: return p * p * p * p;
			case EaseType.easeOutQuart: return 1f - Mathf.Pow(1f - p, 4f);
			case EaseType.easeInOutQuart: return p < 0.5f ? 8f * p * p * p * p : 1f - Mathf.Pow(2f - 2f * p, 4f) / 2f;
			case EaseType.easeInSine: return 1f - Mathf.Cos(p * Mathf.PI / 2f);
			case EaseType.easeOutSine: return Mathf.Sin(p * Mathf.PI / 2f);
			case EaseType.easeInOutSine: return (1f - Mathf.Cos(p * Mathf.PI)) / 2f;
			case EaseType.easeInBack: return p * p * ((back + 1f) * p - back);
			case EaseType.easeOutBack: { float q = p - 1f; return q * q * ((back + 1f) * q + back) + 1f; }
			case EaseType.easeInOutBack: return p < 0.5f ? Ease(EaseType.easeInBack, p * 2f) / 2f : 0.5f + Ease(EaseType.easeOutBack, p * 2f - 1f) / 2f;
			case EaseType.easeOutBounce:
				if (p < 1f / 2.75f) return 7.5625f * p * p;
				if (p < 2f / 2.75f) { p -= 1.5f / 2.75f; return 7.5625f * p * p + 0.75f; }
				if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return 7.5625f * p * p + 0.9375f; }
				p -= 2.625f / 2.75f; return 7.5625f * p * p + 0.984375f;
			case EaseType.easeInElastic: return p <= 0f || p >= 1f ? p : -Mathf.Pow(2f, 10f * p - 10f) * Mathf.Sin((p * 10f - 10.75f) * (2f * Mathf.PI / 3f));
			case EaseType.easeOutElastic: return p <= 0f || p >= 1f ? p : Mathf.Pow(2f, -10f * p) * Mathf.Sin((p * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
			default: return p < 0.5f ? Ease(EaseType.easeInElastic, p * 2f) / 2f : 0.5f + Ease(EaseType.easeOutElastic, p * 2f - 1f) / 2f;
		}
	}
}
