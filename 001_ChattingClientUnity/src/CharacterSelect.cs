using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The selection scene's root: the stored characters, the slot on show, the preview models
/// (m_chrSelector) and the name fields of the selection and creation screens.
/// </summary>
public class CharacterSelect : MonoBehaviour
{
	public static CharacterSelect Instance { get; private set; }

	public CharacterSelector m_chrSelector;
	public UILabel m_CharName;
	public UIInput m_CreateName;

	List<CharacterProperty> m_chrList = new List<CharacterProperty>();
	UICharSlot m_displayChr;

	public List<CharacterProperty> ChrList
	{
		get { return m_chrList; }
	}

	// The slot on show: the one before is unhighlighted and its model hidden.
	public UICharSlot DisplayChr
	{
		get { return m_displayChr; }
		set
		{
			if (m_displayChr == value)
				return;
			if (m_displayChr != null)
			{
				m_displayChr.OnSelection(false);
				GameUtil.EnableRender(m_displayChr.Model, false);
			}
			m_displayChr = value;
			if (m_displayChr == null)
				return;
			m_displayChr.OnSelection(true);
			if (m_CharName != null && m_displayChr.ProPerty != null)
				m_CharName.text = m_displayChr.ProPerty.Name;
		}
	}

	void Awake()
	{
		Instance = this;
		if (m_chrSelector == null)
			m_chrSelector = GetComponent<CharacterSelector>();
		if (m_chrSelector == null)
			m_chrSelector = gameObject.AddComponent<CharacterSelector>();
	}

	void OnDestroy()
	{
		if (Instance == this)
			Instance = null;
	}
}
