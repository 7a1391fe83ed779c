/*
 * Fills a popup that has three alternative layouts, held in the serializable groups below: tower
 * equip, party equip and party view. Each Init or InitPartyView first hides all three through
 * AllObjectEnable, then shows and fills only its own group. The party views take the character
 * chosen by OldSelectCharacterUID from the seizer info packet as the back sprite and light up that
 * character's party pets in their array slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPopupSeizeEquipPet : UIPOPUP_SEIZER_DEFAULT 
{
    /// <summary>
    /// Layout for placing a pet in a tower: pet and tower star grades, both names and a cost
    /// message.
    /// </summary>
    [System.Serializable]
    public class EQUIP_TOWER
    {
        public GameObject Object;
        
        public UISprite   m_PetGradeSprite;
        public UILabel    m_PetNameLabel;
        public UISprite   m_TowerGradeSprite;
        public UILabel    m_TowerNameLabel;

        public UILabel    m_Label;
    }

    /// <summary>
    /// Layout for a party equip message with one pet grade and one name.
    /// </summary>
    [System.Serializable]
    public class EQUIP_PARTY
    {
        public GameObject Object;
        
        public UISprite   m_PetGradeSprite;
        public UILabel    m_PetNameLabel;
        public UILabel    m_Label;
    }

    /// <summary>
    /// Party view layout: adds the character back sprite, the tower and resource icons and a row of
    /// party pet icons addressed by ArrayIndex.
    /// </summary>
    [System.Serializable]
    public class EQUIP_VIEW_PARTY : EQUIP_PARTY
    {
        public UISprite m_BackSprite;
        public UISprite m_TowerIconSprite;
        public UISprite m_ResourceIconSprite;

        public SeizerPartyPetIcon[] m_PartyPetIcon;
    }

    public EQUIP_TOWER      m_EquipTowerObject;
    public EQUIP_PARTY      m_EquipPartyObject;
    public EQUIP_VIEW_PARTY m_EquipViewPartyObject;

    /// <summary>
    /// The gold cost comes from petgrade, as on the notice popup's button; GetColorLabel is given
    /// both the cost and the user's gold.
    /// </summary>
    public void Init(int petgrade, string petname, int towergrade, string towername, PetManager.ISEquipState isequip)
    {
        AllObjectEnable(false);

        m_EquipTowerObject.Object.SetActive(true);

        // STAR_NAME pads to two digits, so grade 3 gives "Star_03".
        m_EquipTowerObject.m_PetGradeSprite.spriteName = string.Format(STAR_NAME, petgrade);
        m_EquipTowerObject.m_PetNameLabel.text = petname;

        m_EquipTowerObject.m_TowerGradeSprite.spriteName = string.Format(STAR_NAME, towergrade);
        m_EquipTowerObject.m_TowerNameLabel.text = towername;
     
        string msg;
        // Only EQUIP picks the equip text; any other state uses the unequip text.
        if (isequip == PetManager.ISEquipState.EQUIP)
            msg = "SEIZER_EQUIP_TOWER_PARTY_GOLD";
        else
            msg = "SEIZER_UNEQUIP_TOWER_PARTY_GOLD";

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        int equipgold = SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerEquipGold(petgrade);
        // The localized template takes one argument: the colored cost string built from the equip
        // gold and the user's gold.
        m_EquipTowerObject.m_Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty(msg).text, GameUtil.GetColorLabel<int>(equipgold, (int)userinfo.Gold));
	}

	/// <summary>
	/// Shows a plain party message; msg is used as given and is not looked up in the message table.
	/// </summary>
	public void Init(int grade, string name, string msg)
	{
		AllObjectEnable(false);

		m_EquipPartyObject.Object.SetActive(true);
		
		m_EquipPartyObject.m_PetGradeSprite.spriteName = string.Format(STAR_NAME, grade);
		m_EquipPartyObject.m_PetNameLabel.text = name;
		m_EquipPartyObject.m_Label.text = msg;
	}

    private void AllObjectEnable(bool enable)
    {
        // Each layout call starts by hiding all three groups, so only one stays visible.
        m_EquipTowerObject.Object.SetActive(enable);
        m_EquipPartyObject.Object.SetActive(enable);
        m_EquipViewPartyObject.Object.SetActive(enable);
    }

    public void InitPartyView(int grade, string name, string msg)
    {
        AllObjectEnable(false);

        m_EquipViewPartyObject.Object.SetActive(true);

        m_EquipViewPartyObject.m_PetNameLabel.text = name;
        m_EquipViewPartyObject.m_Label.text = msg;

        PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_GetUserInfoResult   userinfo = cPacketManager.Instance.GetUserInfoResult();

        // The character with OldSelectCharacterUID is looked up in the user's list, and its table
        // icon becomes the back sprite. This overload leaves the tower and resource icons
        // untouched.
        CharacterDataInfo info = userinfo.Characters.Find(x => x.CharacterUID == seizerinfo.OldSelectCharacterUID);
        int index = info.Index;

        m_EquipViewPartyObject.m_BackSprite.spriteName = Table<CharacterTable, CharacterProperty>.GetProperty(index).IconName;

        // Every pet icon is first reset with pet index 0, so a slot with no party pet shows the
        // empty state.
        for (int i = 0; i < m_EquipViewPartyObject.m_PartyPetIcon.Length; i++)
        {
            m_EquipViewPartyObject.m_PartyPetIcon[i].InitPet(0);
        }

        // A character with no party pet list keeps all icons in that reset state.
        if(seizerinfo.SeizerPartyPetList.ContainsKey(seizerinfo.OldSelectCharacterUID) == false)
            return;
            
        List<SeizerPartyPet> list = seizerinfo.SeizerPartyPetList[seizerinfo.OldSelectCharacterUID];
        foreach (var pet in list)
        {
            // ArrayIndex picks the icon slot, so it must lie within m_PartyPetIcon; the icon is
            // activated before InitPet fills it.
            m_EquipViewPartyObject.m_PartyPetIcon[pet.ArrayIndex].gameObject.SetActive(true);
            m_EquipViewPartyObject.m_PartyPetIcon[pet.ArrayIndex].InitPet(pet.PetIndex);
        }
    }
    
    /// <summary>
    /// The same party view, but for an owned tower: its ID yields the table entry used for the
    /// tower and resource icons.
    /// </summary>
    public void InitPartyView(SeizerTower sTower, string name, string msg)
    {
        AllObjectEnable(false);

        m_EquipViewPartyObject.Object.SetActive(true);

        m_EquipViewPartyObject.m_PetNameLabel.text = name;
        m_EquipViewPartyObject.m_Label.text = msg;

        SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(sTower.TowerID);
        // Uses the tower's current level for the background, where the property overload below
        // uses the table's DefaultLevel.
        m_EquipViewPartyObject.m_TowerIconSprite.spriteName = SingletonMonoBehaviour<SeizerManager>.Instance.GetBackSpriteName(property, sTower.Level);
        m_EquipViewPartyObject.m_ResourceIconSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);

        PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        CharacterDataInfo info = userinfo.Characters.Find(x => x.CharacterUID == seizerinfo.OldSelectCharacterUID);
        m_EquipViewPartyObject.m_BackSprite.spriteName = Table<CharacterTable, CharacterProperty>.GetProperty(info.Index).IconName;

        for (int i = 0; i < m_EquipViewPartyObject.m_PartyPetIcon.Length; i++)
        {
            m_EquipViewPartyObject.m_PartyPetIcon[i].InitPet(0);
        }

        if (seizerinfo.SeizerPartyPetList.ContainsKey(seizerinfo.OldSelectCharacterUID) == false)
            return;

        List<SeizerPartyPet> list = seizerinfo.SeizerPartyPetList[seizerinfo.OldSelectCharacterUID];
        foreach (var pet in list)
        {
            m_EquipViewPartyObject.m_PartyPetIcon[pet.ArrayIndex].gameObject.SetActive(true);
            m_EquipViewPartyObject.m_PartyPetIcon[pet.ArrayIndex].InitPet(pet.PetIndex);
        }
    }

    public void InitPartyView(SeizerTowerInfoProperty property, string name, string msg)
    {
        AllObjectEnable(false);

        m_EquipViewPartyObject.Object.SetActive(true);

        m_EquipViewPartyObject.m_PetNameLabel.text = name;
        m_EquipViewPartyObject.m_Label.text = msg;

        // No owned tower exists here, so the background uses DefaultLevel from the table entry.
        m_EquipViewPartyObject.m_TowerIconSprite.spriteName = SingletonMonoBehaviour<SeizerManager>.Instance.GetBackSpriteName(property, property.DefaultLevel);
        m_EquipViewPartyObject.m_ResourceIconSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);

        PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_GetUserInfoResult   userinfo = cPacketManager.Instance.GetUserInfoResult();

        CharacterDataInfo info = userinfo.Characters.Find(x => x.CharacterUID == seizerinfo.OldSelectCharacterUID);
        m_EquipViewPartyObject.m_BackSprite.spriteName = Table<CharacterTable, CharacterProperty>.GetProperty(info.Index).IconName;

        for (int i = 0; i < m_EquipViewPartyObject.m_PartyPetIcon.Length; i++)
        {
            m_EquipViewPartyObject.m_PartyPetIcon[i].InitPet(0);
        }

        if (seizerinfo.SeizerPartyPetList.ContainsKey(seizerinfo.OldSelectCharacterUID) == false)
            return;

        List<SeizerPartyPet> list = seizerinfo.SeizerPartyPetList[seizerinfo.OldSelectCharacterUID];
        foreach (var pet in list)
        {
            m_EquipViewPartyObject.m_PartyPetIcon[pet.ArrayIndex].gameObject.SetActive(true);
            m_EquipViewPartyObject.m_PartyPetIcon[pet.ArrayIndex].InitPet(pet.PetIndex);
        }
    }
}
