// Stand-in for the UI widget kit's UIInput: a text field; holds the typed value and shows it on its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	string mValue = string.Empty;

	public UILabel label;

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? string.Empty;
			if (label != null)
				label.text = mValue;
		}
	}
}
