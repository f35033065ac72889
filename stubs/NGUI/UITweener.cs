// Replacement for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenRotation): an enabled
// tween waits its delay, then goes from `from` to `to` over its duration, eased by its method,
// writing its target each frame; at the end it disables itself and calls its finish callbacks.
// Enabling it again plays it again; PlayReverse plays it back to `from`.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, BounceIn }

	public Method method = Method.Linear;
	public float delay = 0f;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	bool mStarted;
	bool forward = true;
	float startTime;
	float factor;

	public void AddOnFinished(EventDelegate.Callback del)
	{
		EventDelegate.Add(onFinished, del);
	}

	public void Play()
	{
		forward = true;
		mStarted = false;
		enabled = true;
	}

	public void PlayReverse()
	{
		forward = false;
		mStarted = false;
		enabled = true;
	}

	internal override void OnEnabledChanged()
	{
		mStarted = false;
	}

	void Start()
	{
		Update();
	}

	void Update()
	{
		float delta = Time.deltaTime;
		if (!mStarted)
		{
			delta = 0f;
			mStarted = true;
			startTime = Time.time + delay;
			factor = forward ? 0f : 1f;
		}
		if (Time.time < startTime - 0.001f) return;
		factor += (forward ? delta : -delta) / duration;
		bool finished = forward ? factor >= 0.999f : factor <= 0.001f;
		if (finished) factor = forward ? 1f : 0f;
		OnUpdate(finished || method == Method.Linear ? factor : Bounce(factor));
		if (finished)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	static float Bounce(float val)
	{
		if (val < 0.363636f) return 7.5685f * val * val;
		if (val < 0.727272f) return 7.5625f * (val -= 0.545454f) * val + 0.75f;
		if (val < 0.909090f) return 7.5625f * (val -= 0.818181f) * val + 0.9375f;
		return 7.5625f * (val -= 0.9545454f) * val + 0.984375f;
	}

	protected abstract void OnUpdate(float value);

	protected static Vector3 Lerp(Vector3 from, Vector3 to, float value)
	{
		return from * (1f - value) + to * value;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float value) { transform.localPosition = Lerp(from, to, value); }
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1), to = new Vector3(1, 1, 1);

	protected override void OnUpdate(float value) { transform.localScale = Lerp(from, to, value); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float value) { transform.localEulerAngles = Lerp(from, to, value); }
}
