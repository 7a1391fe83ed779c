/*
 * Sets up one unique-item tab for a character: it names the tab and shows it only when the
 * character's level has reached the tab's unlock level.
 */
using UnityEngine;


public class TabInfo : MonoBehaviour
{
    public UISprite m_ImageSprite;
    public GameObject m_NameObj;
    public GameObject m_SpriteNew;
    public UILabel m_LabemName;

	int m_OpenLevel;
	int m_ChrLevel;

   

    /// <summary>
    /// 설정에 필요한 정보.
    /// </summary>
	public void SetInfo(int Tabtype, CharacterDataInfo chrinfo)
    {
		m_ChrLevel = chrinfo.CharLevel;

		m_LabemName.text = ItemTable.GetUniqueName(Tabtype);

		// The Item4 tab opens at level 1. Every other tab reads its lock level at Tabtype - 1,
		// e.g. tab 3 uses entry 2.
		if (Tabtype == (int)e_ItemType.Item4)
			m_OpenLevel = 1;
		else
			m_OpenLevel = GrobalVariableTable.GetUniqueLockLevel((Tabtype - 1));

		// A level equal to the open level counts as unlocked.
		if (m_ChrLevel >= m_OpenLevel)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}

    }

}
