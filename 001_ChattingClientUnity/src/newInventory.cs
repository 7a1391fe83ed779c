using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character information window: the character tab (equipment) and the unique gear tab, which
/// shows one of the four unique kinds at a time.
/// </summary>
public class newInventory : GameSeqence
{
	public enum TabType
	{
		CharacterAdmin = 0,
		UniqueWeapon,
		UniqueArmor,
		UniqueWing,
		UniqueProtect,
	}

	// The prefab's tabs; the character tab comes first.
	public CharacterAdminTab[] m_Tabs;
	// The tab buttons, in TabType order.
	public TabInfo[] m_TabInfos;
	public List<Camera> m_extraCamera;

	public TabType Tabtype { get; set; }
	public e_ItemType UniqueType { get; set; }

	// Unique kind (as int) -> the level it opens at.
	public Dictionary<int, int> UniqueOpenDic = new Dictionary<int, int>();

	CharacterAdminTab m_CurTab;

	public CharacterAdmin characterAdmin
	{
		get { return m_Tabs[(int)TabType.CharacterAdmin] as CharacterAdmin; }
	}

	public UniqueAdmin uniqueAdmin
	{
		get
		{
			foreach (CharacterAdminTab tab in m_Tabs)
			{
				if (tab is UniqueAdmin)
					return (UniqueAdmin)tab;
			}
			return null;
		}
	}

	void OnActivateWindow()
	{
		Initialize();
	}

	void OnDeactivateWindow()
	{
		if (m_CurTab != null)
			m_CurTab.ExitUI();
		m_CurTab = null;
	}

	/// <summary>
	/// Shows the tab for Tabtype: a unique tab also sets UniqueType to its kind. The tab left is
	/// exited and hidden; showing the same tab again resets it.
	/// </summary>
	public void Initialize()
	{
		CharacterAdminTab tab = characterAdmin;
		if (Tabtype != TabType.CharacterAdmin)
		{
			UniqueType = GetUniqueType(Tabtype);
			tab = uniqueAdmin;
		}

		if (m_CurTab != null && m_CurTab != tab)
			m_CurTab.ExitUI();

		foreach (CharacterAdminTab t in m_Tabs)
			t.gameObject.SetActive(t == tab);

		if (m_CurTab == tab)
			tab.ResetUI();
		else
			tab.EnterUI();
		m_CurTab = tab;
	}

	public void InitUnique()
	{
		UniqueOpenDic.Clear();
		for (TabType type = TabType.UniqueWeapon; type <= TabType.UniqueProtect; type++)
		{
			e_ItemType unique = GetUniqueType(type);
			UniqueOpenDic[(int)unique] = GrobalVariableTable.GetUniqueLockLevel(unique);
		}
	}

	public void SetUniqueInfo()
	{
		uniqueAdmin.SetUniqueInfo();
	}

	/// <summary>
	/// The tab buttons follow the shown character (names and which unique kinds its level opens).
	/// </summary>
	public void InitTabInfo(CharacterDataInfo chrinfo)
	{
		if (m_TabInfos == null || chrinfo == null)
			return;

		for (int i = 0; i < m_TabInfos.Length; i++)
		{
			TabType type = (TabType)i;
			int tabtype = type == TabType.CharacterAdmin ? (int)e_ItemType.ITEMTYPE_CHARACTER_ADMIN : (int)GetUniqueType(type);
			m_TabInfos[i].SetInfo(tabtype, chrinfo);
		}
	}

	public TabType GetUniqueTabType(e_ItemType type)
	{
		switch (type)
		{
			case e_ItemType.ITEMTYPE_UNIQUE_WEAPON: return TabType.UniqueWeapon;
			case e_ItemType.ITEMTYPE_UNIQUE_ARMOR: return TabType.UniqueArmor;
			case e_ItemType.ITEMTYPE_UNIQUE_WING: return TabType.UniqueWing;
			case e_ItemType.ITEMTYPE_UNIQUE_PROTECT: return TabType.UniqueProtect;
		}
		return TabType.CharacterAdmin;
	}

	static e_ItemType GetUniqueType(TabType type)
	{
		switch (type)
		{
			case TabType.UniqueWeapon: return e_ItemType.ITEMTYPE_UNIQUE_WEAPON;
			case TabType.UniqueArmor: return e_ItemType.ITEMTYPE_UNIQUE_ARMOR;
			case TabType.UniqueWing: return e_ItemType.ITEMTYPE_UNIQUE_WING;
			case TabType.UniqueProtect: return e_ItemType.ITEMTYPE_UNIQUE_PROTECT;
		}
		return e_ItemType.ITEMTYPE_NORMAL;
	}
}
