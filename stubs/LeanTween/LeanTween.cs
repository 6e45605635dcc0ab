// Stand-in for the LeanTween tween library: real tweens stepped by the engine stand-in's frames
// (move, moveLocalX/Y, value; setEase, setOnComplete, setOnUpdate, setDelay, setUseEstimatedTime
// for unscaled time). Every tween ends exactly on its target.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { notUsed, linear, easeInQuad, easeOutQuad, easeInOutBounce, animationCurve }

public class LTDescr
{
	internal GameObject target;
	internal bool hasTarget;
	internal Func<Vector3> from;
	internal Action<Vector3> apply;
	internal Vector3 start, end;
	internal float time, passed, delay;
	internal bool started, unscaled;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Action onComplete;
	internal Action<float> onUpdate;

	public LTDescr setEase(LeanTweenType type) { ease = type; return this; }
	public LTDescr setOnComplete(Action action) { onComplete = action; return this; }
	public LTDescr setOnUpdate(Action<float> action) { onUpdate = action; return this; }
	public LTDescr setDelay(float seconds) { delay = seconds; return this; }
	public LTDescr setUseEstimatedTime(bool useEstimatedTime) { unscaled = useEstimatedTime; return this; }

	/// <summary>Advances the tween; true once it has ended.</summary>
	internal bool Tick()
	{
		if (hasTarget && target == null) return true;
		passed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
		if (passed < delay) return false;
		if (!started) { started = true; start = from(); }
		float ratio = time <= 0 ? 1 : Mathf.Clamp01((passed - delay) / time);
		Vector3 now = ratio >= 1 ? end : start + (end - start) * Ease(ratio);
		apply(now);
		if (onUpdate != null) onUpdate(now.x);
		if (ratio < 1) return false;
		if (onComplete != null) onComplete();
		return true;
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeOutQuad: return -t * (t - 2);
			case LeanTweenType.easeInOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
			// The animationCurve type falls through to linear here, because this stub has no curve
			// to follow; in LeanTween it eases along an AnimationCurve passed to setEase.
			default: return t;
		}
	}
	static float Bounce(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static bool hooked;

	static LTDescr Add(GameObject target, Func<Vector3> from, Vector3 to, float time, Action<Vector3> apply)
	{
		if (!hooked)
		{
			hooked = true;
			LeanTweenHooks.Reset = () => { tweens.Clear(); hooked = false; };
			LeanTweenHooks.OnFrame(Update);
		}
		LTDescr d = new LTDescr { target = target, hasTarget = target != null, from = from, end = to, time = time, apply = apply };
		tweens.Add(d);
		return d;
	}

	static void Update()
	{
		foreach (LTDescr d in tweens.ToArray())
			if (d.Tick()) tweens.Remove(d);
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		return Add(gameObject, () => t.position, to, time, v => t.position = v);
	}
	public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		return Add(gameObject, () => new Vector3(t.localPosition.x, 0, 0), new Vector3(to, 0, 0), time,
			v => t.localPosition = new Vector3(v.x, t.localPosition.y, t.localPosition.z));
	}
	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		return Add(gameObject, () => new Vector3(t.localPosition.y, 0, 0), new Vector3(to, 0, 0), time,
			v => t.localPosition = new Vector3(t.localPosition.x, v.x, t.localPosition.z));
	}
	public static LTDescr value(float from, float to, float time)
	{
		return Add(null, () => new Vector3(from, 0, 0), new Vector3(to, 0, 0), time, v => { });
	}
}
