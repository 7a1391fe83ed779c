using UnityEngine;

/// <summary>
/// One theme tab of the stage select: shows the theme number, whether it is open and whether it
/// is the chosen one. Clicking an open tab sends OnThemeSelect with the theme to the window.
/// </summary>
public class ThemeTabItem : InfiniteObjectInfo
{
	public UILabel m_Label;
	public GameObject m_SelectObject;
	public GameObject m_LockObject;

	int m_Theme;
	bool m_Open;

	public void SetUI(int theme, bool open, bool select)
	{
		m_Theme = theme;
		m_Open = open;

		if (m_Label != null)
			m_Label.text = (theme + 1).ToString();
		if (m_SelectObject != null)
			m_SelectObject.SetActive(select);
		if (m_LockObject != null)
			m_LockObject.SetActive(!open);
	}

	void OnClick()
	{
		if (m_Open && MessageEventObject != null)
			MessageEventObject.SendMessage("OnThemeSelect", m_Theme, SendMessageOptions.DontRequireReceiver);
	}
}
