/*
 * Drives a screen that assigns pets to a seizer-tower party for one of three characters across
 * four formations of five slots. On activation it lists the pets that are in no party and lays out
 * the character icons. It then rebuilds m_FormationInfo from the server's party list, placing each
 * entry through the slot orders saved in PlayerPrefs. Clicks move through m_Mode: an inventory pet
 * followed by a slot sends an equip request, while a slot followed by another slot swaps them
 * locally with an animation, and m_IsMoving blocks input while any animation runs. Server results
 * for equip, unequip and header changes update the cached packet data, m_FormationInfo and the
 * widgets.
 */
using System.Collections.Generic;
using UnityEngine;
using net.fenreto.dreamc.proto;
using System;

public class SeizerTowerPartyAdminSeqence : GameSeqence
{
	/// <summary>
	/// Records what the previous click selected (nothing, an inventory pet, or a formation slot),
	/// so the next click knows whether to equip, swap or cancel.
	/// </summary>
	public enum SELECTMODE
	{
		None = 0,
		PetInven = 1,
		Formation = 2,
	}

	/// <summary>
	/// Each sort button toggles between its own up and down variants; from any other value it
	/// starts with the down variant.
	/// </summary>
	[SerializeField]
	private PetManager.SORTTYPE m_SortType;

	public PetIconScrollView m_PetIconScrollView;

	public PartyAdminCharItem[] m_PartyAdminCharItem;

	public PartyAdminFormation[] m_PartyAdminFormation;

	public UIToggle[] m_FormationToggle;

	public UILabel m_LabelInvenNopet;

	[SerializeField]
	private SELECTMODE m_Mode;

	/// <summary>
	/// True while a slot-swap or character-icon animation runs; OnBtnClickPetItem and
	/// OnBtnClickCharItem ignore clicks until the animation callback clears it.
	/// </summary>
	private bool m_IsMoving;

	/// <summary>
	/// The user's pets that are in no seizer party; this is the list the scroll view shows.
	/// </summary>
	private List<PetInfo> m_Inven;

	/// <summary>
	/// Zero-based character number derived as Index / 100 - 1, so Index 101 gives 0 and 301 gives
	/// 2; it is the first index into m_FormationInfo and m_PartyAdminCharItem.
	/// </summary>
	private int m_SelectCharacter;

	/// <summary>
	/// Active formation, 0 to 3; also indexes m_PartyAdminFormation and m_FormationToggle.
	/// </summary>
	private int m_SelectFormation;

	/// <summary>
	/// Slot (0-4) chosen as the swap source or the equip target; -1 means none.
	/// </summary>
	private int m_SelectPetSlotIndex;

	/// <summary>
	/// Target slot of a swap, read by SwapPetSlotEnd; -1 means none.
	/// </summary>
	private int m_SelectPetSlotIndexEnd;

	/// <summary>
	/// Indexed [character 0-2][formation 0-3][slot 0-4]; each value is a character UID, a pet UID,
	/// or 0 for an empty slot.
	/// </summary>
	private List<List<Dictionary<int, long>>> m_FormationInfo = new List<List<Dictionary<int, long>>>();

	public UISprite m_DownArrow;

	public UISprite m_PetSlotSprite;

	public PartyAdminPetItem m_GuildPet;

	public HeaderPetEffectUI m_HeaderPetEffectUI;

	public SeizerTowerPartyAdminSeqence()
	{
	}

	private void Awake()
	{
		m_PetIconScrollView.m_MessageTargetObject = base.gameObject;
		// Builds the full 3 x 4 x 5 table up front because every later access indexes it directly,
		// and a missing list or key would throw.
		for (int i = 0; i < 3; i++)
		{
			List<Dictionary<int, long>> list = new List<Dictionary<int, long>>();
			for (int j = 0; j < 4; j++)
			{
				Dictionary<int, long> dictionary = new Dictionary<int, long>();
				for (int k = 0; k < 5; k++)
				{
					dictionary.Add(k, 0L);
				}
				list.Add(dictionary);
			}
			m_FormationInfo.Add(list);
		}
		// Without a packet manager nothing is registered, and this screen then receives none of
		// the result packets below.
		if (cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipResult, base.gameObject);
			AddPacketAction((uint)ePacketID.PKT_PetEquip, (uint)ePacketID.PKT_PetEquipResult);
			cPacket.AddEventPanel((uint)ePacketID.PKT_SetSeizerPetResult, base.gameObject);
			AddPacketAction((uint)ePacketID.PKT_SetSeizerPet, (uint)ePacketID.PKT_SetSeizerPetResult);
			AddPacketAction((uint)ePacketID.PKT_PetInvenExtension, (uint)ePacketID.PKT_PetInvenExtensionResult);
			cPacket.AddEventPanel((uint)ePacketID.PKT_PetUnEquipResult, base.gameObject);
			AddPacketAction((uint)ePacketID.PKT_PetUnEquip, (uint)ePacketID.PKT_PetUnEquipResult);
			cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipHeaderResult, base.gameObject);
			AddPacketAction((uint)ePacketID.PKT_PetEquipHeader, (uint)ePacketID.PKT_PetEquipHeaderResult);
		}
	}

	/// <summary>
	/// Saves the current character's four slot orders so the next activation can restore them.
	/// </summary>
	private void OnDeactivateWindow()
	{
		SavePlayerPrefsCurFormation();
	}

	/// <summary>
	/// Order matters: InitCharacter sets m_SelectCharacter before LoadPlayerPrefsCurFormation reads
	/// that character's keys, and the table must be loaded before SetFormation pushes it to the
	/// widget.
	/// </summary>
	private void OnActivateWindow()
	{
		InitPetInven();
		InitCharacter();
		InitFormation();
		LoadPlayerPrefsCurFormation();
		SetFormation();
		// When another screen started a seizer pet swap, the window opens in Formation mode with
		// that pet's slot selected; the flag is then reset so this happens once.
		if (PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP_SEIZERSWAP)
		{
			for (int i = 0; i < 5; i++)
			{
				// If the pet is in no slot of the active formation, m_SelectPetSlotIndex keeps its
				// previous value.
				if (m_FormationInfo[m_SelectCharacter][m_SelectFormation][i] == PetManager.Instance.SelectPetInfo.PetUID)
				{
					m_SelectPetSlotIndex = i;
				}
			}
			m_Mode = SELECTMODE.Formation;
			CheckSetFormationSlot2(true);
			PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.NONE;
		}
		m_GuildPet.SetPet(null);
		SetHeaderPetEffect();
	}

	/// <summary>
	/// Writes one comma-separated string per formation under a key such as Seizer_Formation_1_2
	/// (character 1, formation 2). The string holds the widget's orders for slots 0-4, then a sixth
	/// entry taken from the first slot whose UID is a character, or from slot 0 when none is.
	/// </summary>
	private void SavePlayerPrefsCurFormation()
	{
		PlayerPrefs.SetInt("Seizer_Select_Formation", m_SelectFormation);
		for (int i = 0; i < 4; i++)
		{
			string key = string.Format("{0}_{1}_{2}", "Seizer_Formation", m_SelectCharacter, i);
			int characterSlot = 0;
			for (int j = 0; j < 5; j++)
			{
				if (IsCharacter(m_FormationInfo[m_SelectCharacter][i][j]))
				{
					characterSlot = j;
					break;
				}
			}
			string[] orders = string.Format("{0},{1},{2},{3},{4},{5}", new object[6]
			{
				m_PartyAdminFormation[i].GetOder(0),
				m_PartyAdminFormation[i].GetOder(1),
				m_PartyAdminFormation[i].GetOder(2),
				m_PartyAdminFormation[i].GetOder(3),
				m_PartyAdminFormation[i].GetOder(4),
				m_PartyAdminFormation[i].GetOder(characterSlot)
			}).Split(',');
			PlayerPrefs.SetString(key, string.Join(",", orders));
		}
	}

	/// <summary>
	/// Rebuilds the current character's m_FormationInfo rows from server party data, placed through
	/// each formation's slot order, then gives the orders to each formation widget.
	/// </summary>
	private void LoadPlayerPrefsCurFormation()
	{
		// GetInt returns 0 for a key that was never written, so formation 0 is the default.
		m_SelectFormation = PlayerPrefs.GetInt("Seizer_Select_Formation");
		SetFormationToggleValue();
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		PKT_GetSeizerInfoResult seizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		for (int i = 0; i < 4; i++)
		{
			string key = string.Format("{0}_{1}_{2}", "Seizer_Formation", m_SelectCharacter, i);
			string saved = PlayerPrefs.GetString(key);
			string[] orders = saved.Split(',');
			// A saved string has six entries, so five or fewer (a missing key splits into one
			// empty entry) means nothing usable was saved, and a fixed default order for that
			// formation is used.
			if (orders.Length <= 5)
			{
				Array.Clear(orders, 0, orders.Length);
				if (i == 0)
				{
					orders = string.Format("4,1,2,3,0,0").Split(',');
				}
				else if (i == 1)
				{
					orders = string.Format("1,0,2,3,4,0").Split(',');
				}
				else if (i == 2)
				{
					orders = string.Format("0,1,2,3,4,0").Split(',');
				}
				else if (i == 3)
				{
					orders = string.Format("3,1,2,0,4,0").Split(',');
				}
			}
			// Logical entry 0 is the character itself; entries 1-4 are the pets by party array
			// index.
			long[] uids = new long[5];
			// Character Index is (m_SelectCharacter + 1) * 100 + 1, for example 201 for character
			// 1; the code below requires that the user owns this character.
			CharacterDataInfo characterDataInfo = userInfoResult.Characters.Find((CharacterDataInfo x) => x.Index == (m_SelectCharacter + 1) * 100 + 1);
			uids[0] = characterDataInfo.CharacterUID;
			if (seizerInfoResult.SeizerPartyPetList.ContainsKey(characterDataInfo.CharacterUID))
			{
				List<SeizerPartyPet> list = seizerInfoResult.SeizerPartyPetList[characterDataInfo.CharacterUID];
				int petIndex = 0;
				for (int j = 0; j < list.Count; j++)
				{
					// Server ArrayIndex is 0-based among the pets, so it is shifted by one past
					// the character slot. ArrayIndex 0 -> uids[1].
					uids[list[petIndex].ArrayIndex + 1] = list[petIndex++].PetUID;
				}
			}
			// Only the first five orders are used here. For example, formation 0's default
			// 4,1,2,3,0 sends the character UID to slot 4, the pet at ArrayIndex 0 to slot 1, and
			// entry 4 to slot 0.
			for (int k = 0; k < uids.Length; k++)
			{
				// orders[k] is the slot position for logical entry k. The UID lands at its ordered
				// position rather than at k, and every value must parse as 0-4.
				m_FormationInfo[m_SelectCharacter][i][int.Parse(orders[k])] = uids[k];
			}
			// The widget keeps these orders, and later GetOder calls use them to map a logical
			// entry to its slot for equips and unequips.
			m_PartyAdminFormation[i].SetOder(orders);
			m_PartyAdminFormation[i].SetOderPosition();
		}
	}

	/// <summary>
	/// Lists only pets outside every seizer party, so it runs again after each equip or unequip to
	/// refresh the list.
	/// </summary>
	private void InitPetInven()
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		PKT_GetSeizerInfoResult seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
		m_Inven = userInfoResult.PetInventory.FindAll((PetInfo x) => !seizerInfo.IsSeizerPartyPet(x.PetUID));
		m_PetIconScrollView.PetInven = m_Inven;
		PetManager.Sort(PetManager.SORTTYPE.NONE, ref m_Inven, m_PetIconScrollView.Initialize);
		m_PetIconScrollView.SetMaxCount(m_Inven.Count);
		if (m_Inven.Count == 0)
		{
			m_LabelInvenNopet.gameObject.SetActive(true);
		}
		else
		{
			m_LabelInvenNopet.gameObject.SetActive(false);
		}
	}

	private void InitCharacter()
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		PKT_GetSeizerInfoResult seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
		// Starts from the character the server last selected; for example, Index 301 gives
		// m_SelectCharacter 2.
		CharacterDataInfo characterDataInfo = userInfoResult.Characters.Find((CharacterDataInfo x) => x.CharacterUID == seizerInfo.OldSelectCharacterUID);
		m_SelectCharacter = characterDataInfo.Index / 100 - 1;
		int index = 0;
		Vector3[] positions = new Vector3[3];
		// Each icon item is reset and bound to Index 101, 201 or 301 by its array position, and
		// its current position is stored for the reorder below.
		foreach (PartyAdminCharItem charItem in m_PartyAdminCharItem)
		{
			charItem.Clear();
			charItem.Index = index;
			charItem.SetCharacterIndex(100 * (index + 1) + 1);
			positions[index] = charItem.transform.localPosition;
			index++;
		}
		// Binds each owned character to the item with the matching Index; items without a match
		// stay unbound.
		foreach (CharacterDataInfo character in userInfoResult.Characters)
		{
			foreach (PartyAdminCharItem charItem in m_PartyAdminCharItem)
			{
				if (charItem.CharacterIndex == character.Index)
				{
					charItem.SetCharacter(character.CharacterUID);
					break;
				}
			}
		}
		// Character icons are reordered into the original positions: the selected one first, then
		// owned characters, then unowned ones. displayOrder must end up holding exactly three distinct
		// item indices.
		int placed = 0;
		int[] displayOrder = new int[3];
		// m_SelectCharacter is taken again from whichever item reports itself selected.
		for (int i = 0; i < m_PartyAdminCharItem.Length; i++)
		{
			if (m_PartyAdminCharItem[i].IsSelectCharacter())
			{
				displayOrder[placed++] = i;
				m_SelectCharacter = i;
				break;
			}
		}
		for (int k = 0; k < m_PartyAdminCharItem.Length; k++)
		{
			if (m_SelectCharacter != k && m_PartyAdminCharItem[k].CharInfo != null)
			{
				displayOrder[placed++] = k;
			}
		}
		for (int l = 0; l < m_PartyAdminCharItem.Length; l++)
		{
			if (m_PartyAdminCharItem[l].CharInfo == null)
			{
				displayOrder[placed++] = l;
			}
		}
		for (int m = 0; m < m_PartyAdminCharItem.Length; m++)
		{
			m_PartyAdminCharItem[displayOrder[m]].transform.localPosition = positions[m];
		}
		// Only the item whose Index maps to m_SelectCharacter is marked selected.
		foreach (PartyAdminCharItem charItem in m_PartyAdminCharItem)
		{
			int charNo = charItem.CharacterIndex / 100 - 1;
			charItem.SetSelectCharacter(charNo == m_SelectCharacter);
		}
		UpdateSelectCharacterIcon();
	}

	/// <summary>
	/// Reads the saved formation, sets the toggles to match, clears every formation widget and
	/// shows only the active one.
	/// </summary>
	private void InitFormation()
	{
		m_SelectFormation = PlayerPrefs.GetInt("Seizer_Select_Formation");
		SetFormationToggleValue();
		foreach (PartyAdminFormation formation in m_PartyAdminFormation)
		{
			formation.Clear();
		}
		for (int j = 0; j < m_PartyAdminFormation.Length; j++)
		{
			m_PartyAdminFormation[j].gameObject.SetActive(j == m_SelectFormation);
		}
	}

	/// <summary>
	/// Pushes the five slot values of the active formation to its widget; each value may be a
	/// character UID, a pet UID or 0.
	/// </summary>
	private void SetFormation()
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		for (int i = 0; i < 5; i++)
		{
			CharacterDataInfo characterDataInfo = userInfoResult.Characters.Find((CharacterDataInfo x) => x.Index == (m_SelectCharacter + 1) * 100 + 1);
			// CharacterUID is assigned only when the character exists; otherwise the widget keeps
			// its earlier value.
			if (characterDataInfo != null)
			{
				m_PartyAdminFormation[m_SelectFormation].CharacterUID = characterDataInfo.CharacterUID;
			}
			m_PartyAdminFormation[m_SelectFormation].SetPetIndexValue(m_FormationInfo[m_SelectCharacter][m_SelectFormation][i], i);
		}
	}

	/// <summary>
	/// Opens the header-pet picker for the current character in seizer battle mode.
	/// </summary>
	private void OnBtnHeaderPetChange()
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo seizerCharacter = userInfoResult.Characters.Find((CharacterDataInfo x) => x.Index == (m_SelectCharacter + 1) * 100 + 1);
		PetManager.ShowHeaderPetChange(WorldManager.BattleMod.BattleMod_Seizer, seizerCharacter.CharacterUID);
	}

	/// <summary>
	/// Shows the effect of the current character's seizer header pet, and does nothing when there
	/// is no header pet.
	/// </summary>
	private void OnBtnShowHeaderPetEffect()
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo seizerCharacter = userInfoResult.Characters.Find((CharacterDataInfo x) => x.Index == (m_SelectCharacter + 1) * 100 + 1);
		PetInfo _headerInfo = null;
		PetManager.GetHeaderPet(WorldManager.BattleMod.BattleMod_Seizer, seizerCharacter.CharacterUID, ref _headerInfo);
		if (_headerInfo != null)
		{
			PetManager.ShowHeaderPetEffect(_headerInfo.PetIndex);
		}
	}

	/// <summary>
	/// Redraws the header effect panel; it is called after every change that may alter the party's
	/// header pet.
	/// </summary>
	private void SetHeaderPetEffect()
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo seizerCharacter = userInfoResult.Characters.Find((CharacterDataInfo x) => x.Index == (m_SelectCharacter + 1) * 100 + 1);
		m_HeaderPetEffectUI.SetUI(WorldManager.BattleMod.BattleMod_Seizer, seizerCharacter.CharacterUID);
	}

	/// <summary>
	/// The first press sorts by grade descending and later presses alternate; coming from a level
	/// sort also starts at descending.
	/// </summary>
	private void OnBtnSortGrade()
	{
		switch (m_SortType)
		{
		case PetManager.SORTTYPE.GRADEDOWN:
			m_SortType = PetManager.SORTTYPE.GRADEUP;
			break;
		case PetManager.SORTTYPE.GRADEUP:
			m_SortType = PetManager.SORTTYPE.GRADEDOWN;
			break;
		default:
			m_SortType = PetManager.SORTTYPE.GRADEDOWN;
			break;
		}
		PetManager.Sort(m_SortType, ref m_Inven, m_PetIconScrollView.Initialize);
	}

	/// <summary>
	/// The first press sorts by level descending and later presses alternate; coming from a grade
	/// sort also starts at descending.
	/// </summary>
	private void OnBtnSortLevel()
	{
		switch (m_SortType)
		{
		case PetManager.SORTTYPE.LEVELDOWN:
			m_SortType = PetManager.SORTTYPE.LEVELUP;
			break;
		case PetManager.SORTTYPE.LEVELUP:
			m_SortType = PetManager.SORTTYPE.LEVELDOWN;
			break;
		default:
			m_SortType = PetManager.SORTTYPE.LEVELDOWN;
			break;
		}
		PetManager.Sort(m_SortType, ref m_Inven, m_PetIconScrollView.Initialize);
	}

	private void OnbtnClickShop()
	{
		IngamePlay.Instance.GotoCastShop();
	}

	/// <summary>
	/// Sets the character number only; formations and icons are not redrawn.
	/// </summary>
	public void SetSelectCharacter(int nindex)
	{
		m_SelectCharacter = nindex;
	}

	private void SetFormationToggleValue()
	{
		for (int i = 0; i < m_FormationToggle.Length; i++)
		{
			m_FormationToggle[i].value = i == m_SelectFormation;
		}
	}

	/// <summary>
	/// Clear runs first so a pending selection in the old formation does not carry over. The first
	/// toggle that is on becomes the active formation; if none is on, the previous index stays.
	/// </summary>
	private void OnBtnClickFormation()
	{
		Clear();
		for (int i = 0; i < m_FormationToggle.Length; i++)
		{
			if (m_FormationToggle[i].value)
			{
				m_SelectFormation = i;
				break;
			}
		}
		for (int j = 0; j < m_PartyAdminFormation.Length; j++)
		{
			m_PartyAdminFormation[j].gameObject.SetActive(j == m_SelectFormation);
		}
		// Saved right away as well as when the window deactivates.
		PlayerPrefs.SetInt("Seizer_Select_Formation", m_SelectFormation);
		SetFormation();
	}

	/// <summary>
	/// A null pet cancels a pending selection. In None mode it enters PetInven mode with no pet,
	/// and a following slot click then equips nothing.
	/// </summary>
	private void OnBtnPetNullSelect()
	{
		OnBtnPetSelect(null);
	}

	/// <summary>
	/// Leaves Formation mode and requests an unequip of the pet in the selected slot; the slot
	/// table changes only when OnPetUnEquipResult arrives.
	/// </summary>
	private void OnBtnPetUnEquip()
	{
		m_Mode = SELECTMODE.None;
		CheckSetFormationSlot2(false);
		SetInvenByPetSlot(m_SelectPetSlotIndex);
		m_SelectPetSlotIndex = -1;
		m_DownArrow.gameObject.SetActive(false);
		m_PetSlotSprite.gameObject.SetActive(false);
	}

	/// <summary>
	/// Handles a click on an inventory pet. In None mode it remembers the pet and highlights equip
	/// targets. In Formation mode it unequips the pet in the selected slot instead, and in PetInven
	/// mode it cancels.
	/// </summary>
	private void OnBtnPetSelect(PetInfo info)
	{
		switch (m_Mode)
		{
		case SELECTMODE.None:
			m_Mode = SELECTMODE.PetInven;
			PetManager.Instance.SelectPetInfo = info;
			CheckSetFormationSlot(true);
			m_DownArrow.gameObject.SetActive(false);
			m_PetSlotSprite.gameObject.SetActive(false);
			break;
		case SELECTMODE.Formation:
			m_Mode = SELECTMODE.None;
			CheckSetFormationSlot2(false);
			SetInvenByPetSlot(m_SelectPetSlotIndex);
			m_SelectPetSlotIndex = -1;
			m_DownArrow.gameObject.SetActive(false);
			m_PetSlotSprite.gameObject.SetActive(false);
			break;
		default:
			m_Mode = SELECTMODE.None;
			PetManager.Instance.SelectPetInfo = null;
			CheckSetFormationSlot(false);
			m_SelectPetSlotIndex = -1;
			m_DownArrow.gameObject.SetActive(false);
			m_PetSlotSprite.gameObject.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Sends the equip request and clears the slot index; m_FormationInfo changes only in
	/// OnSetSeizerPetResult.
	/// </summary>
	public void SetPetEquip()
	{
		SeizerSend(true, m_SelectPetSlotIndex, PetManager.Instance.SelectPetInfo.PetUID);
		m_SelectPetSlotIndex = -1;
	}

	/// <summary>
	/// Enters swap mode, with m_SelectPetSlotIndex highlighted as the source.
	/// </summary>
	public void SetPetSwap()
	{
		m_Mode = SELECTMODE.Formation;
		CheckSetFormationSlot2(true);
	}

	/// <summary>
	/// Handles a click on formation slot index (0-4); nothing happens while an animation runs.
	/// </summary>
	public void OnBtnClickPetItem(int index)
	{
		if (m_IsMoving)
		{
			return;
		}
		switch (m_Mode)
		{
		case SELECTMODE.None:
			// An empty slot (UID 0) cannot start a swap. A character slot can, but the arrow and
			// slot sprite appear only when the slot holds an inventory pet.
			if (m_FormationInfo[m_SelectCharacter][m_SelectFormation][index] != 0)
			{
				m_SelectPetSlotIndex = index;
				SetPetSwap();
				PetInfo invenPetInfoByIndex = GetInvenPetInfoByIndex(index);
				if (invenPetInfoByIndex != null)
				{
					m_DownArrow.gameObject.SetActive(true);
					m_PetSlotSprite.gameObject.SetActive(true);
				}
			}
			break;
		case SELECTMODE.PetInven:
		{
			m_Mode = SELECTMODE.None;
			CheckSetFormationSlot(false);
			// The equip is sent only when the selected pet is still in the inventory.
			if (PetManager.Instance.SelectPetInfo == null)
			{
				break;
			}
			PetInfo invenPetInfo = GetInvenPetInfo(PetManager.Instance.SelectPetInfo.PetUID);
			if (invenPetInfo != null)
			{
				m_SelectPetSlotIndex = index;
				SetPetEquip();
				m_DownArrow.gameObject.SetActive(false);
				m_PetSlotSprite.gameObject.SetActive(false);
			}
			break;
		}
		// In Formation mode, the second slot click swaps with the first; clicking the same slot
		// ends swap mode without moving anything.
		default:
			m_Mode = SELECTMODE.None;
			CheckSetFormationSlot2(false);
			m_SelectPetSlotIndexEnd = index;
			SetPetSlotSwap(m_SelectPetSlotIndex, index);
			m_DownArrow.gameObject.SetActive(false);
			m_PetSlotSprite.gameObject.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Turns equip-target highlighting on or off for the active formation widget.
	/// </summary>
	private void CheckSetFormationSlot(bool bVisible)
	{
		m_PartyAdminFormation[m_SelectFormation].SetSelectAble(bVisible);
	}

	/// <summary>
	/// Turns swap highlighting on or off and marks m_SelectPetSlotIndex as the chosen slot; when no
	/// slot is chosen the widget receives -1.
	/// </summary>
	private void CheckSetFormationSlot2(bool bVisible)
	{
		m_PartyAdminFormation[m_SelectFormation].SetSelectAble2(bVisible);
		m_PartyAdminFormation[m_SelectFormation].SetSelectSlot(m_SelectPetSlotIndex, bVisible);
	}

	/// <summary>
	/// Writes the selected pet into logical entry nIndex of every formation of the current
	/// character, each at its own ordered slot, so an equipped pet appears in all four. With the
	/// default orders, entry 1 lands in slot 1 of formation 0 and in slot 0 of formation 1.
	/// </summary>
	private void SetPetSlotByInven(int nIndex)
	{
		m_SelectPetSlotIndexEnd = nIndex;
		for (int i = 0; i < m_FormationInfo[m_SelectCharacter].Count; i++)
		{
			int oder = m_PartyAdminFormation[i].GetOder(nIndex);
			m_FormationInfo[m_SelectCharacter][i][oder] = PetManager.Instance.SelectPetInfo.PetUID;
		}
		m_PartyAdminFormation[m_SelectFormation].SetPetList(PetManager.Instance.SelectPetInfo.PetUID, nIndex);
		// Refreshes the list so the newly equipped pet leaves the inventory.
		InitPetInven();
	}

	/// <summary>
	/// Swaps two slots of the active formation in m_FormationInfo only and animates the widget; no
	/// request is sent. m_IsMoving stays true until SwapPetSlotEnd runs.
	/// </summary>
	private void SetPetSlotSwap(int nStart, int nEnd)
	{
		// Equal indices change nothing and start no animation, so m_IsMoving stays false.
		if (nStart != nEnd)
		{
			long startUid = m_FormationInfo[m_SelectCharacter][m_SelectFormation][nStart];
			long endUid = m_FormationInfo[m_SelectCharacter][m_SelectFormation][nEnd];
			m_FormationInfo[m_SelectCharacter][m_SelectFormation][nStart] = endUid;
			m_FormationInfo[m_SelectCharacter][m_SelectFormation][nEnd] = startUid;
			EventDelegate onFinished = new EventDelegate(SwapPetSlotEnd);
			m_PartyAdminFormation[m_SelectFormation].MoveSlot(nStart, nEnd, onFinished);
			m_IsMoving = true;
			SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_EQUIP);
		}
	}

	/// <summary>
	/// Sends an unequip only when the slot holds a pet found in the inventory; a character UID or 0
	/// sends nothing.
	/// </summary>
	private void SetInvenByPetSlot(int nIndex)
	{
		if (GetInvenPetInfoByIndex(nIndex) != null)
		{
			cLinkManager.Instance.SendUnPetEquip(false, GetInvenPetInfoByIndex(nIndex).PetUID, 4);
		}
	}

	private PetInfo GetInvenPetInfo(long petUid)
	{
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		return userInfoResult.PetInventory.Find((PetInfo x) => x.PetUID == petUid);
	}

	/// <summary>
	/// Returns the inventory pet in the given slot of the active formation, or null for -1, an
	/// empty slot, or a UID not in the inventory, such as the character's.
	/// </summary>
	private PetInfo GetInvenPetInfoByIndex(int index)
	{
		if (index == -1)
		{
			return null;
		}
		long Uid = m_FormationInfo[m_SelectCharacter][m_SelectFormation][index];
		if (Uid == 0)
		{
			return null;
		}
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		return userInfoResult.PetInventory.Find((PetInfo x) => x.PetUID == Uid);
	}

	/// <summary>
	/// True when UID belongs to one of the user's characters; 0 never does.
	/// </summary>
	private bool IsCharacter(long UID)
	{
		if (UID == 0L)
		{
			return false;
		}
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo characterDataInfo = userInfoResult.Characters.Find((CharacterDataInfo x) => x.CharacterUID == UID);
		return characterDataInfo != null;
	}

	private void SwapPetSlotEnd()
	{
		// m_IsMoving is cleared even when Clear (a formation toggle) reset the indices to -1
		// during the animation, so pet-slot input is not left blocked.
		m_IsMoving = false;
		// The widget's slot positions are committed only after the animation ends, using both
		// indices, which are then reset.
		if (m_SelectPetSlotIndex != -1 && m_SelectPetSlotIndexEnd != -1)
		{
			m_PartyAdminFormation[m_SelectFormation].MoveSlotPosition(m_SelectPetSlotIndex, m_SelectPetSlotIndexEnd);
			m_SelectPetSlotIndex = -1;
			m_SelectPetSlotIndexEnd = -1;
		}
	}

	/// <summary>
	/// Does the same reset as SwapPetSlotEnd, but without moving the widget slots.
	/// </summary>
	private void InvokeSwapPetSlotEnd()
	{
		m_IsMoving = false;
		if (m_SelectPetSlotIndex != -1 && m_SelectPetSlotIndexEnd != -1)
		{
			m_SelectPetSlotIndex = -1;
			m_SelectPetSlotIndexEnd = -1;
		}
	}

	/// <summary>
	/// Returns to None mode, drops both slot indices and the selected pet, and removes both kinds
	/// of highlighting on the active formation.
	/// </summary>
	private void Clear()
	{
		m_Mode = SELECTMODE.None;
		m_SelectPetSlotIndex = -1;
		m_SelectPetSlotIndexEnd = -1;
		CheckSetFormationSlot(false);
		CheckSetFormationSlot2(false);
		PetManager.Instance.SelectPetInfo = null;
	}

	/// <summary>
	/// Builds the set-seizer-pet request. The widget's index for the slot is reduced by one when
	/// positive, matching the ArrayIndex + 1 used elsewhere; for example 3 becomes 2, and 0 stays
	/// 0.
	/// </summary>
	private void SeizerSend(bool ispartypet, int equipindex, long Uid)
	{
		int petIndex = m_PartyAdminFormation[m_SelectFormation].GetIndexByIndex(equipindex);
		if (petIndex > 0)
		{
			petIndex--;
		}
		cLinkManager.Instance.SetSeizerPet(new object[7]
		{
			ispartypet,
			(!ispartypet) ? cPacketManager.Instance.GetSeizerInfoResult().SelectTowerID : cPacketManager.Instance.GetSeizerInfoResult().OldSelectCharacterUID,
			Uid,
			petIndex,
			PetManager.Instance.SeizerPetInfo.HP,
			PetManager.Instance.SeizerPetInfo.ATTACK,
			PetManager.Instance.SeizerPetInfo.DEFENCE
		});
	}

	/// <summary>
	/// On failure only a message box is shown and no local state changes. The sent request is read
	/// back to tell an equip (PetUID not 0) from a removal (PetUID 0).
	/// </summary>
	private void OnSetSeizerPetResult()
	{
		PKT_SetSeizerPetResult pktResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetSeizerPetResult) as PKT_SetSeizerPetResult;
		if (pktResult.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pktResult));
			return;
		}
		PKT_SetSeizerPet pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetSeizerPet) as PKT_SetSeizerPet;
		bool isEquip = true;
		if (pkt.PetUID == 0)
		{
			isEquip = false;
		}
		PKT_GetSeizerInfoResult seizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
		if (isEquip)
		{
			// Equipping into an occupied slot replaces its pet: the old pet is removed from the
			// current party list and from the character's party map before the new one is added.
			int oder = m_PartyAdminFormation[m_SelectFormation].GetOder(pktResult.ArrayIndex + 1);
			PetInfo invenPetInfoByIndex = GetInvenPetInfoByIndex(oder);
			if (invenPetInfoByIndex != null)
			{
				if (seizerInfoResult.GetCurrentSelectPartyList != null)
				{
					SeizerPartyPet seizerPartyPet = seizerInfoResult.GetCurrentSelectPartyList.Find((SeizerPartyPet x) => x.ArrayIndex == pktResult.ArrayIndex);
					if (seizerPartyPet != null)
					{
						seizerInfoResult.GetCurrentSelectPartyList.Remove(seizerPartyPet);
					}
				}
				seizerInfoResult.DeleteSeizerPartyPetList(seizerInfoResult.OldSelectCharacterUID, invenPetInfoByIndex.PetUID);
			}
			PetInfo petInfo = userInfoResult.PetInventory.Find((PetInfo x) => x.PetUID == pktResult.PetUID);
			// The logical entry is ArrayIndex + 1 because entry 0 is the character; for example,
			// ArrayIndex 2 writes entry 3.
			SetPetSlotByInven(pktResult.ArrayIndex + 1);
			m_PartyAdminCharItem[m_SelectCharacter].UpdateActiveGage();
			seizerInfoResult.AddSeizerPartyPetList(seizerInfoResult.OldSelectCharacterUID, petInfo.PetUID, pktResult.ArrayIndex);
			SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_EQUIP);
			// The equipped pet becomes the seizer party header when the party has none yet.
			PetManager.SendEquipHeader(seizerInfoResult.OldSelectCharacterUID, petInfo.PetUID, Proto_PetEquipHeader.HeaderPetPos.SEIZER_PARTY, false);
		}
		else
		{
			// Removal clears the entry in every formation of the character, each at its own
			// ordered slot, mirroring SetPetSlotByInven.
			int oder = m_PartyAdminFormation[m_SelectFormation].GetOder(pktResult.ArrayIndex + 1);
			PetInfo invenPetInfoByIndex = GetInvenPetInfoByIndex(oder);
			m_PartyAdminFormation[m_SelectFormation].SetPetList(0L, pktResult.ArrayIndex + 1);
			for (int i = 0; i < m_FormationInfo[m_SelectCharacter].Count; i++)
			{
				int formationOder = m_PartyAdminFormation[i].GetOder(pktResult.ArrayIndex + 1);
				m_FormationInfo[m_SelectCharacter][i][formationOder] = 0L;
			}
			if (seizerInfoResult.GetCurrentSelectPartyList != null)
			{
				SeizerPartyPet seizerPartyPet = seizerInfoResult.GetCurrentSelectPartyList.Find((SeizerPartyPet x) => x.ArrayIndex == pktResult.ArrayIndex);
				if (seizerPartyPet != null)
				{
					seizerInfoResult.GetCurrentSelectPartyList.Remove(seizerPartyPet);
				}
			}
			seizerInfoResult.DeleteSeizerPartyPetList(seizerInfoResult.OldSelectCharacterUID, invenPetInfoByIndex.PetUID);
			SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_UNEQUIP);
		}
		// Shared refresh for both branches: the main screen's selection, the inventory list and
		// the header effect. The slot index is reset last.
		SetSeizerMainCharacterUI();
		InitPetInven();
		SetHeaderPetEffect();
		m_SelectPetSlotIndex = -1;
	}

	/// <summary>
	/// Same clearing as the removal branch of OnSetSeizerPetResult, keyed by partyArrayIndex from
	/// the sent request, followed by SetFormation to redraw the widget.
	/// </summary>
	private void OnPetUnEquipResult()
	{
		PKT_PetUnEquipResult pktResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquipResult) as PKT_PetUnEquipResult;
		if (pktResult.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pktResult));
			return;
		}
		PKT_PetUnEquip unEquip = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquip) as PKT_PetUnEquip;
		PKT_GetSeizerInfoResult seizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
		// The pet is looked up before the table is cleared so its UID is still available for
		// DeleteSeizerPartyPetList.
		int oder = m_PartyAdminFormation[m_SelectFormation].GetOder(unEquip.Payload.partyArrayIndex + 1);
		PetInfo invenPetInfoByIndex = GetInvenPetInfoByIndex(oder);
		m_PartyAdminFormation[m_SelectFormation].SetPetList(0L, unEquip.Payload.partyArrayIndex + 1);
		for (int i = 0; i < m_FormationInfo[m_SelectCharacter].Count; i++)
		{
			int formationOder = m_PartyAdminFormation[i].GetOder(unEquip.Payload.partyArrayIndex + 1);
			m_FormationInfo[m_SelectCharacter][i][formationOder] = 0L;
		}
		if (seizerInfoResult.GetCurrentSelectPartyList != null)
		{
			SeizerPartyPet seizerPartyPet = seizerInfoResult.GetCurrentSelectPartyList.Find((SeizerPartyPet x) => x.ArrayIndex == unEquip.Payload.partyArrayIndex);
			if (seizerPartyPet != null)
			{
				seizerInfoResult.GetCurrentSelectPartyList.Remove(seizerPartyPet);
			}
		}
		seizerInfoResult.DeleteSeizerPartyPetList(seizerInfoResult.OldSelectCharacterUID, invenPetInfoByIndex.PetUID);
		SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_UNEQUIP);
		SetSeizerMainCharacterUI();
		InitPetInven();
		SetFormation();
		SetHeaderPetEffect();
		m_SelectPetSlotIndex = -1;
	}

	/// <summary>
	/// A header change leaves m_FormationInfo as it is; only the widget and the header effect are
	/// redrawn.
	/// </summary>
	private void OnPetEquipHeaderResult()
	{
		PKT_PetEquipHeaderResult pktResult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeaderResult) as PKT_PetEquipHeaderResult;
		if (pktResult.getResultCode() != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pktResult));
		}
		else
		{
			SetFormation();
			SetHeaderPetEffect();
		}
	}

	/// <summary>
	/// The old character's orders are saved before m_SelectCharacter changes because the
	/// PlayerPrefs keys contain the character number. Loading the new character waits for
	/// MoveCharitemEnd after the 0.2-second swap animation.
	/// </summary>
	private void OnBtnClickCharItem(int index)
	{
		if (m_SelectCharacter == index)
		{
			return;
		}
		if (m_IsMoving)
		{
			return;
		}
		// Set before the animation starts so further clicks are ignored until MoveCharitemEnd
		// clears the flag.
		m_IsMoving = true;
		SavePlayerPrefsCurFormation();
		EventDelegate onFinished = new EventDelegate(MoveCharitemEnd);
		GameUtil.SwapPosition(m_PartyAdminCharItem[m_SelectCharacter].gameObject, m_PartyAdminCharItem[index].gameObject, 0.2f, onFinished);
		m_SelectCharacter = index;
		SetSeizerMainCharacterUI();
	}

	/// <summary>
	/// Runs when the icon swap finishes: it loads and draws the new character's formations, then
	/// updates the selection marks and icon scale.
	/// </summary>
	private void MoveCharitemEnd()
	{
		LoadPlayerPrefsCurFormation();
		SetFormation();
		SetHeaderPetEffect();
		m_IsMoving = false;
		foreach (PartyAdminCharItem charItem in m_PartyAdminCharItem)
		{
			int charNo = charItem.CharacterIndex / 100 - 1;
			charItem.SetSelectCharacter(charNo == m_SelectCharacter);
		}
		UpdateSelectCharacterIcon();
	}

	/// <summary>
	/// Tells the seizer main screen to select the same character, when that state and its UI
	/// sequence exist.
	/// </summary>
	private void SetSeizerMainCharacterUI()
	{
		SeizerMainState seizerMainState = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_SeizerMainState) as SeizerMainState;
		if (!(seizerMainState == null))
		{
			SeizerMainSequence sequence = seizerMainState.GetUISequence<SeizerMainSequence>();
			if (!(sequence == null))
			{
				// Requires the selected item to be bound to an owned character.
				sequence.ClickCharacter(m_PartyAdminCharItem[m_SelectCharacter].CharInfo.CharacterUID);
			}
		}
	}

	/// <summary>
	/// Asks the seizer main screen, when present, to refresh its active gauge.
	/// </summary>
	private void UpdateActiveGaugeSeizerMainCharacterUI()
	{
		SeizerMainState seizerMainState = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_SeizerMainState) as SeizerMainState;
		if (!(seizerMainState == null))
		{
			SeizerMainSequence sequence = seizerMainState.GetUISequence<SeizerMainSequence>();
			if (!(sequence == null))
			{
				sequence.UpdateActiveGauge();
			}
		}
	}

	/// <summary>
	/// Leaves this screen through OnReturnBack, then opens the inventory at index.
	/// </summary>
	private void OnBtnClickCharBuy(int index)
	{
		SeizerTowerPartyAdminState seizerTowerPartyAdminState = MyGameState as SeizerTowerPartyAdminState;
		if (seizerTowerPartyAdminState.IsMissionReady)
		{
			OnReturnBack();
		}
		OnReturnBack();
		IngamePlay.Instance.GotoInventory(index);
	}

	/// <summary>
	/// The selected icon is drawn at scale 1.1 and the others at 0.9, and each item's selected flag
	/// is set to match.
	/// </summary>
	private void UpdateSelectCharacterIcon()
	{
		for (int i = 0; i < m_PartyAdminCharItem.Length; i++)
		{
			if (m_SelectCharacter == i)
			{
				m_PartyAdminCharItem[i].gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
			}
			else
			{
				m_PartyAdminCharItem[i].gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
			}
			m_PartyAdminCharItem[i].SetSelectCharacter(m_SelectCharacter == i);
		}
	}
}
