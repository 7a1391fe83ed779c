/*
 * Keeps one party slot's data and display: SetPartySlot stores the character ID, user UID, level,
 * Fp and the buddy and random-merc flags, and writes the name, level and sprite names into its
 * label and sprite widgets.
 */
using UnityEngine;

public class PartySlot : MonoBehaviour {
	public int m_nCharacterID;
	public UILabel m_LabelLevel;
	public UILabel m_LabelName;
	public UISprite m_Sprite;
	public UISprite m_sprClassIcon;
	public int m_nLevel;
	public uint m_UserUID;
	public uint m_Fp;
	
	public bool	m_isBothBuddy;
	public bool m_isRandMerc;

	public void SetPartySlot(int nCharacterA, string strNameA, int nLevelA, string strUISpriteA, string strClassIconA, uint UserUID, uint Fp, bool isBothBuddy, bool isRandMerc)
	{
		m_UserUID = UserUID;
		m_nCharacterID = nCharacterA;
		m_LabelName.text = strNameA;
		m_nLevel = nLevelA;
		// Level 7, for example, shows as "Lv 7".
		m_LabelLevel.text = "Lv " + m_nLevel.ToString();
		m_Sprite.spriteName = strUISpriteA;
		m_sprClassIcon.spriteName = strClassIconA;
		m_Fp = Fp;
		m_isBothBuddy = isBothBuddy;
		m_isRandMerc = isRandMerc;
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
