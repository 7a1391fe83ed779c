/*
 * Holds the client-side rules for pet management: sell price, list sorting, star icons, checks for
 * enchant, combine and awaken, and the header (representative) pet of each battle mode. Nearly
 * everything is static and reads the cached user and seizer packets from cPacketManager, so each
 * answer reflects the last data received. IsEquipPetPos is the shared base: it ORs the EQUIPPOS_
 * bits from the quest, pet PvP, seizer party and tower lists, and sorting, IsModeEquip and
 * IsEquipPet all test those bits. The instance holds only UI selection state and upgrade texts,
 * created lazily through Instance. Header pet helpers pair GetHeaderPet with GetHeaderEquipPet
 * before opening popups, applying buffs or sending the equip-header request.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using net.fenreto.dreamc.proto;

public partial class PetManager : MonoBehaviour {

	//Awaken
	private const string m_NotAwakenStar = "Star_On";
	/// <summary>
	/// Sprite names used by the four-argument SetStarImage: the first for a normal pet, this one
	/// for an awakened pet.
	/// </summary>
	private const string m_AwakenStar = "Star_On2";

	//장착 위치 비트
	private const int EQUIPPOS_QUEST = 1;
	/// <summary>
	/// Each position is its own power of two, so IsEquipPetPos can OR several together and callers
	/// test one with &amp;; a pet in both the quest list and the tower reads 1|8 = 9.
	/// </summary>
	private const int EQUIPPOS_PETPVP = 2;
	private const int EQUIPPOS_SEIZER = 4;
	private const int EQUIPPOS_TOWER = 8;

	
	public enum ISEquipState { NONE = 0, EQUIP, UNEQUIP, EQUIP_READY, EQUIP_SEIZERSWAP }
	/// <summary>
	/// Predicate over a single pet.
	/// </summary>
	public delegate bool PetCondition(PetInfo pet);
	public enum UPGRADTYPE
	{
		NONE = 0,
		UPGRADE = 1,
		COMBINE = 2,
		TRANSCEND = 3
	}
	public enum SORTTYPE
	{
		NONE = 0,
		GRADEUP,
		GRADEDOWN,
		LEVELUP,
		LEVELDOWN
	}
	public enum SORTIMAGE
	{
		GRADE = 0,
		LEVEL
	}

	/// <summary>
	/// Indexes into m_strUpgrad; MAX is not a text, it only sizes the array.
	/// </summary>
	public enum STRUPGRAD
	{
		PET_UPGRADEXPLANTIONINIT,
		PET_UPGRADEXPLANTION,
		PET_COMBINEEXPLANTIONINIT,
		PET_COMBINEEXPLANTION,
		PET_SUPERCOMBINEEXPLANTIONINIT,
		PET_SUPERCOMBINEEXPLANTION,
		MAX,
	}

	/// <summary>
	/// Plain stat holder; the manager keeps one instance in m_seizerPetInfo and hands out that same
	/// object, so callers fill in its properties rather than replace it.
	/// </summary>
	public class PetStateInfo
	{
		public int HP { get; set; }
		public int ATTACK { get; set; }
		public int DEFENCE { get; set; }
		public int LEVEL { get; set; }
	}

	/// <summary>
	/// Backing field for the lazily created singleton component.
	/// </summary>
	private static PetManager m_manager;

	private PetInfo m_SelectPetInfo;
	private PetStateInfo m_seizerPetInfo = new PetStateInfo();
	private ISEquipState m_IsPetEquipState;
	private UPGRADTYPE m_UpgradType;
	/// <summary>
	/// Filled in Awake from the message table, one entry per STRUPGRAD value below MAX.
	/// </summary>
	private string[] m_strUpgrad = new string[(int)STRUPGRAD.MAX];

	/// <summary>
	/// Created on first access by adding the component to IngamePlay's GameObject; while
	/// IngamePlay.Instance is null this returns null and creates nothing, so callers must handle
	/// null.
	/// </summary>
	public static PetManager Instance
	{
		get 
		{
			if(m_manager == null) {
				if(IngamePlay.Instance == null) return null;
				m_manager = IngamePlay.Instance.gameObject.AddComponent<PetManager>();
			}
			return m_manager;
		}
	}

	/// <summary>
	/// The setter stores a fresh PetInfo filled by GameUtil.DeepCopy from the value instead of the
	/// value itself; assigning null clears the selection.
	/// </summary>
	public PetInfo SelectPetInfo
	{
		get{ return m_SelectPetInfo; }
		set { 
			if(value != null) {
				m_SelectPetInfo = null; 
				m_SelectPetInfo = new PetInfo();
				GameUtil.DeepCopy(value, m_SelectPetInfo);
			} else {
				m_SelectPetInfo = value; 
			}
		}
	}

	/// <summary>
	/// Read-only: always returns the object created with the manager.
	/// </summary>
	public PetStateInfo SeizerPetInfo
	{
		get{ return m_seizerPetInfo; }
	}

	public ISEquipState IsPetEquipState
	{
		get{ return m_IsPetEquipState; }
		set { m_IsPetEquipState = value; }
	}

	public UPGRADTYPE UpgradeType
	{
		get{ return m_UpgradType; }
		set{ m_UpgradType = value; }
	}

	public string[] strUpgrad
	{
		get { return m_strUpgrad; }
	}

	/// <summary>
	/// Loads the six upgrade and combine explanation texts by key, so strUpgrad is empty until this
	/// has run on the component.
	/// </summary>
	void Awake()
	{
		m_strUpgrad[(int)STRUPGRAD.PET_UPGRADEXPLANTIONINIT]		= Table<InGameMessageTable, GameMessage>.GetProperty("PET_UPGRADEXPLANTIONINIT").text;
		m_strUpgrad[(int)STRUPGRAD.PET_UPGRADEXPLANTION]			= Table<InGameMessageTable, GameMessage>.GetProperty("PET_UPGRADEXPLANTION").text;
		m_strUpgrad[(int)STRUPGRAD.PET_COMBINEEXPLANTIONINIT]		= Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINEEXPLANTIONINIT").text;
		m_strUpgrad[(int)STRUPGRAD.PET_COMBINEEXPLANTION]			= Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINEEXPLANTION").text;
		m_strUpgrad[(int)STRUPGRAD.PET_SUPERCOMBINEEXPLANTIONINIT]	= Table<InGameMessageTable, GameMessage>.GetProperty("PET_SUPERCOMBINEEXPLANTIONINIT").text;
		m_strUpgrad[(int)STRUPGRAD.PET_SUPERCOMBINEEXPLANTION]		= Table<InGameMessageTable, GameMessage>.GetProperty("PET_SUPERCOMBINEEXPLANTION").text;
	}
	//판매가격
	public int GetPetSellPrice(int PetStar)
	{
		// Base price from the management table; stars above one scale it. Example with base 100
		// and percent 10: a 3-star pet gives (int)(100 * 1.1 * 2) = 220, while a 1-star pet, or
		// any star of 0 or below, keeps 100.
		int sellPrice = 0;
		sellPrice = NonePropertyTable<PetManagementTable>.Instacne.PET_SELLPRICE;
		float percent = NonePropertyTable<PetManagementTable>.Instacne.PET_SELLPRICESTARPER;
		if(PetStar > 1) {
			sellPrice = (int)(((sellPrice*(1+(percent/100f))))*(PetStar-1));
		}
		return sellPrice;
	}

	/// <summary>
	/// Sorts the list in place and also sets the two arrow objects: the arrow of the active
	/// criterion is shown and turned by quatAngle, the other is hidden. NONE only hides both arrows
	/// and leaves the order unchanged; FinishCall runs after any case.
	/// </summary>
	public static void Sort(SORTTYPE type, ref List<PetInfo> PetInventory, GameObject Grade, GameObject Level, Callback FinishCall)
	{
		// Index 0 rotates the arrow -90 degrees about Z and index 1 rotates it +90; the ascending
		// cases use index 0 and the descending ones index 1.
		Quaternion[] quatAngle = new Quaternion[2] { Quaternion.Euler(new Vector3(0f, 0f, -90f)), Quaternion.Euler(new Vector3(0f, 0f, 90f)) };//0-Up <다운> 1-Down <업>
		switch(type) {
		case SORTTYPE.NONE:
			DisableSortImage(Grade, false, quatAngle[0]);
			DisableSortImage(Level, false, quatAngle[0]);
			break;
		case SORTTYPE.GRADEUP:
			DisableSortImage(Grade, true, quatAngle[0]);
			DisableSortImage(Level, false, quatAngle[0]);
			// Grade is the table Star of each pet's PetIndex, looked up again on every comparison;
			// pets with equal stars keep no set order, since List.Sort is not stable.
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				PetProperty xProperty = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
				PetProperty yProperty = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
				return xProperty.Star.CompareTo(yProperty.Star);
			});
			break;
		case SORTTYPE.GRADEDOWN:
			DisableSortImage(Grade, true, quatAngle[1]);
			DisableSortImage(Level, false, quatAngle[0]);
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				PetProperty xProperty = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
				PetProperty yProperty = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
				return yProperty.Star.CompareTo(xProperty.Star);
			});
			break;
		case SORTTYPE.LEVELUP:
			DisableSortImage(Grade, false, quatAngle[0]);
			DisableSortImage(Level, true, quatAngle[0]);
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				return x.Level.CompareTo(y.Level);
			});
			break;
		case SORTTYPE.LEVELDOWN:
			DisableSortImage(Grade, false, quatAngle[0]);
			DisableSortImage(Level, true, quatAngle[1]);
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				return y.Level.CompareTo(x.Level);
			});
			break;
		}
		if(FinishCall != null) FinishCall();
	}

	/// <summary>
	/// Tie-breaker for the NONE sort: higher level first, and at equal level the higher PetIndex
	/// first.
	/// </summary>
	static int DefaultCompareTo(PetInfo x, PetInfo y)
	{
		if(x.Level == y.Level) {
			return y.PetIndex.CompareTo(x.PetIndex);
		} else {
			return y.Level.CompareTo(x.Level);
		}
	}

	/// <summary>
	/// Same sort orders as the overload above, without arrow UI; here NONE is a real order that
	/// puts placed pets first.
	/// </summary>
	public static void Sort(SORTTYPE type, ref List<PetInfo> PetInventory, Callback FinishCall)
	{
		switch(type) {
		case SORTTYPE.NONE:
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) { 
				int xEquipPetPos = IsEquipPetPos(x.PetUID);
				int yEquipPetPos = IsEquipPetPos(y.PetUID);
				
				// Rank from the placement bits: tower 3, else quest 2, else 0, so PvP-only and
				// seizer-only pets rank like unplaced ones. A pet in both tower and quest takes 3.
				if((yEquipPetPos & EQUIPPOS_TOWER) != 0) {
					yEquipPetPos = 3;
				} else if((yEquipPetPos & EQUIPPOS_QUEST) != 0) {
					//quest 다음 순위로
					yEquipPetPos = 2;
				} else {
					yEquipPetPos = 0;
				}
				if((xEquipPetPos & EQUIPPOS_TOWER) != 0) {
					xEquipPetPos = 3;
				} else if((xEquipPetPos & EQUIPPOS_QUEST) != 0) {
					//quest 다음 순위로
					xEquipPetPos = 2;
				} else {
					xEquipPetPos = 0;
				}
				
				if(yEquipPetPos == xEquipPetPos) {
					return DefaultCompareTo(x, y);
				}
				
				// Descending by rank; for example a tower pet (3) comes before a quest pet (2),
				// and both come before the rest (0).
				return yEquipPetPos.CompareTo(xEquipPetPos);
			});
			break;
		case SORTTYPE.GRADEUP:
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				PetProperty xProperty = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
				PetProperty yProperty = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
				return xProperty.Star.CompareTo(yProperty.Star);
			});
			break;
		case SORTTYPE.GRADEDOWN:
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				PetProperty xProperty = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
				PetProperty yProperty = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
				return yProperty.Star.CompareTo(xProperty.Star);
			});
			break;
		case SORTTYPE.LEVELUP:
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				return x.Level.CompareTo(y.Level);
			});
			break;
		case SORTTYPE.LEVELDOWN:
			PetInventory.Sort(delegate(PetInfo x, PetInfo y) {
				return y.Level.CompareTo(x.Level);
			});
			break;
		}
		if(FinishCall != null) FinishCall();
	}

	/// <summary>
	/// Null arrows are skipped, so callers may pass null for either arrow.
	/// </summary>
	private static void DisableSortImage(GameObject UpDownArrow, bool isEnable, Quaternion quater)
	{
		if(UpDownArrow == null) return;
		UpDownArrow.SetActive(isEnable);
		UpDownArrow.transform.localRotation = quater;
	}

	//시저 장착 펫여부 확인
	private static bool IsSeizerParty(long PetUID)
	{
		// True as soon as any of the user's characters has a seizer party entry that contains this
		// PetUID; characters without an entry in SeizerPartyPetList are skipped.
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
		bool IsResult = false;
		foreach(CharacterDataInfo chardatainfo in userinfo.Characters) {
			if(!seizerinfo.SeizerPartyPetList.ContainsKey(chardatainfo.CharacterUID)) continue;
			if(seizerinfo.SeizerPartyPetList[chardatainfo.CharacterUID].Exists(rx => rx.PetUID == PetUID) == false) continue;
			IsResult = true;
			// 시저에 등록되어있는 펫은 지울수없다.
			break;
		}
		return IsResult;
	}

	/// <summary>
	/// Marks every pet in the cached inventory as not new; it changes the local packet data only.
	/// </summary>
	public static void SetNoNew()
	{
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		foreach(PetInfo petInfo in userinfo.PetInventory) {
			petInfo.eNew = e_New.NotNew;
		}
	}
	
	/// <summary>
	/// Returns early when the label is null, so the sprite is left untouched in that case; the
	/// label shows the star count as a number next to a single star sprite.
	/// </summary>
	public static void SetStarImage(UILabel labelStar, UISprite spriteStar, int Star, bool IsAwaken)
	{
		if(labelStar == null) return;
		if(IsAwaken) {
			spriteStar.spriteName = m_AwakenStar;
		} else {
			spriteStar.spriteName = m_NotAwakenStar;
		}
		labelStar.text = string.Format("{0}", Star);
	}	

	/// <summary>
	/// Here the star count is encoded in the sprite itself, with the name taken from PetTable for
	/// the awakened or normal set.
	/// </summary>
	public static void SetStarImage(UISprite spriteStar, int Star, bool IsAwaken)
	{
		if(IsAwaken) {
			spriteStar.spriteName = PetTable.GetAwakeStarSpriteName(Star);
		} else {
			spriteStar.spriteName = PetTable.GetStarSpriteName(Star);
		}
	}

	/// <summary>
	/// 사용하는 모드에 따른 펫장착 여부
	/// </summary>
	/// <returns><c>true</c>, if mode equip was ised, <c>false</c> otherwise.</returns>
	/// <param name="pet">Pet.</param>
	/// <param name="equipType">Equip type.</param>
	public static bool IsModeEquip(PetInfo pet, PetAdminUIState.EQUIPTYPE equipType)
	{
		// Maps the requested mode to one placement bit; both tower types test the tower bit, and
		// any other type gives false.
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

		int equipPetPos = IsEquipPetPos(pet.PetUID);
		switch(equipType) {
			case PetAdminUIState.EQUIPTYPE.QUEST:
				if((equipPetPos & EQUIPPOS_QUEST) != 0) return true;
				break;
			case PetAdminUIState.EQUIPTYPE.PETPVP:
				if((equipPetPos & EQUIPPOS_PETPVP) != 0) return true;
				break;
			case PetAdminUIState.EQUIPTYPE.Seizer:
				if((equipPetPos & EQUIPPOS_SEIZER) != 0) return true;
				break;
			case PetAdminUIState.EQUIPTYPE.SeizerTower:
			case PetAdminUIState.EQUIPTYPE.SeizerTower_Pet:
				if((equipPetPos & EQUIPPOS_TOWER) != 0) return true;
				break;
		}

		return false;
	}
	
	/// <summary>
	/// 승급 (강화랑 초월)
	/// </summary>
	/// <param name="pet">Pet.</param>
	public static PetUpgradeState.Upgrade_Type IsEnchantPossiblePet(PetInfo pet)
	{
		// Decides the kind of upgrade from two caps, enchant level and skill-1 level. Example with
		// both caps at 5: enchant 5 and skill 2 gives SKILL, enchant 3 and skill 5 gives ENCHANT,
		// both below gives ENCHANT_SKILL, and both at or above 5 shows the refusal message and
		// gives NONE.
		if(pet.EnchantLevel >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT
		   && pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1) >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSKILLENCHANT) {
			//승급불가
			WindowManager.Instance.
			DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_UPGRADNO1").text, null, null, null);
			return PetUpgradeState.Upgrade_Type.NONE;
		} else if(pet.EnchantLevel < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT
		          && pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1) < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSKILLENCHANT) {
			//강화+초월 승급
			return PetUpgradeState.Upgrade_Type.ENCHANT_SKILL;
		} else if(pet.EnchantLevel < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT) {
			//강화 승급
			return PetUpgradeState.Upgrade_Type.ENCHANT;
		} else if(pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1) < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSKILLENCHANT) {
			//초월 승급
			return PetUpgradeState.Upgrade_Type.SKILL;
		}

		return PetUpgradeState.Upgrade_Type.NONE;
	}

	/// <summary>
	/// 승급재료 가능여부
	/// </summary>
	/// <returns><c>true</c> if this instance is enchant possible material pet the specified mainPet matPet; otherwise, <c>false</c>.</returns>
	/// <param name="mainPet">Main pet.</param>
	/// <param name="matPet">Mat pet.</param>
	public static bool IsEnchantPossibleMaterialPet(PetInfo mainPet, PetInfo matPet, bool IsModal, Callback okCallback, PetUpgradeState.Upgrade_Type type)
	{
		// Null pets fail quietly, before any modal; when IsModal is false every check below runs
		// silently, so the method also serves as a plain filter.
		if(mainPet == null || matPet == null) return false;

		PetProperty mainPetProperty = Table<PetTable, PetProperty>.GetProperty(mainPet.PetIndex);
		PetProperty matPetProperty = Table<PetTable, PetProperty>.GetProperty(matPet.PetIndex);
		// An equipped material is refused first; with modals on, the unequip popup opens tagged
		// PET_ENCHANT so it can return to the enchant flow.
		if(IsEquipPet(matPet.PetUID)) {
			if(IsModal) {
				UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_PetUnEquip);
				UIPopupPetUnEquip UnEquip = modal.GetModalList<UIPopupPetUnEquip>(ModalType.ModalType_PetUnEquip);
				UnEquip.SetModal(matPet.PetUID, UIPopupPetUnEquip.UnEquipType.PET_ENCHANT);
			}
			return false;
		}

		//대상펫이 재료펫 1성보다 높을 수 없다.
		switch(type) {
		case PetUpgradeState.Upgrade_Type.SKILL:
			// For a skill upgrade, once the main pet has reached the enchant cap, the material
			// must share its SamePet group.
			if(mainPet.EnchantLevel >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT
			   && mainPetProperty.SamePet != matPetProperty.SamePet)
			{
				if(IsModal) {
					WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_MATERIALO2").text, null, null, null);
				}
				return false;
			}
			break;
		case PetUpgradeState.Upgrade_Type.ENCHANT:
		case PetUpgradeState.Upgrade_Type.ENCHANT_SKILL:
			// For enchant upgrades, the material may not have more stars than the main pet; the
			// OK/NO modal passes okCallback so the caller can act on confirmation. Any other type
			// passes once the equip check is done.
			if(mainPetProperty.Star < matPetProperty.Star) {
				if(IsModal) {
					WindowManager.Instance.
					DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_MATERIALO1").text, okCallback, null, null);
				}
				return false;
			}
			break;
		}

		return true;
	}

	/// <summary>
	/// A null pet shows the no-material message; otherwise the result is whatever
	/// GameUtil.CheckGameMomney reports for Price.
	/// </summary>
	public static bool IsMaterialPet(PetInfo pet, int Price)
	{
		if(pet == null) {
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_NOT_MATERIAL").text, null, null, null);
			return false;
		}

		if(false == GameUtil.CheckGameMomney(0, Price))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// 합성 가능여부
	/// </summary>
	/// <returns><c>true</c> if this instance is combine possible pet the specified pet; otherwise, <c>false</c>.</returns>
	/// <param name="pet">Pet.</param>
	public static bool IsCombinePossiblePet(PetInfo pet)
	{
		//조건 확인
		if(pet.Level < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL) {
			// Checks run in a fixed order: level cap, enchant cap, not already at the top star,
			// not equipped. The first failure shows its own message and stops, so the user sees
			// one reason at a time.
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINENO1").text, null, null, null);
			return false;
		}

		if(pet.EnchantLevel < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT) {
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINENO2").text, null, null, null);
			return false;
		}

		PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
		// Only an exact match with PET_MAXSTAR is refused.
		if(petProperty.Star == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSTAR) {
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINENO3").text, null, null, null);
			return false;
		}

		// An equipped pet opens the unequip popup with type NONE instead of a text message.
		if(IsEquipPet(pet.PetUID)) {
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_PetUnEquip);
			UIPopupPetUnEquip UnEquip = modal.GetModalList<UIPopupPetUnEquip>(ModalType.ModalType_PetUnEquip);
			UnEquip.SetModal(pet.PetUID, UIPopupPetUnEquip.UnEquipType.NONE);
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same order as IsCombinePossiblePet for the material (equip, level, enchant), followed by an
	/// equal star count with the main pet; okCallback is attached to each OK modal.
	/// </summary>
	public static bool IsCombinePossibleMaterialPet(PetInfo mainPet, PetInfo matPet, bool IsModal, Callback okCallback = null)
	{
		if (mainPet == null || matPet == null) return false;

		PetProperty mainPetProperty = Table<PetTable, PetProperty>.GetProperty(mainPet.PetIndex);
		PetProperty matPetProperty = Table<PetTable, PetProperty>.GetProperty(matPet.PetIndex);
		if(IsEquipPet(matPet.PetUID)) {
			if(IsModal) {
				UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_PetUnEquip);
				UIPopupPetUnEquip UnEquip = modal.GetModalList<UIPopupPetUnEquip>(ModalType.ModalType_PetUnEquip);
				UnEquip.SetModal(matPet.PetUID, UIPopupPetUnEquip.UnEquipType.PET_COMBINE);
			}
			return false;
		}

		if(matPet.Level < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL) {
			if(IsModal) {
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINENO1").text, okCallback, null, null);
			}
			return false;
		}

		if(matPet.EnchantLevel < NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT) {
			if(IsModal) {
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINENO2").text, okCallback, null, null);
			}
			return false;
		}

		// Combining needs equal stars: a 4-star material for a 4-star main pet passes, a 3-star
		// one is refused.
		if(mainPetProperty.Star != matPetProperty.Star)
		{
			if(IsModal) {
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_COMBINENO4").text, okCallback, null, null);
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// 각성 펫
	/// </summary>
	/// <returns><c>true</c> if this instance is awakenPossiblePet the specified pet; otherwise, <c>false</c>.</returns>
	/// <param name="pet">Pet.</param>
	public static bool IsAwakenPossiblePet(PetInfo pet)
	{
		//조건 확인

		if(GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PET_AWKEN_READY) == 0f)
		{
			// A zero PET_AWKEN_READY global variable switches the awaken feature off, and every
			// pet is refused with the update-ready message.
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UpdateReady").text);
			return false; 
		}

		//각성가능한지 확인
		if(!NonePropertyTable<PetAwakenTable>.Instacne.AwakenList.ContainsKey(pet.PetIndex)) {
			// Only pets whose PetIndex has an entry in the awaken table can awaken.
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_AWAKENO1").text, null, null, null);
			return false;
		}

		PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
		// The star count must be at least PET_AWAKENPOSSIBLESTAR.
		if(petProperty.Star < NonePropertyTable<PetManagementTable>.Instacne.PET_AWAKENPOSSIBLESTAR) {
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_AWAKENO2").text, null, null, null);
			return false;
		}
		
		// A PetAwaken value of 1 marks a pet that is already awakened, which is refused.
		if(petProperty.PetAwaken == 1) {
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_AWAKENO3").text, null, null, null);
			return false;
		}
		
		if(IsEquipPet(pet.PetUID)) {
			UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_PetUnEquip);
			UIPopupPetUnEquip UnEquip = modal.GetModalList<UIPopupPetUnEquip>(ModalType.ModalType_PetUnEquip);
			UnEquip.SetModal(pet.PetUID, UIPopupPetUnEquip.UnEquipType.NONE);
			return false;
		}

		return true;
	}

	/// <summary>
	/// 각성가능 여부
	/// </summary>
	/// <returns><c>true</c> if the materials and gold are sufficient; otherwise, <c>false</c>.</returns>
	/// <param name="NeedMaterial">Owned material counts.</param>
	/// <param name="NeedCount">Required material counts.</param>
	/// <param name="Price">Price.</param>
	public static bool IsPossibleAwaken(List<int> NeedMaterial, List<int> NeedCount, int Price)
	{
		// Compares owned and needed counts index by index; the loop runs over NeedMaterial.Count,
		// so NeedCount must be at least that long. With empty lists only the gold check is left.
		for(int i=0; i<NeedMaterial.Count; i++) {
			if(NeedMaterial[i] < NeedCount[i])
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_AWAKENO4").text, null, null, null);
				return false;
			}
		}
		
		//골드금액 확인
		if(!GameUtil.CheckGameMomney(0, Price))
		{
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Fills every slot of propertys from the skill table, using the pet's CharacterTable SkillID
	/// as the base. Slot SKILL_1 uses the pet's current skill-1 level; every other slot uses level
	/// 1.
	/// </summary>
	public static void GetPetSkill(ref SkillProperty[] propertys, PetInfo pet)
	{
		PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
		for(int i=0; i<propertys.Length; i++) {
			int SkillID = 0;
			int skillIndex = Table<CharacterTable, CharacterProperty>.GetProperty(pet.PetIndex).SkillID;
			if(i == (int)e_Character_SKILL.SKILL_1) {
				SkillID = GameUtil.GetSkillID(skillIndex, i, pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1));
			} else if(i == (int)e_Character_SKILL.SKILL_2) {
				// A pet that is not awakened shows in its SKILL_2 slot the skill of the pet it
				// awakens into, or ID 0 when it has no awaken entry; an awakened pet uses its own
				// SKILL_2.
				if(petProperty.PetAwaken == 0) {
					if(!NonePropertyTable<PetAwakenTable>.Instacne.AwakenList.ContainsKey(petProperty.ID)) {
						SkillID = 0;
					} else {
						PetAwakenProperty awakenProperty = NonePropertyTable<PetAwakenTable>.Instacne.AwakenList[petProperty.ID];
						SkillID = GameUtil.GetSkillID(Table<CharacterTable, CharacterProperty>.GetProperty(awakenProperty.ResultPetID).SkillID, (int)e_Character_SKILL.SKILL_2, 1);;
					}
				} else {
					SkillID = GameUtil.GetSkillID(skillIndex, i, 1);
				}
			} else {
				SkillID = GameUtil.GetSkillID(skillIndex, i, 1);
			}
			// The lookup is made and stored even for ID 0.
			SkillProperty property = Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty(SkillID);
			propertys[i] = property;
		}
	}

	/// <summary>
	/// 모드에 따른 대표펫 반환
	/// </summary>
	/// <returns>The header pet.</returns>
	/// <param name="mod">Mod.</param>
	/// <param name="HeaderPet">Header pet.</param>
	public static void GetHeaderPet(WorldManager.BattleMod mod, long CharacterUID, ref PetInfo HeaderPet)
	{
		// Walks every BattleMod value and handles each one whose bit is set in mod; a later
		// matching value overwrites an earlier result. HeaderPet becomes null when the header UID
		// is not in the inventory.
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		foreach(WorldManager.BattleMod now in System.Enum.GetValues(typeof(WorldManager.BattleMod))) {
			if((mod & now) == 0) continue;
			switch(now) {
			case WorldManager.BattleMod.BattleMod_Quest:
				HeaderPet = userinfo.PetInventory.Find(rx => rx.PetUID == userinfo.UserInfo2Game.QuestHeaderPetUID);
				break;
			case WorldManager.BattleMod.BattleMod_PetBattle:
				HeaderPet = userinfo.PetInventory.Find(rx => rx.PetUID == userinfo.UserInfo2Game.PetPvpHeaderPetUID);
				break;
			case WorldManager.BattleMod.BattleMod_Seizer:
			case WorldManager.BattleMod.BattleMod_SeizerUnderAttack:
			case WorldManager.BattleMod.BattleMod_SeizerRetake:
			case WorldManager.BattleMod.BattleMod_SeizerPlunder:
			case WorldManager.BattleMod.BattleMod_SeizerRanking:
				CharacterDataInfo charDataInfo = userinfo.Characters.Find(rx => rx.CharacterUID == CharacterUID);
				// For seizer modes the header is stored per character, so CharacterUID selects
				// whose seizer party header is used.
				HeaderPet = userinfo.PetInventory.Find(rx => rx.PetUID == charDataInfo.SeizerPartyHeaderPetUID);
				break;
			}
		}
	}

	/// <summary>
	/// Clears EquipPet and then adds the inventory pets placed in each selected mode; UIDs missing
	/// from the inventory are skipped. A mask with several modes collects the pets of all of them.
	/// </summary>
	public static void GetHeaderEquipPet(WorldManager.BattleMod mod, long CharacterUID, List<PetInfo> EquipPet)
	{
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		EquipPet.Clear();
		foreach(WorldManager.BattleMod now in System.Enum.GetValues(typeof(WorldManager.BattleMod))) {
			if((mod & now) == 0) continue;
			switch(now) {
			case WorldManager.BattleMod.BattleMod_Quest:
				for(int j = 0; j < userinfo.UserInfo2Game.QuestPetUID.Count; j++)
				{
					PetInfo questEquip = userinfo.PetInventory.Find(rx => rx.PetUID == userinfo.UserInfo2Game.QuestPetUID[j]);
					if(questEquip == null) continue;
					EquipPet.Add(questEquip);
				}
				break;
			case WorldManager.BattleMod.BattleMod_PetBattle:
				for(int j = 0; j < userinfo.PetPvpPet.Count; j++)
				{
					PetInfo questEquip = userinfo.PetInventory.Find(rx => rx.PetUID == userinfo.PetPvpPet[j]);
					if(questEquip == null) continue;
					EquipPet.Add(questEquip);
				}
				break;
			case WorldManager.BattleMod.BattleMod_Seizer:
			case WorldManager.BattleMod.BattleMod_SeizerUnderAttack:
			case WorldManager.BattleMod.BattleMod_SeizerRetake:
			case WorldManager.BattleMod.BattleMod_SeizerPlunder:
			case WorldManager.BattleMod.BattleMod_SeizerRanking:
				PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
				// A character with no seizer party returns from the whole method, so modes that
				// come later in the enum order are not collected.
				if(!seizerinfo.SeizerPartyPetList.ContainsKey(CharacterUID)) return;
				if(seizerinfo.SeizerPartyPetList.Count > 0) {
					for(int j =0; j < seizerinfo.SeizerPartyPetList[CharacterUID].Count; j++) {
						PetInfo seizerEquip = userinfo.PetInventory.Find(rx => rx.PetUID == seizerinfo.SeizerPartyPetList[CharacterUID][j].PetUID);
						if(seizerEquip == null) continue;
						EquipPet.Add(seizerEquip);
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Opens the header change popup only when the selected mode has both a header pet and at least
	/// one equipped pet; otherwise it shows the no-header message.
	/// </summary>
	public static void ShowHeaderPetChange(WorldManager.BattleMod mod, long CharacterUID)
	{
		List<PetInfo> equipPet = new List<PetInfo>();
		PetInfo HeaderPet = null;
		GetHeaderPet(mod, CharacterUID, ref HeaderPet);
		GetHeaderEquipPet(mod, CharacterUID, equipPet);
		if(equipPet == null || equipPet.Count <= 0 || HeaderPet == null)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("NOT_HEADERPET").text), null, null, null);
			return;
		}

		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_HeaderPetChange);
		UIPopupHeaderPetEffect headerPet = modal.GetModalList<UIPopupHeaderPetEffect>(ModalType.ModalType_HeaderPetChange);
		if(headerPet == null) return;
		headerPet.SetModal(equipPet, HeaderPet, CharacterUID, HeaderPet.PetIndex, mod);
	}

	/// <summary>
	/// Reuses the header popup class with no pet list, no header and BattleMod_None, so it
	/// describes only the effect of the given PetIndex.
	/// </summary>
	public static void ShowHeaderPetEffect(int PetIndex)
	{
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_HeaderPetEffect);
		UIPopupHeaderPetEffect headerPet = modal.GetModalList<UIPopupHeaderPetEffect>(ModalType.ModalType_HeaderPetEffect);
		if(headerPet == null) return;
		headerPet.SetModal(null, null, 0, PetIndex, WorldManager.BattleMod.BattleMod_None);
	}

	/// <summary>
	/// 대표펫 능력 확인
	/// </summary>
	/// <returns><c>true</c> if this instance is header pet effect the specified pet; otherwise, <c>false</c>.</returns>
	/// <param name="pet">Pet.</param>
	public static bool IsHeaderPetEffect(PetInfo pet, long CharacterUID, WorldManager.BattleMod mod)
	{
		// True if the pet is the header in any mode selected by the mask; for seizer modes a
		// character that is not found simply does not match.
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		foreach(WorldManager.BattleMod now in System.Enum.GetValues(typeof(WorldManager.BattleMod))) {
			if((mod & now) == 0) continue;
			switch(now) {
			case WorldManager.BattleMod.BattleMod_Quest:
				if(userinfo.UserInfo2Game.QuestHeaderPetUID == pet.PetUID) return true;
				break;
			case WorldManager.BattleMod.BattleMod_PetBattle:
				if(userinfo.UserInfo2Game.PetPvpHeaderPetUID == pet.PetUID) return true;
				break;
			case WorldManager.BattleMod.BattleMod_Seizer:
			case WorldManager.BattleMod.BattleMod_SeizerUnderAttack:
			case WorldManager.BattleMod.BattleMod_SeizerRetake:
			case WorldManager.BattleMod.BattleMod_SeizerPlunder:
			case WorldManager.BattleMod.BattleMod_SeizerRanking:
				CharacterDataInfo charDataInfo = userinfo.Characters.Find(rx => rx.CharacterUID == CharacterUID);
				if(charDataInfo != null && charDataInfo.SeizerPartyHeaderPetUID == pet.PetUID) return true;
				break;
			}
		}
		return false;
	}

	/// <summary>
	/// Sends the header request only after local checks: the pet must not already be the header and
	/// must be among that mode's equipped pets. Without IsChange, a current header that is still
	/// equipped blocks the request, so only an empty or stale header is filled in.
	/// </summary>
	public static void SendEquipHeader(long CharacterUID, long PetUID, Proto_PetEquipHeader.HeaderPetPos headerPos, bool IsChange = false)
	{
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		switch(headerPos) {
		case Proto_PetEquipHeader.HeaderPetPos.QUEST:
			//해당펫이 대표펫이 아니며, 장착펫 안에 있어야한다.
			if(userinfo.UserInfo2Game.QuestHeaderPetUID == PetUID) return;
			if(!userinfo.UserInfo2Game.QuestPetUID.Contains(PetUID)) return;
			if(!IsChange && userinfo.UserInfo2Game.QuestHeaderPetUID != 0) {
				if(userinfo.UserInfo2Game.QuestPetUID.Contains(userinfo.UserInfo2Game.QuestHeaderPetUID)) return;
			}
			break;
		//대표펫이 없으면 무조건 하나를 등록해야하지만 이미 대표펫을 가졌을경우 굳이 할필요가 없으므로
		case Proto_PetEquipHeader.HeaderPetPos.PET_PVP:
			// Same rules as the quest case, checked against the PvP pet list and the PvP header.
			if(userinfo.UserInfo2Game.PetPvpHeaderPetUID == PetUID) return;
			if(!userinfo.PetPvpPet.Contains(PetUID)) return;
			if(!IsChange && userinfo.UserInfo2Game.PetPvpHeaderPetUID != 0) {
				if(userinfo.PetPvpPet.Contains(userinfo.UserInfo2Game.PetPvpHeaderPetUID)) return;
			}
			break;
		case Proto_PetEquipHeader.HeaderPetPos.SEIZER_PARTY:
			PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
			// Assumes the character exists in the cached user info; its seizer party header and
			// the party list are checked in the same way as for the other modes.
			CharacterDataInfo charDataInfo = userinfo.Characters.Find(rx => rx.CharacterUID == CharacterUID);
			if(charDataInfo.SeizerPartyHeaderPetUID == PetUID) return;
			if(!seizerinfo.SeizerPartyPetList.ContainsKey(CharacterUID)) return;
			if(seizerinfo.SeizerPartyPetList[CharacterUID].Exists(rx => rx.PetUID == PetUID) == false) return;
			if(!IsChange && charDataInfo.SeizerPartyHeaderPetUID != 0)
			{
				if(seizerinfo.SeizerPartyPetList[CharacterUID].Exists(rx => rx.PetUID == charDataInfo.SeizerPartyHeaderPetUID)) return;
			}
			break;
		}
		// Reached for any passing case and for headerPos values with no case above, which skip the
		// checks.
		cLinkManager.Instance.TryPetEquipHeader(CharacterUID, PetUID, headerPos);
	}

	/// <summary>
	/// Gathers the header and the equipped pets of the mode and lets HeaderPetEffectTable pick the
	/// matching effect; gives null when there is no header.
	/// </summary>
	public static HeaderPetEffectProperty GetHeaderPetEffectProperty(WorldManager.BattleMod mod, long CharacterUID)
	{
		PetInfo HeaderPet = null;
		List<PetInfo> petUIDList = new List<PetInfo>();
		GetHeaderPet(mod, CharacterUID, ref HeaderPet);
		GetHeaderEquipPet(mod, CharacterUID, petUIDList);
		if(HeaderPet == null || petUIDList == null) return null;
		return HeaderPetEffectTable.GetCheckHeaderPet(petUIDList, HeaderPet);
	}

	/// <summary>
	/// Applies the header pet's effect as a party buff on the battle character that represents the
	/// header, matched by Chrdatainfo.UserUID equal to the PetUID. Each missing piece (header,
	/// party, character, effect, condition, condition state) ends the method quietly without a buff
	/// or alert.
	/// </summary>
	public static void HeaderPetSetBuff(List<Character> party, WorldManager.BattleMod mod, long CharacterUID)
	{
		PetInfo HeaderPet = null;
		GetHeaderPet(mod, CharacterUID, ref HeaderPet);
		if(HeaderPet == null) return;
		if(party == null || party.Count == 0) return;
		Character character = party.Find(rx => rx.Chrdatainfo.UserUID == HeaderPet.PetUID);
		if(character == null) return;
		HeaderPetEffectProperty property = GetHeaderPetEffectProperty(mod, CharacterUID);
		if(property == null) return;

		//DamageCondition 불러오기
		DamageConditionProperty damageCondition = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(property.DamageConditionID);
		if(damageCondition == null) return;
		//DamageCondition 상태 적용하기
		DamageConditonState MsgClient_Condition = DamageConditonState.CreateCondition(character);
		if(MsgClient_Condition == null) return;

		// The target changes are made on buffProperty, a new object filled by DeepCopy, and not on
		// the object returned by the damage condition table.
		DamageConditionProperty buffProperty = new DamageConditionProperty();
		GameUtil.DeepCopy(damageCondition, buffProperty);
		for(int i = 0; i < buffProperty.ActionInfoList.Count; i++) {
			DamageActionInfo actionInfo = buffProperty.ActionInfoList[i];
			// Every action except None is retargeted to the whole party, so the header's effect
			// reaches all members and not only the pet's character.
			if(actionInfo.Action == DamageAction.None) continue;
			actionInfo.m_Target = DamageTarget.PARTY;
			buffProperty.ActionInfoList[i] = actionInfo;
		}

		MsgClient_Condition.InitDefault(character, buffProperty);
		// 버프 알림
		QuestManager.Instance.DefaultBuffAlram(RealTimeAlramAction.AlramType.HEADERPET_BUFF, property);
	}

	// Where the pet is placed, as EQUIPPOS_ bits (the same bits the unequip request takes).
	static int IsEquipPetPos(long PetUID)
	{
		// Seizer membership is checked across the parties of all characters, and the tower list is
		// keyed by PetUID. A pet in no list returns 0.
		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		int pos = 0;
		if (userinfo.UserInfo2Game.QuestPetUID.Contains(PetUID)) pos |= EQUIPPOS_QUEST;
		if (userinfo.PetPvpPet.Contains(PetUID)) pos |= EQUIPPOS_PETPVP;

		PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
		foreach (List<SeizerPartyPet> party in seizerinfo.SeizerPartyPetList.Values)
		{
			if (party.Exists(rx => rx.PetUID == PetUID)) pos |= EQUIPPOS_SEIZER;
		}
		if (seizerinfo.SeizerTowerPetList.ContainsKey(PetUID)) pos |= EQUIPPOS_TOWER;
		return pos;
	}

	// The equip mark text of a pet, by its use (as the pet icons show it).
	public static string GetIsEquipPet(long PetUID)
	{
		// The message key is the name of the pet's PetUse value; a PetUID not in the inventory
		// uses the PET_USE_NONE key.
		PetInfo pet = cPacketManager.Instance.GetUserInfoResult().PetInventory.Find(rx => rx.PetUID == PetUID);
		PetInfo.e_PetUse use = pet == null ? PetInfo.e_PetUse.PET_USE_NONE : (PetInfo.e_PetUse)pet.PetUse;
		return Table<InGameMessageTable, GameMessage>.GetProperty(use.ToString()).text;
	}

	/// <summary>
	/// True when the pet holds any placement bit, whether quest, PvP, seizer party or tower.
	/// </summary>
	public static bool IsEquipPet(long PetUID)
	{
		int equipPetPos = IsEquipPetPos(PetUID);
		if(equipPetPos == 0) return false;
		return true;
	}
}
