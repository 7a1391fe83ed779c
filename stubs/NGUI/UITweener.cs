// Stand-in for the UI widget kit's UITweener: the base of the tweens; each frame moves a 0..1 factor by Time.deltaTime/duration, applies it, and at the end of a one-shot tween applies the end value, switches off and reports that it finished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	// Told when a one-shot tween ends: eventReceiver gets callWhenFinished (with the tween as the argument), then onFinished runs.
	public GameObject eventReceiver;
	public string callWhenFinished;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor;
	float mDirection = 1f;
	float mStartTime = -1f;

	void Update()
	{
		if (mStartTime < 0f)
			mStartTime = Time.time + delay;
		if (Time.time < mStartTime)
			return;

		mFactor += (duration > 0f ? Time.deltaTime / duration : 1f) * mDirection;

		if (style == Style.Loop)
		{
			if (mFactor > 1f)
				mFactor -= Mathf.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mDirection = -mDirection;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mDirection = -mDirection;
			}
		}

		if (style == Style.Once && (duration <= 0f || mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Finish();
		}
		else
		{
			OnUpdate(mFactor, false);
		}
	}

	// Applies the end value, switches the tween off and tells the listeners.
	void Finish()
	{
		OnUpdate(mFactor, true);
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		foreach (EventDelegate d in onFinished.ToArray())
			d.Execute();
	}

	public void PlayForward()
	{
		mDirection = 1f;
		enabled = true;
	}

	// Goes back to the start of the current direction; the delay is waited for again.
	public void ResetToBeginning()
	{
		mStartTime = -1f;
		mFactor = mDirection < 0f ? 1f : 0f;
		OnUpdate(mFactor, false);
	}

	public void Reset()
	{
		ResetToBeginning();
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	// Adds (or reuses) a tween of type T on go and starts it forward from the beginning.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
			comp = go.AddComponent<T>();
		comp.mStartTime = -1f;
		comp.mFactor = 0f;
		comp.mDirection = 1f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}

	// A tween whose end value is already given finishes at once when it has no duration.
	protected void EndNowIfInstant()
	{
		if (duration > 0f)
			return;
		mFactor = 1f;
		Finish();
	}

	// The widget a colour or alpha tween works on: the object's own, else the first in its children.
	internal static UIWidget FindWidget(GameObject go)
	{
		UIWidget w = go.GetComponent<UIWidget>();
		if (w == null)
		{
			UIWidget[] all = go.GetComponentsInChildren<UIWidget>(true);
			if (all.Length > 0)
				w = all[0];
		}
		return w;
	}
}
