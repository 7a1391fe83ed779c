/*
 * Shows a pet's stars, level, name, area and type from a PetInfo and its table row, and passes
 * clicks on the object to a registered callback. SetUI(info) must run first, since the
 * parameterless SetUI and the click handler read the cached info and property.
 */
using UnityEngine;

public class PetLevelNameExp : MonoBehaviour
{
	public UILabel		m_LabelLavel;
	public UILabel		m_LabelName;
	public UISprite		m_SpriteStar;
	public UISprite		m_AreaSprite;
	public UISprite		m_TypeSprite;

	PetProperty m_PetProperty;
	PetInfo m_PetInfo;

	public delegate void OnClickCallBack(PetInfo info );
	OnClickCallBack m_ClickCall;

	string strLevel = string.Empty;
	void Awake()
	{
		strLevel = Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text;
	}

	public void SetUI( PetInfo info )
	{
		m_PetInfo = info;
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);

		SetUI();
	}

	public void SetUI()
	{
		// Any nonzero PetAwaken selects the awakened star style.
		PetManager.SetStarImage(m_SpriteStar, m_PetProperty.Star, m_PetProperty.PetAwaken == 0 ? false : true);
		m_LabelLavel.text = string.Format(strLevel, m_PetInfo.Level);
		// Enchant level 0 shows only the name; level 3 shows "Name +3".
		if(m_PetInfo.EnchantLevel == 0)
			m_LabelName.text =  string.Format("{0}", m_PetProperty.Name);
		else
			m_LabelName.text =  string.Format("{0} +{1}", m_PetProperty.Name, m_PetInfo.EnchantLevel);

		// Area and type sprites are optional and skipped when unassigned.
		if(m_AreaSprite != null)
			m_AreaSprite.spriteName	= PetLibraryTable.GetAreaIcon(m_PetProperty.PetAREA_TYPE);

		if(m_TypeSprite != null)
			m_TypeSprite.spriteName = PetTable.GetTypeSprite(m_PetProperty.ID);
	}

	public OnClickCallBack ClickCall
	{
		set
		{
			m_ClickCall = value;
		}
		get
		{
			return m_ClickCall;
		}
	}

	void OnObjClick()
	{
		// With no callback registered, the click is ignored.
		if(null == m_ClickCall)
			return;

		m_ClickCall(m_PetInfo);
	}
}
