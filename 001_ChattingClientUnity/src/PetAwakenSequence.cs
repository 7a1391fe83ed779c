/*
 * Awakening screen for one pet. Initialize looks up the pet's awakening entry, and SetUI shows up
 * to four materials plus the current pet and its awakened result with their stats and skills. The
 * result pet is a deep copy of the state's pet with only PetIndex changed to the result id, so its
 * stats are computed for the same pet at the new type. The Awaken button checks materials, costs
 * and gold through PetManager before sending. A successful result closes the screen and plays the
 * awakening animation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetAwakenSequence : GameSeqence
{
    PetAwakenState m_State;

    PetAwakenProperty m_Property;

    public PetIconItemBase m_MainPet;
    public PetIconItemBase m_ResultPet;

    public UIRepositionScript m_GoldUIReposition;
    public GameObject m_GoldIcon;
    public UILabel m_PriceGold;

    public UIInvenSkill m_BaseSkill;
    public UIInvenSkill m_AwakenSkill;

    public UIRepositionScript m_MatReposition;

    int m_NeedGold = 0;

    public UILabel m_CurrentPetHP;
    public UILabel m_CurrentPetAttack;
    public UILabel m_CurrentPetDefence;

    public UILabel m_AwakenPetHP;
    public UILabel m_AwakenPetAttack;
    public UILabel m_AwakenPetDefence;

    /// <summary>
    /// Four slots; SetUI hides any slot past the entry's material count or whose item is missing
    /// from the master table.
    /// </summary>
    public PetAwakenMaterial[] m_MaterialItem =  new PetAwakenMaterial[4];

    PetInfo m_ResultPetinfo = new PetInfo();

	/// <summary>
	/// Owned counts and required costs, appended in matching order for each material shown, for the
	/// awaken check.
	/// </summary>
	List<int> m_NeedMaterials = new List<int>();
	List<int> m_NeedPrices = new List<int>();

    void Start()
    {
        if (cPacketManager.Instance != null)
        {
            // 승급
            cPacket.AddEventPanel((uint)ePacketID.PKT_PetAwakenResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetAwaken, (uint)ePacketID.PKT_PetAwakenResult);
        }
    }

    void OnActivateWindow()
    {
        Initialize();
    }


    void Initialize()
    {
		m_State = MyGameState as PetAwakenState;
		
		// A pet with no awakening entry leaves the screen unfilled, and m_Property stays unset.
		if( NonePropertyTable<PetAwakenTable>.Instacne.AwakenList.ContainsKey(m_State.Pet.PetIndex) == false )
			return ;
		
		m_Property = NonePropertyTable<PetAwakenTable>.Instacne.AwakenList[m_State.Pet.PetIndex];
	

        m_NeedGold = m_Property.Price;

        SetUI();
    }


    void SetUI()
    {
        PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();

        for (int i = 0; i < 4; ++i)
        {
            if (m_Property.MaterialIndex.Length <= i)
            {
                m_MaterialItem[i].gameObject.SetActive(false);
                continue;
            }

			// Packet용인덱스 ID로 아이템 정보검색
			MasterItemsProperty materialProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty( m_Property.MaterialIndex[i] );
			if(materialProperty == null)
			{
				m_MaterialItem[i].gameObject.SetActive(false);
				continue;
			}

            // Matched by the master item's ID; a material not in the inventory gives null and
            // counts as zero owned.
            PetMaterialItemInfo info = user_info_packet.PetMaterialItemInven.Find(rx => rx.Index == materialProperty.ID);
            {
				m_NeedMaterials.Add(info == null ? 0 : info.Count);
				m_NeedPrices.Add(m_Property.MaterialCost[i]);
				m_MaterialItem[i].SetUI(info, materialProperty.Icon, m_Property.MaterialCost[i]);
            }
        }

        m_MatReposition.Reposition();

        m_MainPet.SetUI(m_State.Pet);

        // Copying before PetIndex changes keeps the original pet shown in m_MainPet as it is.
        GameUtil.DeepCopy(m_State.Pet, m_ResultPetinfo);
        m_ResultPetinfo.PetIndex = m_Property.ResultPetID;

        m_ResultPet.SetUI(m_ResultPetinfo);

        m_CurrentPetHP.text = string.Format("{0}", PetTable.GetHP(m_State.Pet));
        m_CurrentPetAttack.text = string.Format("{0}", PetTable.GetAttack(m_State.Pet));
        m_CurrentPetDefence.text = string.Format("{0}", PetTable.GetDefence(m_State.Pet));

        m_AwakenPetHP.text = string.Format("{0}", PetTable.GetHP(m_ResultPetinfo));
        m_AwakenPetAttack.text = string.Format("{0}", PetTable.GetAttack(m_ResultPetinfo));
        m_AwakenPetDefence.text = string.Format("{0}", PetTable.GetDefence(m_ResultPetinfo));

        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(m_Property.ResultPetID);
        // The base skill shows at the pet's current skill-1 level and the awakened skill at level
        // 1; both ids come from the result pet's character entry.
        m_BaseSkill.SetUI(GameUtil.GetSkillID(property.SkillID, 0, m_State.Pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1)), UIInvenSkill.SKILL_TYPE.PET);
        m_AwakenSkill.SetUI(GameUtil.GetSkillID(property.SkillID, 1, 1), UIInvenSkill.SKILL_TYPE.PET);

        m_GoldUIReposition.Reposition();
    }


    //------------ 스킬 정보 보이는 모달 ------------//
    void OnBtnPetSkillInfo()
    {
        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_PetSkillInfo);
        UIPopupPetSkillInfo skill_modal = modal.GetModalList<UIPopupPetSkillInfo>(ModalType.ModalType_PetSkillInfo);

        if (skill_modal == null) return;

        skill_modal.SetModalType(m_ResultPetinfo);
    }


    //------------승급 UI------------//
    void OnBtnAwaken()
    {
        // When PetManager reports missing material or gold, it stops here and no request is sent.
        if (PetManager.IsPossibleAwaken(m_NeedMaterials, m_NeedPrices, m_NeedGold) == false)
        {
            return;
        }

        cLinkManager.Instance.TryPetAwaken(m_MainPet.Info.PetUID);
    }


    //------------승급 UI------------//
    void OnBtnResultPetSelect(GameObject pet)
    {
        PetIconItemBase petbase = pet.GetComponent<PetIconItemBase>();
        if (petbase == null || petbase.Info == null) return;

        IngamePlay.Instance.GotoCharacterInfo(petbase.Info, null, true);
    }

    void OnClickSkillIcon(UIInvenSkill skill)
    {
        string tooltip = SkillTable.GetSkillToolTip(skill.property.ID);
        ToolTipManager.Instance.ShowTextToolTip(skill.gameObject, tooltip);
    }


    void OnPetAwakenResult()
    {
        PKT_PetAwakenResult recvPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetAwakenResult) as PKT_PetAwakenResult;
        if (recvPacket.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));
            return;
        }

        // Returns to the previous screen before the animation state starts.
        IngamePlay.Instance.GameReturnBack();
        IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.PETAWAKEN, null);
    }
}
