using UnityEngine;

/// <summary>
/// One character of the seizer party editor: its icon and seizer energy, or a buy mark when the
/// player does not own it. A click sends OnBtnClickCharItem(Index) to m_MessageTarget for an owned
/// character and OnBtnClickCharBuy(CharacterIndex) otherwise.
/// </summary>
public class PartyAdminCharItem : MonoBehaviour
{
	public UISprite m_CharacterIcon;
	public Gauge m_ActiveGauge;
	public GameObject m_SelectObject;
	public GameObject m_BuyObject;
	public GameObject m_MessageTarget;

	public int Index { get; set; }
	public int CharacterIndex { get; private set; }
	public CharacterDataInfo CharInfo { get; private set; }

	public void Clear()
	{
		CharacterIndex = 0;
		CharInfo = null;
		SetSelectCharacter(false);
	}

	/// <summary>
	/// The CharacterTable index this item stands for (101, 201, 301).
	/// </summary>
	public void SetCharacterIndex(int index)
	{
		CharacterIndex = index;
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(index);
		m_CharacterIcon.spriteName = property == null ? string.Empty : property.IconName;
		UpdateActiveGage();
	}

	public void SetCharacter(long uid)
	{
		CharInfo = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == uid);
		UpdateActiveGage();
	}

	/// <summary>
	/// True for the character last chosen on the seizer map.
	/// </summary>
	public bool IsSelectCharacter()
	{
		return CharInfo != null && CharInfo.CharacterUID == cPacketManager.Instance.GetSeizerInfoResult().OldSelectCharacterUID;
	}

	public void SetSelectCharacter(bool select)
	{
		if (m_SelectObject != null)
			m_SelectObject.SetActive(select);
	}

	public void UpdateActiveGage()
	{
		if (m_BuyObject != null)
			m_BuyObject.SetActive(CharInfo == null);
		m_ActiveGauge.gameObject.SetActive(CharInfo != null);
		if (CharInfo != null)
			m_ActiveGauge.SetValue(CharInfo.SeizerEnergy, NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax);
	}

	void OnClick()
	{
		if (m_MessageTarget == null)
			return;
		if (CharInfo != null)
			m_MessageTarget.SendMessage("OnBtnClickCharItem", Index, SendMessageOptions.DontRequireReceiver);
		else
			m_MessageTarget.SendMessage("OnBtnClickCharBuy", CharacterIndex, SendMessageOptions.DontRequireReceiver);
	}
}
