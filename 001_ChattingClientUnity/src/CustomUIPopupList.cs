using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A drop-down list of strings. Each item may be shown locked (mImageEnable) and has its label
/// colour (mLabelColor). Changing value sends functionName to eventReceiver.
/// </summary>
public class CustomUIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public List<bool> mImageEnable = new List<bool>();
	public List<Color> mLabelColor = new List<Color>();

	public GameObject eventReceiver;
	public string functionName = "OnPopupSelect";

	string m_value = string.Empty;
	bool m_notifying = false;

	/// <summary>
	/// The selected item. A value set by the receiver while it is being told is kept without
	/// telling it again.
	/// </summary>
	public string value
	{
		get { return m_value; }
		set
		{
			if (m_value == value)
				return;

			m_value = value;
			if (m_notifying || eventReceiver == null || string.IsNullOrEmpty(functionName))
				return;

			m_notifying = true;
			eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
			m_notifying = false;
		}
	}
}
