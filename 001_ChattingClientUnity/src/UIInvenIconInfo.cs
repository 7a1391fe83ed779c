using UnityEngine;

/// <summary>
/// Base of the inventory cells: a click is reported to the message window and, for a filled cell,
/// to the root window.
/// </summary>
public class UIInvenIconInfo : MonoBehaviour
{
	public GameObject m_rootWindow;
	public GameObject m_messageWindow;

	/// <summary>
	/// Sets the message window to the object of the given script.
	/// </summary>
	public Component MessageWindow
	{
		set { m_messageWindow = value == null ? null : value.gameObject; }
	}
}
