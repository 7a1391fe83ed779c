/*
 * Drives the pet combine window, where the main pet comes from PetCombineState and the player
 * picks a material pet from a filtered inventory. Initialize reads the state, builds the candidate
 * list, creates the card slots, shows the expected result, and then refreshes the inventory and
 * price. Selecting or clearing a material only changes m_MatPetinfo and calls SetInven again,
 * which redraws the material slot and price from that field. Combining goes through a confirm
 * dialog to the server request. The combine result either reports an error or returns to the pet
 * admin state and plays the combine animation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetCombineSequence : GameSeqence
{
    private const int m_ResultRandomMax = 4;
	
    public PetIconScrollView    m_PetIconScrollView;

	List<PetInfo> m_Inven = null;

	enum PetSlot
	{
		Main		= 0,
		Material	= 1
	}

	PetCombineState m_State;
	
    public PetEquipSlot m_MainPet = null;
	public PetEquipSlot	m_MatPet = null;
	
	public GameObject m_PetModelParent;
    public GameObject m_PetSlotItem;
	
	public Camera m_CharacterNameCamera;
	public Camera m_CharacterViewCamera;
	
    Dictionary<int, PetEquipSlot> m_PetSlotEquip = new Dictionary<int, PetEquipSlot>();
	
	PetInfo	m_MatPetinfo;

	// Result
	public UIRepositionScript	m_GoldUIReposition;
	public UILabel				m_PriceGold;
	public UILabel				m_CombineProb;
	public GameObject			m_Stat;

	int							m_NeedGold = 0;

	public PetIconItemBase		m_ResultPet;
	public UILabel				m_ResultPetAttack;
	public UILabel				m_ResultPetDefence;
	public UILabel				m_ResultPetHP;	
	public UIRepositionScript	m_ResultPetUIPosition;
	
	PetProperty					m_MainPetProperty;
	PetProperty					m_MatPetProperty;
	
	public UILabel				m_LabelInvenNopet;

	void Start()
	{
		// Registration is skipped when no packet manager exists. Otherwise this object is
		// registered for the combine and unequip result IDs, and each request ID is paired with
		// its result ID.
		if ( cPacketManager.Instance != null )
		{
			cPacket.AddEventPanel( (uint)ePacketID.PKT_PetCombineResult, this.gameObject );
			AddPacketAction( (uint)ePacketID.PKT_PetCombine, (uint)ePacketID.PKT_PetCombineResult );

			cPacket.AddEventPanel( (uint)ePacketID.PKT_PetUnEquipResult, this.gameObject );
			AddPacketAction( (uint)ePacketID.PKT_PetUnEquip, (uint)ePacketID.PKT_PetUnEquipResult );

			AddPacketAction( (UInt32)ePacketID.PKT_PetUnEquip, (UInt32)ePacketID.PKT_PetUnEquipResult );			
		}
	}
			
	void OnActivateWindow()
	{	
		Initialize();
	}
		
	/// <summary>
	/// m_State must already hold a pet before this runs, because the property lookup, price and
	/// inventory filter all read m_State.Pet.
	/// </summary>
	void Initialize()
	{
		PKT_GetUserInfoResult usrInfo = cPacketManager.Instance.GetUserInfoResult();
		m_State = MyGameState as PetCombineState;		

		m_PetIconScrollView.m_MessageTargetObject = this.gameObject;
        m_PetIconScrollView.Condition = new PetManager.PetCondition(SetPossibleMaterial);

		m_MainPetProperty = Table<PetTable, PetProperty>.GetProperty( m_State.Pet.PetIndex );
		m_NeedGold = PetCombinedPriceTable.GetPrice(m_MainPetProperty.Star);
		
        // Candidates exclude the main pet itself and keep only pets at both the maximum level and
        // the maximum enchant with the same star count as the main pet. Because the list is built
        // again on each activation, it follows the current inventory.
        m_Inven = usrInfo.PetInventory.FindAll( rx => rx != m_State.Pet && rx.Level == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL
										&& rx.EnchantLevel == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT
										&& m_MainPetProperty.Star == Table<PetTable, PetProperty>.GetProperty( rx.PetIndex ).Star);

		m_PetIconScrollView.PetInven = m_Inven;

		InitSlot();
		SetResultPet();
		SetInven();		
	}

	void InitSlot()
	{
		// Creates one card slot per child of m_PetModelParent, keyed by child index. Indices
		// already in the dictionary are skipped, so reopening the window reuses slots instead of
		// adding more.
		for (int i = 0; i < m_PetModelParent.transform.childCount; ++i)
		{
			if (m_PetSlotEquip.ContainsKey(i))
				continue;

            GameObject go = NGUITools.AddChild(gameObject, m_PetSlotItem);
			go.name = go.name + i.ToString();
			
            PetEquipSlot petslot = go.GetComponent<PetEquipSlot>();
			if (petslot == null)
				continue;
					
			petslot.Init(m_CharacterNameCamera, m_CharacterViewCamera, MyCameraList[0], m_PetModelParent.transform.GetChild(i));
            m_PetSlotEquip.Add(i, petslot);			
		}

		// Slots 0 and 1 are indexed directly. This needs at least two model children, each with a
		// PetEquipSlot component, or the dictionary lookup throws. The main pet's unequip button
		// is hidden so it cannot be removed.
		m_PetSlotEquip[(int)PetSlot.Main].EquipPet(m_State.Pet);
		m_PetSlotEquip[(int)PetSlot.Main].m_UnEquipBtn.SetActive(false);
	}
	
	/// <summary>
	/// Only the fixed combine shows the result pet's attack, defence and HP; the random combine
	/// hides the stats panel.
	/// </summary>
	void SetResultPet()
	{
		switch(m_State.Type)
		{
		case PetCombineState.Combine_Type.FixedCombine:
			{
				PetFiexdCombinedProperty prop = PetFiexdCombinedTable.GetCombinedProperty(m_State.Pet.PetIndex);
				PetProperty resultPetProp = Table<PetTable, PetProperty>.GetProperty(prop.ResultPetIndex);
				
				PetInfo resultPetInfo = new PetInfo();
				resultPetInfo.Level = 1;
				resultPetInfo.PetIndex = prop.ResultPetIndex;
				m_ResultPet.SetUI(resultPetInfo);
				m_ResultPetAttack.text = string.Format("{0}", resultPetProp.Attack);
				m_ResultPetDefence.text = string.Format("{0}", resultPetProp.Defence);
				m_ResultPetHP.text = string.Format("{0}", resultPetProp.Hp);
				m_ResultPet.m_SpriteStar.gameObject.SetActive(true);
			}
			break;
		case PetCombineState.Combine_Type.RandomCombine:
            // The suffix is 1 to 3, since the int Random.Range excludes 4.
            m_ResultPet.DefaultSprite = string.Format("Soldier_0{0:D2}", UnityEngine.Random.Range(1, m_ResultRandomMax));
			PetManager.SetStarImage( m_ResultPet.m_SpriteStar, m_MainPetProperty.Star + 1, false);	
			
			m_Stat.SetActive(false);	// 스탯을 보여주지 않는다.
			m_ResultPet.SetUI(null);
			break;
		}
		
		m_ResultPetUIPosition.Reposition();
	}
	
	/// <summary>
	/// Redraws the inventory and the material slot from m_MatPetinfo. Every selection and unequip
	/// path ends here.
	/// </summary>
	void SetInven()
	{
		PKT_GetUserInfoResult usrInfo = cPacketManager.Instance.GetUserInfoResult();	
		
		m_PetIconScrollView.Initialize();
        if (m_PetIconScrollView.PetInven.Count == 0)
            m_LabelInvenNopet.gameObject.SetActive(true);
        else
            m_LabelInvenNopet.gameObject.SetActive(false);
		
		// With a material chosen, the price is coloured against the player's current gold and the
		// material card is built without an unequip button. Otherwise the price shows 0 and the
		// slot returns to its ready state.
		if (m_State.Pet != null && m_MatPetinfo != null)
		{
			m_MatPetProperty = Table<PetTable, PetProperty>.GetProperty( m_MatPetinfo.PetIndex);
			
			m_PriceGold.text = GameUtil.GetColorLabel(m_NeedGold, (int)usrInfo.Gold,true,false);
			
			m_PetSlotEquip[(int)PetSlot.Material].EquipPet(m_MatPetinfo);
			m_PetSlotEquip[(int)PetSlot.Material].m_UnEquipBtn.SetActive(false);
		}
		else
		{
			m_PriceGold.text = string.Format("{0}",0);
			m_PetSlotEquip[(int)PetSlot.Material].UnEquip();
			m_PetSlotEquip[(int)PetSlot.Material].EquipReady();
		}
		
		m_GoldUIReposition.Reposition();
	}
	
	/// <summary>
	/// Passed to the scroll view as its condition. It is the negation of the material check called
	/// with its last flag false, while OnBtnPetSelect calls the same check with true.
	/// </summary>
	bool SetPossibleMaterial(PetInfo pet)
	{
		return !PetManager.IsCombinePossibleMaterialPet( m_State.Pet, pet, false );
	}

	//===============================================================================
	// 
	//   Command
	//
	//===============================================================================
	void OnBtnMatUnEquip()
	{
		m_MatPetinfo = null;
		SetInven();	
	}
	
	void OnBtnPetSelect(PetInfo info)
	{
		// A null pet or a pet UID of 0 is ignored.
		if (info == null || info.PetUID == 0)
			return;
		
		// Picking the material that is already selected does nothing, which avoids rebuilding its
		// model.
		if (m_MatPetinfo != null && m_MatPetinfo.PetUID == info.PetUID)
			return;
		
		if (!PetManager.IsCombinePossibleMaterialPet( m_State.Pet, info, true ))
			return;
		
		m_MatPetinfo = info;
		
		SetInven();
	}
	
	void OnBtnResultPetSelect(GameObject pet)
	{
		PetIconItemBase icon = pet.GetComponent<PetIconItemBase>();
		if (icon == null || icon.Info == null)
			return;

		IngamePlay.Instance.GotoCharacterInfo(icon.Info, null, true);
	}
	
	void OnBtnPetCast()
	{
		IngamePlay.Instance.GotoShop(SHOPTAB_TYPE.CAST);
	}
	
	void OnBtnCombine()
	{
		// 펫합성
		if (!PetManager.IsMaterialPet(m_MatPetinfo, m_NeedGold))
			return;
		
		string msg = string.Empty;
		
		if ( m_State.Type == PetCombineState.Combine_Type.FixedCombine )
			msg = Table<InGameMessageTable,GameMessage>.GetProperty( "PET_FIXED_COMBINE_EXPLANTION" ).text;
		else if ( m_State.Type == PetCombineState.Combine_Type.RandomCombine )
			msg = Table<InGameMessageTable,GameMessage>.GetProperty( "PET_RANDOM_COMBINE_EXPLANTION" ).text;
		
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, msg, new Callback(SendCombine), null, null);
        
	}
	
	void SendCombine()
	{
		// The last argument is true only for a fixed combine, so a random combine sends false.
		cLinkManager.Instance.TryPetCombine( m_State.Pet.PetUID, m_MatPetinfo.PetUID, m_State.Type == PetCombineState.Combine_Type.FixedCombine ? true : false );
	}
	
	void OnPetUnEquipResult()
	{
		PKT_PetUnEquipResult result = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetUnEquipResult ) as PKT_PetUnEquipResult;
		
		if ( result.ResultCode != 0 )
		{	
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg( result ) );
			return;
		}
		
		// The pet is looked up in the candidate list. If it is not there, petInfo is null and
		// OnBtnPetSelect returns early, but SetInven still refreshes the window.
		PetInfo petInfo = m_Inven.Find( rx => rx.PetUID == result.PayLoad.petUid );
		
		OnBtnPetSelect( petInfo );
		
		SetInven();
		
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
	}
	
	void OnPetCombineResult()
	{
		PKT_PetCombineResult result = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetCombineResult ) as PKT_PetCombineResult;
		
		if ( result.ResultCode != 0 )
		{
			WindowManager.Instance.MessageBox( PacketResultMessageTable.Msg( result ) );
			return;
		}
		
		// On success the window goes back to the pet admin state before the combine animation is
		// started.
		IngamePlay.Instance.OnReturnBack( StateType.Game_PetAdminUIState );
		IngamePlay.Instance.GotoUIAnimation( UIAnimationState.Type.PETCOMBINE, null );
	}
	
	void OnBtnUnEquip(long petUID)
	{
		// Does nothing when the material slot has not been created yet. Otherwise the material is
		// cleared whatever UID is passed.
		if (!m_PetSlotEquip.ContainsKey((int)PetSlot.Material))
			return ;
		
		m_MatPetinfo = null;
		
		SetInven();
	}
}
