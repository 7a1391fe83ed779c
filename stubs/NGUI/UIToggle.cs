// Stand-in for the UI widget kit's UIToggle: a check box or tab; a click flips its value.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	bool mStarted;
	bool mIsActive;

	// The value it starts with; setting value before it starts sets this.
	public bool startsActive;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted)
				startsActive = value;
			else
				mIsActive = value;
		}
	}

	void Start()
	{
		mIsActive = startsActive;
		mStarted = true;
	}

	void OnClick()
	{
		if (enabled)
			value = !value;
	}
}
