using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Counts numbers up or down over a time on the real clock, into a label ("#,0" or "m:ss") or
/// through a callback. Animations run side by side until StopAllCoroutines.
/// </summary>
public class UIGameUtil : MonoBehaviour
{
	public delegate void NumberCallBack(float value);

	public void LabelAnimation(UILabel label, int from, int to, float time)
	{
		StartCoroutine(Count(from, to, time, delegate(float value)
		{
			label.text = string.Format("{0:#,0}", (int)Math.Round(value));
		}));
	}

	public void TimeLabelAnimation(UILabel label, int fromSecond, int toSecond, float time)
	{
		StartCoroutine(Count(fromSecond, toSecond, time, delegate(float value)
		{
			TimeSpan t = TimeSpan.FromSeconds((int)Math.Round(value));
			label.text = string.Format("{0:D1}:{1:D2}", t.Minutes, t.Seconds);
		}));
	}

	public void NumberAnimation(float from, float to, float time, NumberCallBack call)
	{
		StartCoroutine(Count(from, to, time, call));
	}

	// Calls call every frame with the value between from and to, ending on to.
	static IEnumerator Count(float from, float to, float time, NumberCallBack call)
	{
		float start = Time.realtimeSinceStartup;
		float rate = 0f;
		while (rate < 1f)
		{
			rate = time <= 0f ? 1f : Mathf.Clamp01((Time.realtimeSinceStartup - start) / time);
			if (call != null)
				call(Mathf.Lerp(from, to, rate));
			yield return null;
		}
	}
}
