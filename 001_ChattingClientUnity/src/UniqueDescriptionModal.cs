using UnityEngine;

/// <summary>
/// Help dialog for unique gear: one page per UniqueDescriptionTable row, its labels filled with
/// the row's descriptions (as the seizer help dialog does).
/// </summary>
public class UniqueDescriptionModal : ModalPanel
{
	// One tab name label and one page per table row, in table order.
	public UILabel[] m_TabName;
	public GameObject[] m_PageObject;

	int m_currentSelectTab;
	public int CurrentSelectTab { get { return m_currentSelectTab; } }

	public void Init()
	{
		for (int i = 0; i < m_TabName.Length; i++)
		{
			UniqueDescriptionProperty prop = Table<UniqueDescriptionTable, UniqueDescriptionProperty>.GetProperty(i);
			m_TabName[i].text = prop == null ? string.Empty : prop.TabName;
		}
		OnClickTab(m_currentSelectTab);
	}

	public void OnClickTab(int index)
	{
		m_currentSelectTab = index;

		UILabel[] labels = null;
		for (int i = 0; i < m_PageObject.Length; i++)
		{
			m_PageObject[i].SetActive(i == index);
			if (i == index)
				labels = m_PageObject[i].GetComponentsInChildren<UILabel>();
		}

		UniqueDescriptionProperty prop = Table<UniqueDescriptionTable, UniqueDescriptionProperty>.GetProperty(index);
		if (labels == null || prop == null)
			return;

		// Labels past the row's descriptions, or whose description is empty, are hidden.
		for (int i = 0; i < labels.Length; i++)
		{
			string text = i < UniqueDescriptionProperty.MAX_DESCRIPTION ? prop.GetDescriptionByIndex(i) : null;
			labels[i].gameObject.SetActive(!string.IsNullOrEmpty(text));
			if (!string.IsNullOrEmpty(text))
				labels[i].text = text;
		}
	}
}
