// Stand-in for the UI widget kit's TweenAlpha: fades the object's widget between two alphas.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value
	{
		get
		{
			UIWidget w = FindWidget(gameObject);
			return w != null ? w.alpha : 1f;
		}
		set
		{
			UIWidget w = FindWidget(gameObject);
			if (w != null)
				w.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		comp.EndNowIfInstant();
		return comp;
	}
}
