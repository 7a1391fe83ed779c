/*
 * Holds the player's account snapshot from a user-info server reply and serves it to the rest of
 * the client. PROTOUnmarshall turns the protobuf payload into sub-objects (game, etc, inventory,
 * seizer, purchase, pet book, buff, guild) and lists of pets, characters and items. On a failed
 * result code it returns early, so the previously loaded data stays in place. The many getters and
 * setters read and write that state, and the helper methods answer questions about it: pet slots,
 * character levels, inventory limits and resource changes since a snapshot. Friend-summon reuse
 * timers keep a realtime stamp per payload usePet entry in m_dicFriendUseTimeList, which
 * SetFriendPet writes and the GetUpdateFriend methods read.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetUserInfoResult : cPacket
{
	public const int MONSET_CARD_MAX = 100;
	public const int MAX_PVP_PET = 2;
	public const int MAX_PETBATTLE_PET = 5;
	public const int MAX_Unlimited_Char = 6;
    /// <summary>
    /// Combined flag masks, passed whole to GetBuff by the event-buff lookups at the end of the
    /// class.
    /// </summary>
    private const EventBuffType ENCHANT_EVENT_TYPE = EventBuffType.ENCHANT_SALE | EventBuffType.ENCHANT_GREATE_SUCCESS_UP | EventBuffType.ENCHANT_POINT_UP;
    private const EventBuffType SHOP_EVENT_TYPE = EventBuffType.GEM_BUY_UP | EventBuffType.GOLD_BUY_UP | EventBuffType.ACTIVITY_BUY_UP;

	byte m_ResultCode;
	long m_UID;
	string m_strKaoNickName;
	public byte m_Authority;
	/// <summary>
	/// Set through WeekLeftWin, which also stamps m_leftweekTime with Time.realtimeSinceStartup at
	/// the moment of assignment.
	/// </summary>
	long m_WeekLeftMin;
	double m_leftweekTime;
	public bool m_bFirstLoginThisWeek;
	UInt16 m_MercenaryBonusLeftSec;
	
	byte m_CharacterCount;
	/// <summary>
	/// Character count at the last load or ResetCharacterCount; IsNewCharacter treats list
	/// positions at or past it as new.
	/// </summary>
	int m_oldcharacterCount;
	UInt16 m_PetCount;
	int m_PetMaterialItemCount;
	UInt16 m_MonsterCardCount;
	UInt16 m_ItemCount;
	int m_UniqueItemCount;
	
	UserInfo2Game m_UserInfo2Game = new UserInfo2Game();
	UserInfo2Etc m_UserInfo2Etc = new UserInfo2Etc();
	UserInfo2Inven m_UserInfo2Inven = new UserInfo2Inven();
	UserInfo2Seizer m_UserInfoSeizer = new UserInfo2Seizer();
	UserInfo2Purchase m_UserInfoPurchase = new UserInfo2Purchase();
	/// <summary>
	/// Nothing in this class writes to it except the OldUserInfoSeizer setter.
	/// </summary>
	UserInfo2Seizer m_OldUserInfoSeizer = new UserInfo2Seizer();
	public UserInfo2Event m_UserInfo2Event = new UserInfo2Event();
	List<UInt16> m_CardInven = new List<UInt16>();
	UserInfo2PetBook m_UserInfoPetBook = new UserInfo2PetBook();
	UserInfo2Guild m_UserInfoGuild = new UserInfo2Guild();
	List<CharacterDataInfo> m_Characters = new List<CharacterDataInfo>();
	List<PetInfo> m_PetInventory = new List<PetInfo>();
	List<PetMaterialItemInfo> m_PetMaterialItemInven = new List<PetMaterialItemInfo>();
	List<PetInfo> m_petbattleEquipPet = new List<PetInfo>();
	
	List<UInt16> m_Cards = new List<UInt16>();
	List<ItemInfo> m_ItemInven = new List<ItemInfo>();
	List<long> m_pvpPet = new List<long>();
	List<long> m_petPvpPet = new List<long>();
	List<MaterialItemInfo> m_MaterialItemInven = new List<MaterialItemInfo>();
	UserBuffInfo m_UserInfo2Buff = new UserBuffInfo();


	/// <summary>
	/// The protobuf message whose contents PROTOUnmarshall reads; getPayload, getResultCode and
	/// GetNotifyList expose it, and the friend-pet methods add to and look up in its usePet list.
	/// </summary>
	Proto_GetUserInfoResult m_PayLoad = new Proto_GetUserInfoResult();
	
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN = 1,
	}
	
	public enum e_Autority
	{
		AUTHORITY_NORAML = 0,
		AUTHORITY_GM = 1,
		AUTHORITY_BLOCK_CASH = 2,
		AUTHORITY_BLOCK_7 = 3,	//7일
		AUTHORITY_BLOCK_15 = 4,	//15일
		AUTHORITY_BLOCK_30 = 5,	//30일
		AUTHORITY_BLOCK_INFINITY = 6, //무기한
		AUTHORITY_TEMPORARY_BLOCK = 7, //임시 블록
		AUTHORITY_TEST_QA = 8, // Test 계정
		AUTHORITY_BLOCK_CHAT = 9, // 강제 채팅 정지에 사용
		AUTHORITY_WITHDRAW = 255
	};

	public enum INVEN_CHECK_TYPE
	{
		NONE = 0,
		PET,
		ITEM
	};

    /// <summary>
    /// Private, so instances come from cPacketManager.Instance.Allocate, as other code here does;
    /// the constructor only tags the packet with its ID.
    /// </summary>
    private PKT_GetUserInfoResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetUserInfoResult;
    }

    //골드, 잼 , 명예 감소 카운트
    public void AddCheckGoldCount(UserInfo2Inven.CheckMondeyCountDelegate func)
    {
        // The first subscriber is assigned and later ones are combined into the delegate, so
        // adding the same handler twice makes it run twice.
        if( m_UserInfo2Inven.CheckGoldCountFunc == null)
        {
            m_UserInfo2Inven.CheckGoldCountFunc = func;
        }
        else
        {
            m_UserInfo2Inven.CheckGoldCountFunc += func;
        }
    }
    public void AddCheckGemCount(UserInfo2Inven.CheckMondeyCountDelegate func)
    {
        if (m_UserInfo2Inven.CheckGemCountFunc == null)
        {
            m_UserInfo2Inven.CheckGemCountFunc = func;
        }
        else
        {
            m_UserInfo2Inven.CheckGemCountFunc += func;
        }
    }
    public void RemoveCheckGemCount(UserInfo2Inven.CheckMondeyCountDelegate func)
    {
        // Removing from a null delegate is skipped; removing a handler that was never added leaves
        // the list as it is.
        if (m_UserInfo2Inven.CheckGemCountFunc == null)
            return;
        m_UserInfo2Inven.CheckGemCountFunc -= func;
    }
    public void AddCheckHONORCount(UserInfo2Inven.CheckMondeyCountDelegate func)
    {
        if (m_UserInfo2Inven.CheckHonorCountFunc == null)
        {
            m_UserInfo2Inven.CheckHonorCountFunc = func;
        }
        else
        {
            m_UserInfo2Inven.CheckHonorCountFunc += func;
        }
    }

	//캐릭터 레벨 업 체크
	public void AddCheckLevelCount(UserInfo2Game.CheckCountDelegate func)
	{
		// The remove-then-add below keeps one registration of func per call. If func is already
		// present once, it is taken out and put back, so it still runs once per invocation.
		if( m_UserInfo2Game.CheckCountLevelFunc == null)
		{				
			m_UserInfo2Game.CheckCountLevelFunc = func; 	
			return;			
		}

        m_UserInfo2Game.CheckCountLevelFunc -= func;
		m_UserInfo2Game.CheckCountLevelFunc += func;
	}

    public void RemoveCheckLevelCount(UserInfo2Game.CheckCountDelegate func)
    {
        if (m_UserInfo2Game.CheckCountLevelFunc == null)
            return;

        m_UserInfo2Game.CheckCountLevelFunc -= func;
    }
    public override void PROTOClear()
	{
		// Clears the repeated fields, so the next fill does not append to entries from an earlier
		// reply. notifyList may be null, so it alone is guarded.
		m_PayLoad.petInventory.Clear();
		m_PayLoad.petPvpPet.Clear();
		m_PayLoad.characters.Clear();
		m_PayLoad.itemInven.Clear();
		m_PayLoad.materialItemInven.Clear();
		if (null != m_PayLoad.notifyList)
		{
			m_PayLoad.notifyList.Clear();
		}
	}
	
	public override void PROTOMarshall()
	{
	}
	
	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
		// Writes the stored value back through the property only so that the setter restamps
		// LeftWeekTime with the current realtime.
		WeekLeftWin = m_WeekLeftMin;
		// On failure the method stops here, before any clearing, so every list and sub-object
		// keeps the data from the last successful reply.
		if (m_ResultCode != (byte)e_ResultCode.SUCCESS) return;
	
		// These lists are emptied before refilling because each loop below appends. Without this,
		// a second reply would duplicate every pet, character and item.
		m_CardInven.Clear();
		m_PetInventory.Clear();
		m_PetMaterialItemInven.Clear();
		m_Characters.Clear();
		m_ItemInven.Clear();
		m_MaterialItemInven.Clear();
		m_UserInfo2Buff.Clear();

		m_petPvpPet.Clear();
		m_UserInfoSeizer.Clear();

		// An absent part reads as its defaults, as protobuf reads an absent message.
		m_UserInfo2Game.PROTOUnmarshall(m_PayLoad.userInfo2Game ?? new net.fenreto.dreamc.proto.UserInfoGame());
		m_UserInfo2Etc.PROTOUnmarshall(m_PayLoad.userInfo2Etc ?? new net.fenreto.dreamc.proto.UserInfoEtc());
		m_UserInfo2Inven.PROTOUnmarshall(m_PayLoad.userInfo2Inven);
		m_UserInfoPetBook.PROTOUnmarshall(m_PayLoad.userInfoPetBook ?? new net.fenreto.dreamc.proto.UserInfoPetBook());
		m_UserInfo2Buff.PROTOUnmarshall(m_PayLoad.userInfo2Buff ?? new net.fenreto.dreamc.proto.UserInfoBuff());
		m_UserInfoGuild.PROTOUnmarshall(m_PayLoad.userInfo2Guild ?? new net.fenreto.dreamc.proto.UserInfoGuild());
		m_UserInfoSeizer.PROTOUnmarshall(m_PayLoad.userInfo2Seizer);
		m_UserInfoPurchase.PROTOUnmarshall(m_PayLoad.userInfoPurchase);


        // Appends MAX_PVP_PET (2) zero UIDs to PvpPet. A zero UID matches no pet in GetPetInfo
        // unless some pet has UID zero, so these slots count as empty.
        for (int i=0; i < MAX_PVP_PET; ++i)
			m_pvpPet.Add(0);
		int tempCount = m_PayLoad.petPvpPet.Count;
		// With no pet-battle slots in the reply, five zero slots (MAX_PETBATTLE_PET) are made.
		// Otherwise the reply's UIDs are copied in order, so the list length follows the server
		// and may differ from five.
		if (tempCount == 0)
		{
			for (int i=0; i< MAX_PETBATTLE_PET; ++i)
				m_petPvpPet.Add(0);
		}
		else
		{
			for (int i=0; i<tempCount; ++i)
			{
				long petuid = m_PayLoad.petPvpPet[i];
				m_petPvpPet.Add(petuid);
			}
		}
		tempCount = 0;
		
		m_PetCount = (UInt16)m_PayLoad.petInventory.Count;
		for (int i = 0; i < m_PetCount; ++i)
		{
			PetInfo port = new PetInfo();
			port.PROTOUnmarshall(m_PayLoad.petInventory[i]);
			m_PetInventory.Add(port);
		}

		m_PetMaterialItemCount = m_PayLoad.petMaterialItemInven.Count;
		for (int i = 0; i < m_PetMaterialItemCount; ++i)
		{
			PetMaterialItemInfo port = new PetMaterialItemInfo();
			port.PROTOUnmarshall(m_PayLoad.petMaterialItemInven[i]);
			m_PetMaterialItemInven.Add(port);
		}

		// The count is stored as a byte, so it is taken modulo 256 and the loop reads only that
		// many characters.
		m_CharacterCount = (byte)m_PayLoad.characters.Count;
		for (int i = 0; i < m_CharacterCount; ++i)
		{
			CharacterDataInfo characterdata = new CharacterDataInfo();
			characterdata.PROTOUnmarshall(m_PayLoad.characters[i]);
			m_Characters.Add(characterdata);
		}
		// Makes every character loaded now count as old for IsNewCharacter.
		m_oldcharacterCount = m_Characters.Count;


		m_ItemCount = (UInt16)m_PayLoad.itemInven.Count;
		for (int i = 0; i < m_ItemCount; ++i)
		{
			ItemInfo item = new ItemInfo();
			item.PROTOUnmarshall(m_PayLoad.itemInven[i]);
			m_ItemInven.Add(item);
		}
	
		m_UniqueItemCount = m_PayLoad.materialItemInven.Count;
		for (int i = 0; i < m_UniqueItemCount; ++i)
		{
			MaterialItemInfo item = new MaterialItemInfo();
			item.PROTOUnmarshall(m_PayLoad.materialItemInven[i]);
			m_MaterialItemInven.Add(item);
		}

		// Each usePet entry in the reply is stamped with the current realtime by
		// SetFriendPet(DummyUserUsePetInfo). This makes its useTime count down from the moment of
		// loading.
		m_dicFriendUseTimeList.Clear();

		foreach (var itr in m_PayLoad.usePet)
		{
			SetFriendPet(itr);
		}
	}

	public byte ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			m_ResultCode = value;
		}
	}
	
	public long UID
	{
		get
		{
			return m_UID;
		}
		set
		{
			m_UID = value;
		}
	}
	public string KaoNickName 
	{
		get
		{
			return m_strKaoNickName;
		}
		set
		{
			m_strKaoNickName = value;
		}
	}

	
	public long WeekLeftWin
	{
	    get
		{
			return m_WeekLeftMin;
		}
		
		set
		{
			m_WeekLeftMin = value;
			// Records when the minutes value was received, so a caller can subtract elapsed
			// realtime from it.
			m_leftweekTime = Time.realtimeSinceStartup;
		}
	}
	
	public double LeftWeekTime
	{
		get
		{
			return m_leftweekTime;
		}
		set
		{
			m_leftweekTime = value;
		}
	}
	
	//UserInfoGame
	public UserInfo2Game UserInfo2Game
	{
		set
		{
			m_UserInfo2Game = value;
		}
		
		get
		{
			return m_UserInfo2Game;
		}
	}
	
	public UserInfo2Etc UserInfo2Etc
	{
		set
		{
			m_UserInfo2Etc = value;
		}
		
		get
		{
			return m_UserInfo2Etc;
		}
	}

	public UserInfo2Inven UserInfo2Inven
	{
		set
		{
			m_UserInfo2Inven = value;
		}
		
		get
		{
			return m_UserInfo2Inven;
		}
	}

	public UserInfo2Seizer UserInfo2Seizer
	{
		set
		{
			m_UserInfoSeizer = value;
		}
		
		get
		{
			return m_UserInfoSeizer;
		}
	}


	public UserInfo2Purchase UserInfoPurchase
	{
		set
		{
			m_UserInfoPurchase = value;
		}
		
		get
		{
			return m_UserInfoPurchase;
		}
	}

	public UserInfo2Seizer OldUserInfoSeizer
	{
		set
		{
			m_OldUserInfoSeizer = value;
		}
		
		get
		{
			return m_OldUserInfoSeizer;
		}
	}

	
	public List<UInt16> CardInven
	{
		set
		{
			m_CardInven = value;
		}
		
		get
		{
			return m_CardInven;
		}
	}


	
	public UserInfo2PetBook UserInfoPetBook
	{
		set
		{
			m_UserInfoPetBook = value;
		}
		
		get
		{
			return m_UserInfoPetBook;
		}
	}
	
	public UserInfo2Guild UserInfoGuild
	{
		set
		{
			m_UserInfoGuild = value;
		}
		
		get
		{
			return m_UserInfoGuild;
		}
	}

	public UInt16 MercenaryBonusLeftSec
	{
		set
		{
			m_MercenaryBonusLeftSec = value;
		}
		
		get
		{
			return m_MercenaryBonusLeftSec;
		}
	}
	
	public long LeaderCharacterUID
	{
		set
		{
			m_UserInfo2Game.LeaderCharacterUID = value;
		}
		get
		{
			return m_UserInfo2Game.LeaderCharacterUID;
		}
	}
	
	public byte CharacterCount
	{
		get
		{
			return m_CharacterCount;
		}
		set
		{
			m_CharacterCount = value;
		}
	}

	public List<CharacterDataInfo> Characters
	{
		set
		{
			m_Characters = value;
		}
		
		get
		{
			return m_Characters;
		}
		
	}


	public LevelStatusProperty GetLeaderLevelStatusProperty()
	{
		// Looks up the leader twice, taking its Index and CharLevel, and uses the pair to fetch
		// the level row.
		return LevelStatusTable.GetLevelProperty(GetLeaderCharacterDataInfo().Index, GetLeaderCharacterDataInfo().CharLevel);
	}
	
	public CharacterProperty GetLeaderCharacterProperty()
	{
		CharacterProperty charproperty = Table<CharacterTable, CharacterProperty> .GetProperty((int)(GetLeaderCharacterDataInfo().Index));
		
		return charproperty;
	}
	
	
	

	public CharacterDataInfo GetLeaderCharacterDataInfo()
	{
		// Finds the character whose UID equals the leader UID held in UserInfo2Game. Returns null
		// when no character matches, for example before any reply has loaded.
		CharacterDataInfo dataInfo = m_Characters.Find(x => x.CharacterUID == m_UserInfo2Game.LeaderCharacterUID);
		if (null == dataInfo) return null;
		

		// Writes the account UID into the found list entry itself, so later readers of that
		// CharacterDataInfo see it too.
		dataInfo.UserUID = m_UID;
		return dataInfo;
	}
	
	//캐릭터 정보 가져오기
	public CharacterDataInfo GetCharacterDataInfo(int count)
	{
		// Returns null for any position past the end of the list.
		if (count >= m_Characters.Count) return null;
		return m_Characters[count];
	}
	
	//가지고 있는 캐릭터 정보 가져오기
	public CharacterDataInfo GetCharacterDataInfo(CharacterProperty property)
	{
		// Matches on the character table ID, so the result is the first owned character of that
		// type, or null when none is owned.
		CharacterDataInfo dataInfo = m_Characters.Find(x => x.Index == property.ID);
		if (null == dataInfo) return null;
		
		return dataInfo;
	}
	
	
	public void ResetCharacterCount()
	{
		m_oldcharacterCount = m_Characters.Count;
	}
	public bool IsNewCharacter(int count)
	{
		// With three characters at the last reset, positions 0 to 2 give false and position 3
		// gives true.
		if( count < m_oldcharacterCount) return false;
		return true;
	}

	
	public UInt16 PetCount
	{
		set
		{
			m_PetCount = value;
		}
		
		get
		{
			return m_PetCount;
		}
	}
	
	public List<PetInfo> PetInventory
	{
		private set
		{
			m_PetInventory = value;
		}
		
		get
		{
			return m_PetInventory;
		}
	}

	public int PetMaterialItemCount
	{
		set
		{
			m_PetMaterialItemCount = value;
		}
		
		get
		{
			return m_PetMaterialItemCount;
		}
	}
	
	public List<PetMaterialItemInfo> PetMaterialItemInven
	{
		private set
		{
			m_PetMaterialItemInven = value;
		}
		
		get
		{
			return m_PetMaterialItemInven;
		}
	}	
	
	public UInt16 Level
	{
		set
		{
			m_UserInfo2Game.CharLevel = value;
		}
		
		get
		{
			return m_UserInfo2Game.CharLevel;
		}
	}
	
	public UInt16 SP
	{
		set
		{
			m_UserInfo2Game.TotalSkillPoint = value;
		}
		
		get
		{
			return m_UserInfo2Game.TotalSkillPoint;
		}
	}
	
	public UInt32 Exp
	{
		set
		{
			m_UserInfo2Game.CharExp = value;
		}
		
		get
		{
			return m_UserInfo2Game.CharExp;
		}
	}
	
	public UInt32 Gem
	{
		set
		{
			m_UserInfo2Inven.Gem = value;
		}
		
		get
		{
			return m_UserInfo2Inven.Gem;
		}
	}
	
	public UInt32 Gold
	{
		set
		{
			m_UserInfo2Inven.Gold = value;
		}
		
		get
		{
			return m_UserInfo2Inven.Gold;
		}
	}
	
	public UInt32 Heart
	{
		set
		{
			m_UserInfo2Inven.Heart = value;
		}
		
		get
		{
			return m_UserInfo2Inven.Heart;
		}
	}

	//퀘스트중에 사용할 펫 정보 가져 오기
	public PetInfo GetPetInfo(int index)
	{
		// Reads a quest pet slot from UserInfo2Game. A zero UID means the slot is unused and gives
		// null, as does a UID for a pet that is no longer in the inventory.
		long petuid = this.UserInfo2Game.QuestPetUID[index];
		if (petuid == 0) return null;
		PetInfo petInfo = PetInventory.Find(x => x.PetUID == petuid);
		if (null == petInfo) return null;

		return petInfo;
	}
	//펫유아이디로 펫정보 가져오기
	public PetInfo GetPetInfo(long uid)
	{
		PetInfo petInfo = PetInventory.Find(x => x.PetUID == uid);
		if (null == petInfo) return null;
		
		return petInfo;
	}
	//Pvp 교환 펫 정보.
	public PetInfo GetPvpPetInfo(int index)
	{
		// Positions past the end of the slot list give null rather than an exception.
		if (PvpPet.Count <= index) return null;

		long petUID = PvpPet[index];
		return GetPetInfo(petUID);
	}

	//펫 배틀 교환 펫 정보.
	public PetInfo GetPetBattlePetInfo(int index)
	{
		if (PetPvpPet.Count <= index) return null;
		
		long petUID = PetPvpPet[index];
		return GetPetInfo(petUID);
	}
	/// <summary>
	/// True when no slot resolves to an owned pet; zero UIDs and UIDs of pets no longer owned both
	/// count as empty.
	/// </summary>
	public bool IsEmptyPetBattlePet()
	{
		foreach( var itr in PetPvpPet )
		{
			PetInfo port = GetPetInfo(itr);
			if (null == port) continue;
			else return false;
		}
		return true;
	}
	
	/// <summary>
	/// Counts the slots that resolve to owned pets and is true only when that count equals five.
	/// With three resolving slots out of five, both this and IsEmptyPetBattlePet return false.
	/// </summary>
	public bool IsFullPetBattlePet()
	{
		int count = 0;
		foreach( var itr in PetPvpPet )
		{
			PetInfo port = GetPetInfo(itr);
			if (null == port) continue;
			else count++;
		}
		if (count == MAX_PETBATTLE_PET) return true;
		
		return false;
	}
	public bool IsEmptyPvpPet()
	{
		foreach( var itr in PvpPet )
		{
			PetInfo port = GetPetInfo(itr);
			if (null == port) continue;
			else return false;
		}
		return true;
	}
	
	public bool IsFullPvpPet()
	{
		int count = 0;
		foreach( var itr in PvpPet )
		{
			PetInfo port = GetPetInfo(itr);
			if (null == port) continue;
			else count++;
		}
		// True only when both PvP slots (MAX_PVP_PET) hold pets that are still owned.
		if (count == MAX_PVP_PET) return true;
		
		return false;
	}


	
	public bool CharacterLevelCheck(int level)
	{
		// True only when every character is below the given level, and also when there are no
		// characters. With levels 10 and 20, a check for 15 gives false and a check for 21 gives
		// true.
		foreach( var itr in m_Characters )
		{
			if (level <= itr.CharLevel ) return false;
		}
		return true;
	}
	
	public bool CharacterLevelCheck(long uid, int level)
	{
		foreach( var itr in m_Characters )
		{
			// Skips the character with the given UID and is true if any other character has
			// reached the level.
			if( itr.CharacterUID == uid) continue;
			if( itr.CharLevel >= level ) return true;
		}
		return false;
	}

	public bool IsSmartPopupThirtyDays()
	{
		bool bopen = false;
		// Both values come from the purchase info. A 30-day plan with 500 seconds left and a
		// reward timer of 200 gives true; a zero plan time gives false.
		if( 0 < UserInfoPurchase.flatRateLeftSec && 
		   UserInfoPurchase.flatRateLeftSec > UserInfoPurchase.flatRateRewardLeftSec)
		{
			bopen = true;
		}
		return bopen;
	}

	public int GetMaxCharacterLevel()
	{
		// Gives 0 when there are no characters.
		int level = 0;
		foreach( var itr in m_Characters )
		{
			if (level < itr.CharLevel ) level = itr.CharLevel;
		}
		return level;
	}

	public bool IsMaxCheckUniqueInven(int materialtype, int uniquetype)
	{
		int maxmaterial = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.UNIQUE_MATERIAL_ITEM_MAX);
		int Extraslot = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.LOTTY_COUNT_MAX);
		// Takes the lottery extra slots off the unique-material maximum: with a maximum of 100 and
		// 10 extra, any matching item with more than 90 gives true.
		int maxSlot = maxmaterial - Extraslot;
		
		foreach( var itr in m_MaterialItemInven )
		{
			UniqueMaterialProperty upro = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty( itr.Index);
			if( upro.MaterialType != materialtype) continue;
			// A uniquetype of zero matches every unique type within the material type.
			if( uniquetype != 0 && upro.UniqueType != uniquetype ) continue;
			
			if(itr.Count > maxSlot) return true;
		}
		
		return false;
	}


	public List<PetInfo> PetBattleEquipPet
	{
		set
		{
			m_petbattleEquipPet = value;
		}
		
		get
		{
			return m_petbattleEquipPet;
		}
	}
	
	public UInt16 MonsterCardCount
	{
		set
		{
			m_MonsterCardCount = value;
		}
		
		get
		{
			return m_MonsterCardCount;
		}
	}
	
	public List<UInt16> Cards 
	{
		set
		{
			m_Cards = value;
		}
		
		get
		{
			return m_Cards;
		}
	}

	public UInt16 ItemCount
	{
		set
		{
			m_ItemCount = value;
		}
		
		get
		{
			return m_ItemCount;
		}
	}
	
	public List<ItemInfo> ItemInven
	{
		set
		{
			m_ItemInven = value;
		}
		
		get
		{
			return m_ItemInven;
		}
	}

	//PVP 보낼 펫 정보.
	public List<long> PvpPet
	{
		set
		{
			m_pvpPet = value;
		}
		
		get
		{
			return m_pvpPet; 
		}
	}
	
	public List<long> PetPvpPet
	{
		set
		{
			m_petPvpPet = value;
		}
		
		get
		{
			return m_petPvpPet; 
		}
	}

	public int GetEquipItem(ItemInfo.e_ItemEquipPos equippos)
	{
		CharacterDataInfo charinfo = GetLeaderCharacterDataInfo();
		// With no leader character loaded, 0 is returned for every equip position.
		if( null == charinfo) return 0;
		return charinfo.GetEquipIndex(equippos);
	}

	public int UnLimitedCharacterNumber { get; set; }

	public List<MaterialItemInfo> MaterialItemInven
	{
		set
		{
			m_MaterialItemInven = value;
		}
		
		get
		{
			return m_MaterialItemInven;
		}
	}

	public int UniqueItemCount
	{
		set
		{
			m_UniqueItemCount = value;
		}
		
		get
		{
			return m_UniqueItemCount;
		}
	}

	public UserBuffInfo UserInfo2Buff
	{
		set
		{
			m_UserInfo2Buff = value;
		}
		
		get
		{
			return m_UserInfo2Buff;
		}
	}
	

	public long LastLoginTime
	{
		get
		{
			return m_UserInfo2Etc.LastLoginTime;
		}
	}


	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}
	
	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	public long GetPromotionPetReuseTime(int petindex)
	{
		long tempreusetime = 0;

		// Returns the useTime of the first usePet entry with that pet ID as sent by the server,
		// with no elapsed time taken off; 0 when none matches.
		foreach (var itr in m_PayLoad.usePet)
		{
			if( itr.usePetId == petindex )
			{
				tempreusetime = itr.useTime;
				break;
			}
		}
		return tempreusetime;
	}
	
	
	
	//친구에게 소환한 펫 셋팅
	Dictionary<DummyUserUsePetInfo, float> m_dicFriendUseTimeList = new Dictionary<DummyUserUsePetInfo, float>();
	public void SetFriendPet(long uid)
	{
		// The lookup casts uid to int, so only its low 32 bits are compared with usePetId.
		DummyUserUsePetInfo petinfo = m_PayLoad.usePet.Find(x => x.usePetId == (int)uid);
		int usetime = 0;
		// A friend in the buddy list gets the friend-summon reuse time when its UserUID differs
		// from its PetIndex, otherwise the promotion reuse time. The buddy entry also gets this
		// time and its own start stamp.
		if( SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(uid) )
		{
			BuddyInfo buddy = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[uid];
			if( buddy.UserUID != buddy.PetIndex )
			{
				usetime = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.FRIEND_SUMMON_REUSETIME );
			}
			else
			{
				usetime = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.PROMOTION_REUSETIME );
			}
			buddy.QuestReuseLeftTime = usetime;
			buddy.UseLeftSceneTime = Time.realtimeSinceStartup;
		}
		else
		{
			// When the user is not a buddy, the guild member list held by the pooled guild-member
			// packet decides: a guild member gets the friend-summon time, anyone else the
			// promotion time.
			PKT_GetGuildMemberListResult pkt = cPacketManager.Instance.
				Allocate((UInt32)ePacketID.PKT_GetGuildMemberListResult) 
					as PKT_GetGuildMemberListResult;
			GuildMemberInfo guildinfo = pkt.GuildMemberList.Find( x=> x.UserUid == uid);
			if( null != guildinfo)
			{
				usetime = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.FRIEND_SUMMON_REUSETIME );
			}
			else
			{
				usetime = (int)GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.PROMOTION_REUSETIME );
			}
		}

		// With no existing entry for this pet ID, a new one is added to the payload, so the
		// GetUpdateFriend methods and GetPromotionPetReuseTime find it from now on.
		if( null == petinfo )
		{
			petinfo = new DummyUserUsePetInfo();
			petinfo.usePetId = (int)uid;
			m_PayLoad.usePet.Add(petinfo);
		}
		petinfo.useTime = usetime;

		float curTime = Time.realtimeSinceStartup;
		
		// Adds the entry if missing, then stamps it with the current time in either case,
		// restarting the countdown.
		if( false == m_dicFriendUseTimeList.ContainsKey(petinfo))
			m_dicFriendUseTimeList.Add(petinfo, curTime);
		
		m_dicFriendUseTimeList[petinfo]	= curTime;
	}

	public void SetFriendPet(DummyUserUsePetInfo dpet)
	{
		float curTime = Time.realtimeSinceStartup;
		
		if( false == m_dicFriendUseTimeList.ContainsKey(dpet))
			m_dicFriendUseTimeList.Add(dpet, curTime);
		
		m_dicFriendUseTimeList[dpet]	= curTime;
	}

	public long GetUpdateFriendUseTime(long uid)
	{
		DummyUserUsePetInfo dpet =  m_PayLoad.usePet.Find(x => x.usePetId == (int)uid);

		long leftTime = 0;
		if( null != dpet && m_dicFriendUseTimeList.ContainsKey(dpet) )
		{
			// Takes the whole seconds elapsed since the stamp off useTime. With useTime 600, a
			// stamp at 100.0 and a current realtime of 250.7, 150 seconds have passed and 450 is
			// returned. A negative result is clamped to 0, as is an untracked pet.
			leftTime = dpet.useTime - (long)( Time.realtimeSinceStartup - m_dicFriendUseTimeList[dpet]);
		}

		if( leftTime < 0) leftTime = 0;
		return leftTime;
	}

	public long GetUpdateFriendUseLeftTime(long uid)
	{
		DummyUserUsePetInfo dpet =  m_PayLoad.usePet.Find(x => x.usePetId == (int)uid);
		
		long leftTime = 0;
		if( null != dpet && m_dicFriendUseTimeList.ContainsKey(dpet) )
		{
			// Returns the full reuse time of a tracked pet, with no elapsed time taken off.
			leftTime = dpet.useTime ;
		}
		
		if( leftTime < 0) leftTime = 0;
		return leftTime;
	}

	public double GetUpdateFriendUseLeftSceneTime(long uid)
	{
		DummyUserUsePetInfo dpet =  m_PayLoad.usePet.Find(x => x.usePetId == (int)uid);
		
		double leftTime = 0.0;
		if( null != dpet && m_dicFriendUseTimeList.ContainsKey(dpet) )
		{
			// Returns the realtime stamp at which the countdown began, not a remaining time; 0
			// when the pet is not tracked.
			leftTime = m_dicFriendUseTimeList[dpet] ;
		}
		
		if( leftTime < 0.0) leftTime = 0.0;
		return leftTime;
	}


	public INVEN_CHECK_TYPE IsInvenCheck()
	{
		// Reads the user-info packet held by cPacketManager rather than this instance. The pet
		// inventory is checked first, so when both are full PET is returned.
		PKT_GetUserInfoResult pkt = cPacketManager.Instance.GetUserInfoResult();
		if( pkt.PetInventory.Count >= pkt.UserInfo2Inven.PetInvenSize) return INVEN_CHECK_TYPE.PET;
		if ( pkt.ItemInven.Count >= pkt.UserInfo2Inven.ItemInvenSize) return INVEN_CHECK_TYPE.ITEM;
		
		return INVEN_CHECK_TYPE.NONE;
	}

	public void UpdateOldResource()
	{
		// Snapshots the current mithril and material counts as the old values, so SetResource
		// later reports how much each changed since this call.
		m_UserInfoSeizer.OldMithRil = m_UserInfoSeizer.MithRil;
		foreach( var itr in m_MaterialItemInven )
		{
			itr.OldCount = itr.Count;
		}
	}

	public int SetResource( SEIZER_RESOURCE_TYPE resourcetype)
	{
		// Gem and gold changes come from the WALLET notify: with an old gold of 1000 and a new
		// gold of 1500 the result is 500. Without that notify they give 0.
		WalletInfo wallet = cPacket.Notify_nfo.GetNotifyInfo<WalletInfo>(net.fenreto.dreamc.proto.NotifyType.WALLET);
		switch( resourcetype)
		{
		case SEIZER_RESOURCE_TYPE.GEM:
			if( null == wallet) return 0;
			return (int)(wallet.Gem - wallet.OldWallet.Gem);
		case SEIZER_RESOURCE_TYPE.GOLD:
			if( null == wallet) return 0;
			return (int)(wallet.Gold - wallet.OldWallet.Gold);
		case SEIZER_RESOURCE_TYPE.MITHRIL:
			// Mithril is read from the pooled user-info packet, using the old value set by
			// UpdateOldResource.
			PKT_GetUserInfoResult pkt = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetUserInfoResult);
			return (int)(pkt.UserInfo2Seizer.MithRil - pkt.UserInfo2Seizer.OldMithRil);
		}

		int tempCount = 0;
		// Any other resource type is looked up among material items. The first item whose seizer
		// resource type matches gives its count change; no match gives 0.
		foreach( var itr in m_MaterialItemInven )
		{
			SEIZER_RESOURCE_TYPE seizertype = SingletonMonoBehaviour<SeizerManager>.Instance.GetResourceSeizerType(itr.Index);
			if( seizertype == resourcetype)
			{
				tempCount = itr.Count - itr.OldCount;
				break;
			}
		}

		return tempCount;
	}

    public long GetShopEventBuffTime()
    {
        return GetEventBuffTime(SHOP_EVENT_TYPE);
    }

    public long GetEnchantEventBuffTime()
    {
        return GetEventBuffTime(ENCHANT_EVENT_TYPE);
    }

    public BuffInfo GetEnchantEventBuff()
    {
        return GetEventBuff(ENCHANT_EVENT_TYPE);
    }

    private BuffInfo GetEventBuff(EventBuffType type)
    {
        long time = 0;
        // MAX is used as the not-found marker until a group with a positive buff time is seen.
        EventBuffGroupType findtype = EventBuffGroupType.MAX;

        // Walks every event group from Event through Manage and keeps the group with
        // the largest positive buff time. Because the test is strict, a later group with an equal
        // time replaces an earlier one.
        for (int i = (int)EventBuffGroupType.Event; i <= (int)EventBuffGroupType.Manage; i++)
        {
            EventBuffProperty property = m_UserInfo2Buff.GetBuff((EventBuffGroupType)i, type);

            if (property == null)
                continue;

            long buffime = m_UserInfo2Buff.GetBuffTime((EventBuffGroupType)i);

            if (buffime <= 0 || time > buffime)
                continue;

            time = buffime;
            findtype = (EventBuffGroupType)i;
        }

        // Returns null when no group with a matching buff has time left. Otherwise it returns the
        // first entry in BuffList belonging to the chosen group.
        if (time == 0 || findtype == EventBuffGroupType.MAX)
            return null;
        
        return m_UserInfo2Buff.BuffList.Find(x => x.BuffGroup == findtype);
    }

    /// <summary>
    /// Uses the same group scan as GetEventBuff but returns the largest positive buff time among
    /// groups that carry a buff of the given type, or 0 when none has time left.
    /// </summary>
    private long GetEventBuffTime(EventBuffType type)
    {
        long time = 0;

        for (int i = (int)EventBuffGroupType.Event; i <= (int)EventBuffGroupType.Manage; i++)
        {
            EventBuffProperty property = m_UserInfo2Buff.GetBuff((EventBuffGroupType)i, type);

            if( property == null)
                continue;

            long buffime = m_UserInfo2Buff.GetBuffTime((EventBuffGroupType)i);

            if (buffime <= 0 || time > buffime)
                continue;

            time = buffime;
        }

        if (time == 0)
            return 0;

        return time;
    }
}
