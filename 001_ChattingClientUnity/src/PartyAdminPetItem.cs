using UnityEngine;

/// <summary>
/// One slot of a party formation (or a helper pet box): shows a pet, the party's character or
/// nothing. A click sends OnBtnClickPetItem with the slot's Index to m_MessageTarget.
/// </summary>
public class PartyAdminPetItem : MonoBehaviour
{
	public PetIconItemBase m_PetIcon;
	public UISprite m_CharacterIcon;
	public GameObject m_SelectAbleObject;
	public GameObject m_SelectObject;
	public GameObject m_MessageTarget;

	public int Index { get; set; }

	/// <summary>
	/// null empties the slot.
	/// </summary>
	public void SetPet(PetInfo info)
	{
		if (m_CharacterIcon != null)
			m_CharacterIcon.gameObject.SetActive(false);
		m_PetIcon.gameObject.SetActive(true);
		m_PetIcon.SetUI(info);
	}

	public void SetCharacter(CharacterDataInfo info)
	{
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(info.Index);
		m_PetIcon.gameObject.SetActive(false);
		m_CharacterIcon.gameObject.SetActive(true);
		m_CharacterIcon.spriteName = property == null ? string.Empty : property.IconName;
	}

	public void SetSelectAble(bool able)
	{
		if (m_SelectAbleObject != null)
			m_SelectAbleObject.SetActive(able);
	}

	public void SetSelect(bool select)
	{
		if (m_SelectObject != null)
			m_SelectObject.SetActive(select);
	}

	void OnClick()
	{
		if (m_MessageTarget != null)
			m_MessageTarget.SendMessage("OnBtnClickPetItem", Index, SendMessageOptions.DontRequireReceiver);
	}
}
