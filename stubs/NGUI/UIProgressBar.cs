// Stand-in for the UI widget kit's UIProgressBar: a bar showing a 0..1 value; a filled foreground sprite follows the value.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	protected UIWidget mFG;
	float mValue = 1f;

	public UIWidget foregroundWidget
	{
		get { return mFG; }
		set
		{
			mFG = value;
			ShowValue();
		}
	}

	public float value
	{
		get { return mValue; }
		set
		{
			mValue = Mathf.Clamp01(value);
			ShowValue();
		}
	}

	void ShowValue()
	{
		UISprite sprite = mFG as UISprite;
		if (sprite != null && sprite.type == UISprite.Type.Filled)
			sprite.fillAmount = mValue;
	}
}
