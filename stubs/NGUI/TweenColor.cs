// Stand-in for the UI widget kit's TweenColor: moves the object's widget between two colours.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	Color value
	{
		get
		{
			UIWidget w = FindWidget(gameObject);
			return w != null ? w.color : Color.white;
		}
		set
		{
			UIWidget w = FindWidget(gameObject);
			if (w != null)
				w.color = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Color.Lerp(from, to, factor);
	}

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor>(go, duration);
		comp.from = comp.value;
		comp.to = color;
		comp.EndNowIfInstant();
		return comp;
	}
}
