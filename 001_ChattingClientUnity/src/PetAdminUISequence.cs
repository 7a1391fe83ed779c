/*
 * Drives the pet equip screen. It reads the pet inventory and, for the current mode, the list of
 * equipped pet UIDs from cached packets, builds one PetEquipSlot per anchor child, and fills those
 * slots and the inventory scroll view in SetUI. Slot and icon clicks are routed by mode (quest,
 * PVP, pet PVP, Seizer, Seizer tower) to a send on cLinkManager, and the Seizer paths first show a
 * confirmation modal and check energy or gold. Result handlers registered in Start check the
 * result code, update m_EquipUid, reset PetManager's equip state to EQUIP and redraw through
 * SetUI. SetUI reads m_State and m_PetEquipSlotDic, which Initialize sets.
 */
using System.Collections.Generic;

using System;

using UnityEngine;

using net.fenreto.dreamc.proto;


public class PetAdminUISequence : GameSeqence
{
    /// <summary>
    /// Owning state; its Type picks the equip mode, which selects the slot anchor, the source of
    /// equipped UIDs and the send path.
    /// </summary>
    PetAdminUIState m_State;

    [HideInInspector]
    public PetIconScrollView m_PetIconScrollView;

    /// <summary>
    /// Inventory list from the user-info packet, sorted by Initialize with the highest PetUID first
    /// and handed to the scroll view on every SetUI.
    /// </summary>
    private List<PetInfo> m_Inven;

    public GameObject m_PetSlotItem;


    public Camera m_CharacterNameCamera;
    public Camera m_CharacterViewCamera;
    public Camera m_UIViewCamera;


    /// <summary>
    /// Equipped pet UIDs in slot order for the current mode, where a 0 entry is an empty slot.
    /// Result handlers write into it by the server's array index, so that index must already exist.
    /// In Seizer mode it stays null when there is no party list, and in PVP mode SetUI leaves it as
    /// it was.
    /// </summary>
    private List<long> m_EquipUid;

    public GameObject m_PetLibraryBtn;
    public GameObject m_PetLibraryNew;

    public GameObject m_PetObjRoot;

    public UILabel m_LabelInvenNopet;

    /// <summary>
    /// One anchor per EQUIPTYPE value, indexed by (int)m_State.Type; the children of each anchor
    /// give the slot positions.
    /// </summary>
    public GameObject[] m_SlotParent = new GameObject[6];


    public BuffIconInfo m_BuffIconInfo;
    /// <summary>
    /// Slot index for a pending Seizer send. It is stored before the modal opens so that the OK
    /// callback can read it, and it is -1 until a slot is chosen.
    /// </summary>
    private int m_SeizerSendIndex = -1;

    /// <summary>
    /// Level passed to SeizerManager.GetTowerEquipGold for the tower gold check; nothing in this
    /// class changes it from -1.
    /// </summary>
    private int m_SeizerOldLevel = -1;


    /// <summary>
    /// Opens the Seizer notice for slot equipindex. While a pet is being placed (EQUIP_READY), it
    /// shows the selected pet's star and name. Otherwise it shows the pet already in that party
    /// slot, found by ArrayIndex. OK goes on to the energy check, and Cancel reverts to EQUIP.
    /// </summary>
    void SeizerSendPopup(int equipindex)
    {
        m_SeizerSendIndex = equipindex;

        // 경고창
        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
        UIPopupSeizerNotice notice = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
        int pettypeid;

        if (PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP_READY)
        {
            pettypeid = PetManager.Instance.SelectPetInfo.PetIndex;
        }
        else
        {
            PKT_GetSeizerInfoResult seizer_info = cPacketManager.Instance.GetSeizerInfoResult();
            SeizerPartyPet seizer_pet = seizer_info.GetCurrentSelectPartyList.Find(x => x.ArrayIndex == equipindex);

            pettypeid = seizer_pet.PetIndex;
        }
        PetProperty char_pro = Table<PetTable, PetProperty>.GetProperty(pettypeid);


        notice.Init(char_pro.Star, char_pro.Name, PetManager.Instance.IsPetEquipState, true);

        modal.callbackOnOk = CheckChangeSeizerParty;
        modal.callbackOnCancel = SeizerCanel;
    }

	/// <summary>
	/// OK handler for the Seizer notice: the party change is sent only if current Seizer energy
	/// covers the cost. For example, a cost of 5 with 3 energy shows the need-energy message
	/// instead, and both of its buttons revert the screen through SeizerCanel.
	/// </summary>
	public void CheckChangeSeizerParty()
    {
		PKT_GetSeizerInfoResult seizer_info = cPacketManager.Instance.GetSeizerInfoResult();

		if(SeizerPartyNeedEnerty() > seizer_info.GetCurrentDataInfo.SeizerEnergy)
		{
			string msg = Table<InGameMessageTable,GameMessage>.GetProperty("SEIZER_CHANGE_PARTY_NEED_ENERGY").text;
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, msg, new Callback(SeizerCanel), new Callback(SeizerCanel), null);
		}
		else
		{
			SeizerSend();
		}
	}

	/// <summary>
	/// Energy cost of the change: the join cost while a pet is being placed (EQUIP_READY),
	/// otherwise the drop cost.
	/// </summary>
	int SeizerPartyNeedEnerty()
	{
		return PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP_READY
					? NonePropertyTable<SeizerSettingTable>.Instacne.Party_JoinEnergy : NonePropertyTable<SeizerSettingTable>.Instacne.Party_DropEnergy;
		
	}


	/// <summary>
	/// Sends a party-pet change for the stored slot, with the selected pet's UID when placing or 0
	/// when removing.
	/// </summary>
	void SeizerSend()
	{
		//파티정보 보내기
		SeizerSend(true, m_SeizerSendIndex,
		           PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP_READY
		           ? PetManager.Instance.SelectPetInfo.PetUID : 0);
	}
	
	/// <summary>
	/// Cancel path shared by the Seizer modals: it leaves selection mode and redraws the slots.
	/// </summary>
	void SeizerCanel()
	{
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
		SetUI(PetManager.Instance.IsPetEquipState);
	}
	
	/// <summary>
	/// Tower version of the notice. It opens only when a pet is selected for placing (EQUIP_READY);
	/// in any other state pettypeid stays -1 and nothing is shown. The notice shows the tower level
	/// and name, and OK leads to the gold check overload below.
	/// </summary>
	void SeizerTowerSendPopup(int equipindex)
	{
		m_SeizerSendIndex = equipindex;
		
		PKT_GetSeizerInfoResult seizer_info_result = cPacketManager.Instance.GetSeizerInfoResult();

		int pettypeid = -1;
		if(PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP_READY )
		{
			pettypeid = PetManager.Instance.SelectPetInfo.PetIndex;
		}
		
		if(pettypeid == -1)
			return;

		// 경고창
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
		UIPopupSeizerNotice notice = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);

        notice.Init(seizer_info_result.Level, seizer_info_result.CurrentTowerInfoProerty.Name, PetManager.Instance.IsPetEquipState, false);
		
		modal.callbackOnOk = SeizerTowerSendPopup;
		modal.callbackOnCancel = SeizerCanel;
	}

    /// <summary>
    /// OK handler for the tower notice. It compares the tower equip gold for m_SeizerOldLevel with
    /// the user's gold. When gold is short, it shows the need-gold message with SeizerCanel on both
    /// buttons; otherwise it sends as a tower pet (ispartypet false).
    /// </summary>
    private void SeizerTowerSendPopup()
    {
        PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();

        long need_gold = SeizerManager.Instance.GetTowerEquipGold(m_SeizerOldLevel);
        if (need_gold > user_info_packet.Gold)
        {
			string msg = string.Format( Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_CHANGE_PARTY_NEED_GOLD").text);
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, msg, new Callback(SeizerCanel), new Callback(SeizerCanel), null);
            return;
        }
        SeizerSend(false, m_SeizerSendIndex, 
		           PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP_READY
		           ? PetManager.Instance.SelectPetInfo.PetUID : 0);
    }

    /// <summary>
    /// Single send for both Seizer paths. ispartypet picks the target id: the selected character
    /// UID for a party, or the selected tower ID for a tower. PetManager.SeizerPetInfo supplies HP,
    /// attack and defence.
    /// </summary>
    private void SeizerSend(bool ispartypet, int equipindex, long Uid)
    {
        cLinkManager.Instance.SetSeizerPet(ispartypet, 
		                                   ispartypet ? cPacketManager.Instance.GetSeizerInfoResult().SelectCharacterUID : cPacketManager.Instance.GetSeizerInfoResult().SelectTowerID , 
		                                   Uid, 
		                                   equipindex, 
		                                   PetManager.Instance.SeizerPetInfo.HP, 
		                                   PetManager.Instance.SeizerPetInfo.ATTACK, 
		                                   PetManager.Instance.SeizerPetInfo.DEFENCE );
    }

    void Awake()
    {
        // Makes this object the target of the scroll view's messages, so icon clicks can reach the
        // handlers here.
        m_PetIconScrollView.m_MessageTargetObject = this.gameObject;
    }

    void Start()
    {
        // Each request id is paired with its result id, and this object is registered for each
        // result packet; nothing is registered when no packet manager exists.
        if (cPacketManager.Instance != null)
        {
            //펫 장착
            cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetEquip, (uint)ePacketID.PKT_PetEquipResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_SetPvpResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_SetPvp, (uint)ePacketID.PKT_SetPvpResult);

            //펫 PVP
            cPacket.AddEventPanel((uint)ePacketID.PKT_SetPetPvpResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_SetPetPvp, (uint)ePacketID.PKT_SetPetPvpResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_SetSeizerPetResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_SetSeizerPet, (uint)ePacketID.PKT_SetSeizerPetResult);

            // This request is paired with its result but, unlike the others, is not registered as
            // an event panel here.
            AddPacketAction((uint)ePacketID.PKT_PetInvenExtension, (uint)ePacketID.PKT_PetInvenExtensionResult);

            //펫 해제
            cPacket.AddEventPanel((uint)ePacketID.PKT_PetUnEquipResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetUnEquip, (uint)ePacketID.PKT_PetUnEquipResult);

			//장착중인펫 헤더
			cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipHeaderResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_PetEquipHeader, (uint)ePacketID.PKT_PetEquipHeaderResult);
        }
    }


    void OnActivateWindow()
    {
        Initialize();
    }


    void Initialize()
    {
        // Every later method that reads m_State.Type depends on this being set first.
        m_State = MyGameState as PetAdminUIState;

        PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();
        m_Inven = user_info_packet.PetInventory;

        // Sorts descending by PetUID; for example, UIDs 3, 9, 5 become 9, 5, 3.
        m_Inven.Sort((x, y) => {
            return y.PetUID.CompareTo(x.PetUID);
        });

        // 펫 슬롯 다이나믹리스트 , 이벤트 생성
        InitSlotCreate();

        //리스트 UI 셋팅
        SetUI(PetManager.ISEquipState.EQUIP);

		// Runs after SetUI; it hides the buff icon when no enchant event buff time remains.
		InitBuffIcon();
    }

	void InitBuffIcon()
	{
		PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();
		
		long remaintime = user_info_packet.GetEnchantEventBuffTime();
		if(remaintime <= 0)
		{
			m_BuffIconInfo.gameObject.SetActive(false);
			return ;
		}
		
		// The tooltip camera is cleared and this object is made the icon's message target before
		// the buff data is assigned.
		m_BuffIconInfo.ToolTipCamera = null;
		m_BuffIconInfo.m_TagetObject = this.gameObject;
		
		m_BuffIconInfo.Buffinfo = user_info_packet.GetEnchantEventBuff();
	}
	
    Dictionary<int, PetEquipSlot> m_PetEquipSlotDic = new Dictionary<int, PetEquipSlot>();



    /// <summary>
    /// Creates one slot widget for each child of the anchor that matches the current mode, keyed by
    /// that child's index. Slots from an earlier run are destroyed, with their pet models, and
    /// removed first.
    /// </summary>
    void InitSlotCreate()
    {
        foreach (PetEquipSlot oldslot in m_PetEquipSlotDic.Values)
        {
            if (oldslot == null) continue;
            oldslot.m_CardBG.ReleaseUI();
            UnityEngine.Object.Destroy(oldslot.gameObject);
        }
        m_PetEquipSlotDic.Clear();

        GameObject obj = null;
        obj = m_SlotParent[(int)m_State.Type];
        {
            for (int i = 0; i < obj.transform.childCount; i++)
            {

                GameObject create = NGUITools.AddChild(m_PetObjRoot, m_PetSlotItem);

                create.name = string.Format("{0}{1}", create.name, i);
                PetEquipSlot createitem = create.GetComponent<PetEquipSlot>();
                if (createitem == null) continue;

                createitem.MessageObject = this.gameObject;
                createitem.Init(m_CharacterNameCamera, m_CharacterViewCamera, m_UIViewCamera, obj.transform.GetChild(i));

                m_PetEquipSlotDic.Add(i, createitem);
            }
        }

    }
	/// <summary>
	/// Pets for m_EquipUid in the same order, rebuilt on each SetUI. An entry is null when its UID,
	/// including 0, matches no inventory pet.
	/// </summary>
	List<PetInfo> m_EquipPet = new List<PetInfo>();
    /// <summary>
    /// Redraws the screen for the given equip state. The mode picks the equipped-UID list and the
    /// battle mode. Each slot then gets the pet at its key, or null when the key is past the list,
    /// and the inventory view, empty label and library button follow.
    /// </summary>
    public void SetUI(PetManager.ISEquipState state)
    {
		m_EquipPet.Clear();
        PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetSeizerInfoResult seizer_info = cPacketManager.Instance.GetSeizerInfoResult();//신규시즈르

        // Stays None for PVP and Seizer modes, so slots in those modes get BattleMod_None.
        WorldManager.BattleMod setmod = WorldManager.BattleMod.BattleMod_None;
        switch (m_State.Type)
        {
            case PetAdminUIState.EQUIPTYPE.QUEST:
                {
                    m_EquipUid = user_info_packet.UserInfo2Game.QuestPetUID;
                    setmod = WorldManager.BattleMod.BattleMod_Quest;
                    break;
                }
            case PetAdminUIState.EQUIPTYPE.PVP:
                {
                    break;
                }
            case PetAdminUIState.EQUIPTYPE.PETPVP:
                {
                    m_EquipUid = user_info_packet.PetPvpPet;
                    setmod = WorldManager.BattleMod.BattleMod_PetBattle;
                    break;
                }
            case PetAdminUIState.EQUIPTYPE.Seizer:
                {
                    m_EquipUid = null;
                    if (seizer_info.GetCurrentSelectPartyList != null)
                    {
                        // Builds one entry per slot, with 0 where no party pet has that
                        // ArrayIndex. For example, 3 slots with pets at indices 0 and 2 give
                        // [uid0, 0, uid2].
                        m_EquipUid = new List<long>();

						for (int i = 0; i < m_PetEquipSlotDic.Count; ++i)
						{
							SeizerPartyPet pet = seizer_info.GetCurrentSelectPartyList.Find(rx => rx.ArrayIndex == i);
							if(pet == null)
							{
								m_EquipUid.Add(0);
							}
							else
							{
								m_EquipUid.Add(pet.PetUID);
							}
						}
                    }
                    break;
                }
        }

        if (m_EquipUid != null)
        {

            foreach (long pet in m_EquipUid)
            {
                PetInfo info = user_info_packet.PetInventory.Find(rx => rx.PetUID == pet);
                m_EquipPet.Add(info);
            }
        }

        
        foreach (KeyValuePair<int, PetEquipSlot> kpair in m_PetEquipSlotDic)
        {
            // Slots past the end of the list get null and keep their previous Mod.
            if (kpair.Key >= m_EquipPet.Count)
            {
                kpair.Value.SetEquip(state, null, kpair.Key);
            }
            else
            {
                kpair.Value.Mod = setmod;
                kpair.Value.SetEquip(state, m_EquipPet[kpair.Key], kpair.Key);
            }
        }

        m_PetIconScrollView.PetInven = m_Inven;
        m_PetIconScrollView.Initialize();

        if (m_PetIconScrollView.PetInven.Count == 0)
        {
            m_LabelInvenNopet.gameObject.SetActive(true);
        }
        else
        {
            m_LabelInvenNopet.gameObject.SetActive(false);
        }

        if (m_State.Type == PetAdminUIState.EQUIPTYPE.QUEST)
        {
            m_PetLibraryBtn.SetActive(true);

            // A stored PETBOOK_NEW of 1 shows the new badge on the library button; a missing key
            // counts as 0.
            int value = PlayerPrefs.GetInt("PETBOOK_NEW", 0);
            if (value == 1)
            {
                m_PetLibraryNew.gameObject.SetActive(true);
            }
            else
            {
                m_PetLibraryNew.gameObject.SetActive(false);
            }
        }
        else
        {
            m_PetLibraryBtn.SetActive(false);
        }
	}

	void PetUnEquip(PetAdminUIState.EQUIPTYPE type, long uid)
	{
		// The unequip position flag comes from the mode, QUEST or PET_PVP; any other mode sends 0.
		int petpvpint = 0;
		switch(type)
		{
		case PetAdminUIState.EQUIPTYPE.QUEST:
			petpvpint |= (int)Proto_PetUnequip.UnequipPos.QUEST;
			break;
		case PetAdminUIState.EQUIPTYPE.PETPVP:
			petpvpint |= (int)Proto_PetUnequip.UnequipPos.PET_PVP;
			break;
        }
        cLinkManager.Instance.SendUnPetEquip(false, new object[] { uid, petpvpint });
    }


    void OnPetUnEquipResult()
    {
		// On success it leaves selection mode and redraws; on failure it shows the server's
		// message and keeps the current state.
		PKT_PetUnEquipResult recvPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquipResult) as PKT_PetUnEquipResult;
		if(recvPacket.ResultCode != (int)cPacket.CoreResultCode.OK)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));
			return;
		}
		
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;

		SetUI(PetManager.ISEquipState.EQUIP);
	}

    void PetEquip(int EquipSlot, long uid)
	{
        cLinkManager.Instance.SendPetEquip(EquipSlot, uid);
	}

    void OnPetEquipResult()
    {
        // Quest equip result: stores the new UID at the server-given ArrayIndex, returns to EQUIP
        // and redraws. It then sends an equip-header request for the new pet at the quest
        // position.
        PKT_PetEquipResult recvPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipResult) as PKT_PetEquipResult;
        if (recvPacket.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));
            return;
        }

        long beforeUid = 0;
        if (m_EquipUid[recvPacket.ArrayIndex] != 0)
        {
            beforeUid = m_EquipUid[recvPacket.ArrayIndex];
        }
        m_EquipUid[recvPacket.ArrayIndex] = recvPacket.PetUid;
        
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
		
        SetUI(PetManager.ISEquipState.EQUIP);
		PetManager.SendEquipHeader(0, recvPacket.PetUid,  Proto_PetEquipHeader.HeaderPetPos.QUEST);
    }


    void OnPetEquipHeaderResult()
    {
        // A header result only triggers a redraw on success.
        PKT_PetEquipHeaderResult recvPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeaderResult) as PKT_PetEquipHeaderResult;
        if (recvPacket.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));
            return;
        }

        SetUI(PetManager.ISEquipState.EQUIP);
    }


    void PetPvpSend(int EquipSlot, long uid)
    {
        cLinkManager.Instance.SetPetPvp(EquipSlot, uid);
    }


    void OnSetPetPvpResult()
    {
        // Pet PVP result. If the pet already sits in another slot, that slot is set to 0 before
        // the pet is written at ArrayIndex, so the pet is not left in two slots. For example, [7,
        // 0, 9] with pet 9 set at index 1 becomes [7, 0, 0] and then [7, 9, 0].
        PKT_SetPetPvpResult recvPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetPetPvpResult) as PKT_SetPetPvpResult;
        if (recvPacket.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));
            return;
        }

        long beforeUid = 0;
        if (m_EquipUid[recvPacket.ArrayIndex] != 0)
        {
            beforeUid = m_EquipUid[recvPacket.ArrayIndex];
        }
        if (m_EquipUid.Exists(rx => rx == recvPacket.PetUID))
        {
            m_EquipUid[m_EquipUid.FindIndex(rx => rx == recvPacket.PetUID)] = 0;
        }
        m_EquipUid[recvPacket.ArrayIndex] = recvPacket.PetUID;

		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;

        SetUI(PetManager.ISEquipState.EQUIP);

		PetManager.SendEquipHeader(0, recvPacket.PetUID,  Proto_PetEquipHeader.HeaderPetPos.PET_PVP);
    }

    void ResetUI()
    {
        PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
        SetUI(PetManager.Instance.IsPetEquipState);
    }

    //------------ 장착창의 펫 ------------//

    void OnBtnEquip(int Index)
    {
		SoundManager.Instance.PlaySound(SOUND_FILE_ID.PET_ENTER);
        // Slot click: the selected pet is sent to slot Index by the path for the current mode.
        // Seizer and tower modes open a confirmation modal instead of sending at once.
        switch (m_State.Type)
        {
            case PetAdminUIState.EQUIPTYPE.QUEST:
                {
                    PetEquip(Index, PetManager.Instance.SelectPetInfo.PetUID);
                    break;
                }
            case PetAdminUIState.EQUIPTYPE.PVP:
                {
                    PvpPet(Index, PetManager.Instance.SelectPetInfo.PetUID);
                    break;
                }
            case PetAdminUIState.EQUIPTYPE.PETPVP:
                {
                    PetPvpSend(Index, PetManager.Instance.SelectPetInfo.PetUID);
                    break;
                }

            case PetAdminUIState.EQUIPTYPE.Seizer:
                {
                    SeizerSendPopup(Index);
                    break;
                }
            case PetAdminUIState.EQUIPTYPE.SeizerTower:
            case PetAdminUIState.EQUIPTYPE.SeizerTower_Pet:
                {
                    SeizerTowerSendPopup(Index);
                    break;
                }
        }
    }

    void OnBtnUnEquip( long UID )
    {
		SoundManager.Instance.PlaySound(SOUND_FILE_ID.PET_RETIRE);
        // The result arrives in OnPetUnEquipResult.
        PetUnEquip(m_State.Type, UID);
    }

    void OnBtnPetCast()
    {
        IngamePlay.Instance.GotoCastShop();
    }

    void OnBtnPetSelect(PetInfo info)
    {
        // Inventory icon click; a null pet or a UID of 0 is ignored.
        if (info == null || info.PetUID == 0) return;

        switch (m_State.Type)
        {
            case PetAdminUIState.EQUIPTYPE.PETPVP:
                {
                    // 슬롯에 장착되어 있는 펫이라면 패스.
                    if (!m_EquipUid.Contains(info.PetUID))
                    {
                        PetManager.Instance.SelectPetInfo = info;
                        PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP_READY;
                        SetUI(PetManager.Instance.IsPetEquipState);
                        return;
                    }
                    break;
                }
        }

        PetManager.Instance.SelectPetInfo = info;

        IngamePlay.Instance.GotoPetInfo(info);
    }

    void GotoPetLibrary()
    {
        IngamePlay.Instance.GotoPetLibrary();
    }
    void PvpPet(int EquipSlot, long uid)
    {
        cLinkManager.Instance.SetPvp(EquipSlot, uid);
    }

    /// <summary>
    /// Mouse position from the previous frame, used for the horizontal drag delta.
    /// </summary>
    Vector3 oldMousePt;
    /// <summary>
    /// Set true when a press hits a pickable model; while it is true, later presses are not
    /// raycast.
    /// </summary>
    bool modelpressed = false;

    Character m_cameraCharacter;

    void LateUpdate()
    {
        // Picks a Character on NPCPickLayer under a left click and spins it about the vertical
        // axis by horizontal mouse movement.
        Ray ray = MyCameraList[0].camera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && modelpressed == false && Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("NPCPickLayer")))
        {
            Character character = hit.collider.gameObject.GetComponent<Character>();
            if (character == null)
            {
                return;
            }
            m_cameraCharacter = character;
            oldMousePt = Input.mousePosition;
            modelpressed = true;
        }

        #region Model Rotate Function

        if (m_cameraCharacter != null && modelpressed == true)
        {
            float oldMousePt_x = oldMousePt.x - Input.mousePosition.x;

            if (Mathf.Abs(oldMousePt_x) > 0)
            {
                // The delta is old minus new, so dragging right gives negative spin. For example,
                // a 10 px move at 0.02 s per frame asks for 10*0.02*70 = 14 rad/s, which the max
                // angular velocity of 13 caps and the angular drag slows.
                m_cameraCharacter.rigidbody.angularVelocity = Vector3.up * oldMousePt_x * Time.deltaTime * 70.0f;
                m_cameraCharacter.rigidbody.maxAngularVelocity = 13;
                m_cameraCharacter.rigidbody.angularDrag = 4;
            }
        }
        #endregion

        // Updated every frame, so the delta is movement per frame, not distance from the press
        // point.
        oldMousePt = Input.mousePosition;
	}

	#region 펫 정렬
    static Comparison<PetInfo> apz = null;
	#endregion
}
