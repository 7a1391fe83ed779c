// Stand-in for the UI widget kit's UIButton: a clickable button; being enabled switches its collider and tints its widget.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	bool mEnabled = true;
	bool mColorSet;
	Color mDefaultColor = Color.white;

	public Color hover = new Color(0.88f, 0.88f, 0.88f, 1f);
	public Color disabledColor = Color.grey;

	// The colour the widget has when the button is enabled; until set, the widget's own colour.
	public Color defaultColor
	{
		get
		{
			if (!mColorSet)
			{
				UIWidget w = TargetWidget();
				if (w != null)
					mDefaultColor = w.color;
				mColorSet = true;
			}
			return mDefaultColor;
		}
		set
		{
			mDefaultColor = value;
			mColorSet = true;
		}
	}

	// A disabled button takes no clicks: its collider is switched off with it.
	public bool isEnabled
	{
		get
		{
			if (!enabled || !mEnabled)
				return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
		set
		{
			mEnabled = value;
			Collider c = GetComponent<Collider>();
			if (c != null)
				c.enabled = value;
			UpdateColor(value, false);
		}
	}

	// Tints the widget to the enabled or disabled colour, at once or over a short colour tween.
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		if (TargetWidget() == null)
			return;
		Color normal = defaultColor;
		TweenColor.Begin(gameObject, immediate ? 0f : 0.15f, shouldBeEnabled ? normal : disabledColor);
	}

	UIWidget TargetWidget()
	{
		return UITweener.FindWidget(gameObject);
	}
}
