/*
 * Turns a batch of server notifications into updates of the client's cached game data, and keeps
 * the latest decoded object of each notification type so other code can read it. ProtoUnmarshall
 * records the packet ID. For each entry it copies the payload bytes into a fresh MemoryStream and
 * passes it to SetNotify. SetNotify picks a handler by notification type; the handler deserializes
 * the matching protobuf message and merges it into result objects obtained from cPacketManager.
 * Most handlers then call SetDate, which replaces any earlier entry of that type in m_NotifyList;
 * GetNotifyInfo and GetNotifyInfoList read those entries. After each entry, NotifySendLog may send
 * a game log; at present only completed achievement updates do, and they read back the entry
 * SetDate just stored.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using net.fenreto.dreamc.proto;
using ProtoBuf;
using System;

/// <summary>
/// An empty menu path keeps this type out of Unity's Add Component menu. The class itself has no
/// base class, so it is created with new rather than attached to a GameObject.
/// </summary>
[AddComponentMenu("")]
public class Notify 
{
	/// <summary>
	/// ID of the batch last handed to ProtoUnmarshall. It stays 0 until then, and a call with a
	/// null list leaves it unchanged.
	/// </summary>
	private uint m_PacketID = 0;
	public uint PacketID
	{
		get
		{
			return m_PacketID;
		}
		set
		{
			m_PacketID = value;
		}
	}

    /// <summary>
    /// Field initializers run before this body, so m_NotifyList already exists here and Clear just
    /// leaves it empty.
    /// </summary>
    public Notify()
	{
		m_NotifyList.Clear();
	}
	/// <summary>
	/// One Notify_Info per notification type, each holding the type and the object its handler
	/// chose to store. Entries survive from batch to batch until SetDate replaces that type or
	/// Clear is called.
	/// </summary>
	public List<Notify_Info> m_NotifyList = new List<Notify_Info>();

	/// <summary>
	/// Empties the stored notifications only; m_PacketID keeps its value.
	/// </summary>
	public void Clear()
	{
		m_NotifyList.Clear();
	}

	/// <summary>
	/// Returns the stored object of the first entry with this type, cast to T. When no entry
	/// matches it returns default(T), which is null for class types. A T that does not match the
	/// stored object throws InvalidCastException. For example, LUCK_POINT stores a boxed int, so
	/// reading it as int works but reading it as long throws.
	/// </summary>
	public T GetNotifyInfo<T>(NotifyType type) 
	{
        Notify_Info _item = new Notify_Info();
		// Find returns null when nothing matches, and the check below turns that into default(T).
		_item = m_NotifyList.Find( (Notify_Info rx) => { return rx.m_Type == type; } );
		if( _item == null )
		{
			return default(T);
		}
		return (T) _item.m_Notify;
	}

	/// <summary>
	/// FindAll returns a new list of every entry with this type, or an empty list when there are
	/// none. Because SetDate replaces older entries, the list normally holds zero or one item.
	/// Changing the returned list leaves m_NotifyList alone, but the Notify_Info objects in it are
	/// shared.
	/// </summary>
	public List<Notify_Info> GetNotifyInfoList(NotifyType type)
	{
		List<Notify_Info> _list = new List<Notify_Info>();
		_list = m_NotifyList.FindAll( (Notify_Info rx) => { return rx.m_Type == type; } );

		return _list;
	}
	
	
	/// <summary>
	/// Scratch key/value set for one outgoing game log. It is cleared before each log is built and
	/// after it is sent, because Dictionary.Add throws on a key that is already present.
	/// </summary>
	private Dictionary<string, object> m_logList = new Dictionary<string, object>(); // Log 활용 Dic
	/// <summary>
	/// Entries are handled in list order, so if one batch holds two entries of the same type, the
	/// later one is the one kept. The list of earlier stored notifications is not cleared here.
	/// </summary>
	public void ProtoUnmarshall( List<net.fenreto.dreamc.proto.NotifyInfo> ProtoNotifyList , uint _PacketID)
	{
		if( ProtoNotifyList == null ) return;
		m_PacketID = _PacketID;

		// Each entry gets its own serializer and stream, so no read position or state carries over
		// from one payload to the next.
		foreach( net.fenreto.dreamc.proto.NotifyInfo _info in ProtoNotifyList )
        {
			GameProtocolSerializer _gameSerializer = new GameProtocolSerializer();
            MemoryStream ms = new MemoryStream();

            // A null entry or an entry with no payload is skipped completely: no handler runs,
            // nothing is stored and no log is sent.
            if (_info == null || _info.payload == null) { continue; }

            ms.Write(_info.payload, 0, _info.payload.Length);
			// Write leaves the position at the end of the data. Without this rewind the
			// deserializer would start at the end and see no bytes.
			ms.Position = 0;
            SetNotify(_info.notifyType, ms, _gameSerializer);

            // Logging runs after the handler on purpose: NotifySendLogAchieve looks up the entry
            // the handler just stored through SetDate.
            NotifySendLog(_info.notifyType);
        }
    }
	
	/// <summary>
	/// Builds one log entry for the given type and sends it through PlatformHelper. Only
	/// UPDATE_ACHIEVE reaches the sending code; every other type returns at the switch.
	/// </summary>
	private void NotifySendLog(NotifyType type)
	{
		// Recreates the dictionary if it was ever set to null, so the Clear and Add calls below
		// always have an object to work on.
		if( m_logList == null ) m_logList = new Dictionary<string, object>();
        e_MarbleLog _Log = e_MarbleLog.None;
        m_logList.Clear();

        DateTime logTime = DateTime.Now;
        // Uses local time in 24-hour form; for example, 2:05:09 PM becomes "… 14:05:09".
        string _dateStr = logTime.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add( "Now",  _dateStr );

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        switch( (int)type)
        {
        case (int)net.fenreto.dreamc.proto.NotifyType.UPDATE_ACHIEVE : // 업적,미션 달성 NOTIFY_ACHIEVE_INFO
            {
                // Passed by ref so the helper can change _Log to Mission, which it does only when
                // the stored mission is complete. Otherwise _Log stays None.
                NotifySendLogAchieve(ref _Log, type);
            }break;
        default:
            return;
        }

        // Looks up the log IDs for the chosen log kind. If the table has no property for it,
        // nothing is sent and m_logList keeps its fields until the next call clears it.
        MarbleLogProperty _property = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(_Log);
        if( _property == null ) return;
        // Sends the table's log and detail IDs with the current user UID and every field collected
        // in m_logList.
        PlatformHelper.SendGameLog( _property.LogID , _property.LogDetailID, cLinkManager.Instance._UserUID, m_logList );
        m_logList.Clear();
	}
	
	/// <summary>
	/// Hands the payload stream to one handler, chosen by notification type. Each handler
	/// deserializes from the stream's current position. Types not listed fall through to an empty
	/// default: nothing is decoded or stored, but ProtoUnmarshall still calls NotifySendLog for
	/// them.
	/// </summary>
	private void SetNotify( net.fenreto.dreamc.proto.NotifyType type, MemoryStream ms, GameProtocolSerializer _gameSerializer )
	{
		switch( (int)type )
        {
            case (int)net.fenreto.dreamc.proto.NotifyType.INVEN:      // USERINFO  
               {
                    NotifyUserInven( ms , type, _gameSerializer );
               } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.WALLET:          // Gem, Gold
                {
                    NotifyWallet( ms, type ,_gameSerializer );
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.CHARACTER_INFO:  // 유저의 캐릭터 정보
                {
                    NotifyCharacterInfo( ms, type, _gameSerializer );
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.MODIFY_PET:             // Pet정보 
                {
                    NotifyModifyPet( ms, type, _gameSerializer );
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.MODIFY_ITEM:            // Item정보 
                {
                    NotifyModifyItem( ms, type, _gameSerializer );
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.GAME:
                {
                    NotifyInfoUserGame( ms, type, _gameSerializer );
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.REMOVE_ITEM:     // 장착하고 있는 아이템 제거
                {
                    NotifyRemoveItem( ms, type, _gameSerializer);
                } break;

            case (int)net.fenreto.dreamc.proto.NotifyType.PETBOOK_MASTER:     // 펫 도감 완성
                {
                    NotifyPetBookComplete( ms, type, _gameSerializer);
                } break;

            case (int)net.fenreto.dreamc.proto.NotifyType.REMOVE_PET:      // 펫 제거 
                {
                    NotifyRemovePet(ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.UPDATE_ACHIEVE : // 업적,미션 달성 NOTIFY_ACHIEVE_INFO
                {
                    NotifyUpdateAchieve(ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.PETBOOK_NEW:     // 펫 도감 
                {
                    NotifyPetBookNew( ms, type, _gameSerializer);
                } break;            
            case (int)net.fenreto.dreamc.proto.NotifyType.ADD_BUDDY:     // 친구 추가 
                {
                    NotifyAddBuddy( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.ADD_MATERIAL_ITEM:     // 재료템 추가 
                {
                    NotifyAddMaterialItem( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.REMOVE_MATERIAL_ITEM:     // 재료템 삭제 
                {
                    NotifyRemoveMaterialItem( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.BUFF_INFO:     // 유저 버프
                {
                    NotifyUserBuffInfo( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.LUCK_POINT :     // 유저 럭 포인트
                {
                    NotifyLuckPoint( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.ADD_SEIZER_TOWER :     // 본진 상품 획득
                {
                    NotifyAddSeizerTower( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.MODIFY_GUILD :     // 길드
                {
                    NotifyModifyGuild( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.GUILD_HEART :     // 길드 하트(길드원)
                {
                    NotifyModifyGuildHeart( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.GUILD_MEMBER :     // 길드원(단원)
                {
                    NotifyModifyGuildMember( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.UNIQUE_ITEM:     // 유니크 아템 업데이트
                {
                    NotifyUniqueItem( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.ADD_EQUIP_ITEM:     // 장비 아이템 추가
                {
                    NotifyADDEquipItem( ms, type, _gameSerializer);
                } break;

            case (int)net.fenreto.dreamc.proto.NotifyType.SEIZER_RANK_TOWER:     // 본진 랭킹
                {
                    NotifySeizerRankTower( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.ADD_PET_MATERIAL_ITEM:     // 펫 제련재료템 추가 - 퀘스트
                {
                    NotifyAddPetMaterialItem( ms, type, _gameSerializer);
                } break;
            case (int)net.fenreto.dreamc.proto.NotifyType.REMOVE_PET_MATERIAL_ITEM:     // 펫 제련재료템 삭제 
                {
                    NotifyRemovePetMaterialItem( ms, type, _gameSerializer);
                } break;

            case (int)net.fenreto.dreamc.proto.NotifyType.ADD_ACHIEVE :	// 업적.미션 기존에 획득했었는데 완료처리 되는 경우
                {
                    NotifyAdd_Achieve(ms, type, _gameSerializer);
                } break;
			case (int)net.fenreto.dreamc.proto.NotifyType.LOTTERY_GRADE :
				{
					NotifyLottery_Grade( ms, type, _gameSerializer);
				} break;

            case (int)net.fenreto.dreamc.proto.NotifyType.SEIZER :
                {
					NotifyUserInfoSeizer( ms, type, _gameSerializer);
				} break;

            case (int)net.fenreto.dreamc.proto.NotifyType.SEIZER_RANK :     // 본진 점령전 랭킹
                {
                    NotifySeizerRankInfo( ms, type, _gameSerializer);
                } break;

            case (int)net.fenreto.dreamc.proto.NotifyType.MODIFY_PURCHASE :
                {
                    NotifyPurchasekInfo( ms, type, _gameSerializer);
                } break;
            default:
                {

                } break;
        }
	}

	/// <summary>
	/// Message decoded by the most recent SEIZER_RANK_TOWER notification.
	/// </summary>
	private net.fenreto.dreamc.proto.NotifySeizerRankTower notifyseizerRankTower;
    /// <summary>
    /// Decodes one tower ranking and inserts or updates it in the cached seizer result's RankTower
    /// dictionary, keyed by towerId. Nothing is stored in m_NotifyList for this type.
    /// </summary>
    private void NotifySeizerRankTower( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		// The field is reset and rebuilt on every call, so each payload is read into a new, empty
		// message.
		notifyseizerRankTower = null;
		if( notifyseizerRankTower == null )
		{
            notifyseizerRankTower = new net.fenreto.dreamc.proto.NotifySeizerRankTower();
		}
		_gameSerializer.Deserialize( ms, notifyseizerRankTower, notifyseizerRankTower.GetType());

		PKT_GetSeizerInfoResult _profile = cPacketManager.Instance.GetSeizerInfoResult();
		net.fenreto.dreamc.proto.SeizerRankTower _Rank = notifyseizerRankTower.rankTowerInfo;

		// For a known tower, the decoded values are deep-copied into the object already in the
		// dictionary, so any code holding that object sees the new ranking. For a new tower, a
		// separate copy is added, so the dictionary never holds the decoded message itself.
		if( _profile.RankTower.ContainsKey( _Rank.towerId ) )
		{
			net.fenreto.dreamc.proto.SeizerRankTower _ReqRankItem = _profile.RankTower[ notifyseizerRankTower.rankTowerInfo.towerId ];
			GameUtil.DeepCopy( _Rank , _ReqRankItem );
			_profile.RankTower[ notifyseizerRankTower.rankTowerInfo.towerId ] = _ReqRankItem;
		}
		else 
		{
			net.fenreto.dreamc.proto.SeizerRankTower _ReqRankItem = new net.fenreto.dreamc.proto.SeizerRankTower();
			GameUtil.DeepCopy( _Rank , _ReqRankItem );
			_profile.RankTower.Add( notifyseizerRankTower.rankTowerInfo.towerId , _ReqRankItem );
		}
	}

    /// <summary>
    /// Merges a full inventory update into the cached user info. A temporary UserInfo2Inven is
    /// first given the cached inventory through SetOldInven, then the new message is unmarshalled
    /// into it. The listed fields are then copied back one by one, so the cached UserInfo2Inven
    /// object stays the same instance. Fields not listed, such as LuckPoint and Lottery_Grade, keep
    /// their old values.
    /// </summary>
    private void NotifyUserInven( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        NotifyUserInven _NotifyItem = new net.fenreto.dreamc.proto.NotifyUserInven();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        UserInfo2Inven _charInfo = new UserInfo2Inven();
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();

		_charInfo.SetOldInven( _profile.UserInfo2Inven );
        _charInfo.PROTOUnmarshall( _NotifyItem.userInven );

		_profile.UserInfo2Inven.Gem = _charInfo.Gem;
		_profile.UserInfo2Inven.Gold = _charInfo.Gold;
		_profile.UserInfo2Inven.ChestItem = _charInfo.ChestItem;
		_profile.UserInfo2Inven.ChestKey = _charInfo.ChestKey;
		_profile.UserInfo2Inven.Energy = _charInfo.Energy;
		_profile.UserInfo2Inven.Activity = _charInfo.Activity;
		_profile.UserInfo2Inven.ActivityLeftTime = _charInfo.ActivityLeftTime;
		_profile.UserInfo2Inven.PvpEnergyLeftTime = _charInfo.PvpEnergyLeftTime;
		_profile.UserInfo2Inven.PetPvpEnergyLeftTime = _charInfo.PetPvpEnergyLeftTime;
		_profile.UserInfo2Inven.UnlimitedEnergyChargeTime = _charInfo.UnlimitedEnergyChargeTime;
		_profile.UserInfo2Inven.Heart = _charInfo.Heart;
		_profile.UserInfo2Inven.PetInvenSize = _charInfo.PetInvenSize;
		_profile.UserInfo2Inven.ItemInvenSize = _charInfo.ItemInvenSize;
        _profile.UserInfo2Inven.PvpContinueCount = _charInfo.PvpContinueCount;

        // Stamps the moment these left-time values arrived, using Time.realtimeSinceStartup
        // (seconds since the app started, not affected by Time.timeScale). UnlimitedEnergyLeftTime
        // receives the same stamp.
        _profile.UserInfo2Inven.ActivityLeftSceneTime = Time.realtimeSinceStartup;
        _profile.UserInfo2Inven.PvpEnergyLeftSceneTime = Time.realtimeSinceStartup;
        _profile.UserInfo2Inven.PetPvpEnergyLeftSceneTime = Time.realtimeSinceStartup;
        _profile.UserInfo2Inven.UnlimitedEnergyLeftTime = Time.realtimeSinceStartup;

        // The stored object is the temporary _charInfo, which still carries whatever SetOldInven
        // gave it, not the cached inventory.
        SetDate( _charInfo, type );
	}
    /// <summary>
    /// Applies a wallet update: the message is unmarshalled into a WalletInfo first, and only then
    /// is the cached result passed to SetOldWallet. After that, Gem, Gold and Heart are written to
    /// the profile's top-level fields, not to UserInfo2Inven.
    /// </summary>
    private void NotifyWallet( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyWallet _NotifyItem = new net.fenreto.dreamc.proto.NotifyWallet();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
        
		WalletInfo _WalletInfo = new WalletInfo();
		// This handler gets the user-info result through Allocate with its packet ID, while other
		// handlers use GetUserInfoResult.
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
		
		_WalletInfo.PROTOUnmarshall( _NotifyItem );
		_WalletInfo.SetOldWallet( _profile );
		
		_profile.Gem = _WalletInfo.Gem;
		_profile.Gold = _WalletInfo.Gold;
		_profile.Heart = _WalletInfo.Heart;

        SetDate( _WalletInfo, type );
    }

	/// <summary>
	/// Copies the lottery grades into the existing Lottery_Grade array by index. The cached array
	/// must be at least as long as the message's array, or the loop throws
	/// IndexOutOfRangeException. Cached elements past the message's length keep their old values.
	/// The stored object is the whole profile.
	/// </summary>
	private void NotifyLottery_Grade( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyLotteryGrade _NotifyItem = new net.fenreto.dreamc.proto.NotifyLotteryGrade();
		_gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
		for (int i = 0; i < _NotifyItem.lotteryGrade.Length; ++i)
		{
			_profile.UserInfo2Inven.Lottery_Grade[i] = _NotifyItem.lotteryGrade[i];
		}
		
		SetDate( _profile, type );
	}

    /// <summary>
    /// Copies the eight seizer fields from the message into the cached UserInfo2Seizer, and stores
    /// a reference to that live object rather than a copy.
    /// </summary>
    private void NotifyUserInfoSeizer( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyUserSeizer _NotifyItem = new net.fenreto.dreamc.proto.NotifyUserSeizer();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

		PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
        _profile.UserInfo2Seizer.MithRil = (uint) _NotifyItem.userSeizer.mithril;
		_profile.UserInfo2Seizer.MarkGrade = _NotifyItem.userSeizer.markGrade;
		_profile.UserInfo2Seizer.seizerBattleProtectTime = _NotifyItem.userSeizer.battleProtectTime;
		_profile.UserInfo2Seizer.SeizerProtectLeftTime = _NotifyItem.userSeizer.protectLeftTime;
		_profile.UserInfo2Seizer.UpgradeTowerId = _NotifyItem.userSeizer.upgradeTowerId;
		_profile.UserInfo2Seizer.UpgradeTowerTime = _NotifyItem.userSeizer.upgradeTowerTime;
		_profile.UserInfo2Seizer.TrophyProduct = _NotifyItem.userSeizer.trophyProduct;
		_profile.UserInfo2Seizer.TrophyBattle = _NotifyItem.userSeizer.trophyBattle;
        SetDate( _profile.UserInfo2Seizer, type );

        //업그레이드 중인 본진 타워가 있으면 시간 갱신
        PKT_GetSeizerInfoResult _profileSeizer = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerInfoResult) as PKT_GetSeizerInfoResult;
        // If the tower now being upgraded is in the cached tower list, its UpgradeDate is set to
        // UpgradeTowerTime times 1000 (30 becomes 30000) and its start time is reset. When no
        // cached tower has that ID, no tower is touched.
        if (_profileSeizer.TowerInfoList.ContainsKey(_profile.UserInfo2Seizer.UpgradeTowerId))
        {
            _profileSeizer.TowerInfoList[_profile.UserInfo2Seizer.UpgradeTowerId].UpgradeDate = _profile.UserInfo2Seizer.UpgradeTowerTime*1000;
            _profileSeizer.TowerInfoList[_profile.UserInfo2Seizer.UpgradeTowerId].ResetStartTime();
        }
	}

    /// <summary>
    /// Sets the seizer rank and, the first time after IsUpdateOldMarkGrade was cleared, saves the
    /// current MithRil and MarkGrade as the "old" values. Later rank notifications leave those
    /// saved values alone until the flag is cleared again.
    /// </summary>
    private void NotifySeizerRankInfo(MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifySeizerRank _NotifyItem = new net.fenreto.dreamc.proto.NotifySeizerRank();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
        PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
        _profile.UserInfo2Seizer.SeizerRank = _NotifyItem.rank; 
		// Whether the saved values are the old or the new ones depends on order: if a SEIZER
		// notification came earlier in the same batch, MithRil and MarkGrade already hold its new
		// values.
		if(!_profile.UserInfo2Seizer.IsUpdateOldMarkGrade)
		{
			_profile.UserInfo2Seizer.OldMithRil = _profile.UserInfo2Seizer.MithRil;
			_profile.UserInfo2Seizer.OldMarkGrade = _profile.UserInfo2Seizer.MarkGrade;
			_profile.UserInfo2Seizer.IsUpdateOldMarkGrade = true;
		}
        SetDate(_profile.UserInfo2Seizer, type);
    }

    /// <summary>
    /// Copies the nine purchase fields into a new UserInfoPurchase, then unmarshalls it into the
    /// cached purchase info. Next it asks the main UI panel to refresh, which needs
    /// UIMainPanel.Instance to exist at that moment. The new copy, not the cached object, is what
    /// gets stored.
    /// </summary>
    private void NotifyPurchasekInfo(MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    { 
        net.fenreto.dreamc.proto.NotifyUserPurchase _NotifyItem = new net.fenreto.dreamc.proto.NotifyUserPurchase();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
        PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;

        net.fenreto.dreamc.proto.UserInfoPurchase _userPacakge = new net.fenreto.dreamc.proto.UserInfoPurchase();
        _userPacakge.flatRateCount = _NotifyItem.userPurchase.flatRateCount;
        _userPacakge.flatRateIndex = _NotifyItem.userPurchase.flatRateIndex;
        _userPacakge.flatRateLeftSec = _NotifyItem.userPurchase.flatRateLeftSec;
        _userPacakge.flatRateRewardLeftSec = _NotifyItem.userPurchase.flatRateRewardLeftSec;
        _userPacakge.lastPakageId = _NotifyItem.userPurchase.lastPakageId;
        _userPacakge.lastPakageUpdateTime = _NotifyItem.userPurchase.lastPakageUpdateTime;
        _userPacakge.lastPurchaseTime = _NotifyItem.userPurchase.lastPurchaseTime;
        _userPacakge.monthPurchaseAmount = _NotifyItem.userPurchase.monthPurchaseAmount;
        _userPacakge.totalPurchaseAmount = _NotifyItem.userPurchase.totalPurchaseAmount;
        _profile.UserInfoPurchase.PROTOUnmarshall(_userPacakge);

        UIMainPanel.Instance.SetSmartThirtyDay();
        SetDate(_userPacakge, type);
    }

    #region NOTIFY_USER_GAME
    /// <summary>
    /// Unmarshalls the game section straight into the cached UserInfo2Game and stores the whole
    /// profile as this type's entry.
    /// </summary>
    private void NotifyInfoUserGame( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyUserGame _NotifyItem = new net.fenreto.dreamc.proto.NotifyUserGame();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
        _profile.UserInfo2Game.PROTOUnmarshall(_NotifyItem.userGame);
		
		
        SetDate( _profile, type );
    }
    #endregion

    /// <summary>
    /// Inserts or updates one pet by PetUID. A new pet is flagged e_New.New and appended. An
    /// existing pet is deep-copied over in place, so existing references to it, such as its
    /// position in PetInventory, stay valid. The stored entry is the decoded temporary _pet.
    /// </summary>
    private void NotifyModifyPet( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyModifyPet _NotifyItem = new net.fenreto.dreamc.proto.NotifyModifyPet();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        PetInfo _pet = new PetInfo();
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        _pet.PROTOUnmarshall(_NotifyItem.pet);

		int _index = _profile.PetInventory.FindIndex( ( PetInfo rx ) => { return rx.PetUID == _pet.PetUID; } );
		if(_index == -1)
		{
			_pet.eNew = e_New.New;
			_profile.PetInventory.Add( _pet );
		}
		else
		{
			GameUtil.DeepCopy(_pet, _profile.PetInventory[_index]);
		}

		SetDate( _pet, type );
	}
	/// <summary>
	/// Removes every cached pet with the given UID. A copy is taken first, because the stored entry
	/// has to outlive the removal. If no pet has that UID, nothing is removed or stored, and any
	/// earlier REMOVE_PET entry stays in m_NotifyList.
	/// </summary>
	private void NotifyRemovePet( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyRemovePet _NotifyItem = new net.fenreto.dreamc.proto.NotifyRemovePet();
		_gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		long UID = 0;
		UID = _NotifyItem.petUID;
		
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();

		if( _profile.PetInventory.Exists( ( PetInfo rx ) => { return rx.PetUID == UID; } )) 
		{
			PetInfo _petInfoTemp = new PetInfo();
			GameUtil.DeepCopy( _profile.PetInventory.Find( ( PetInfo rx ) => { return rx.PetUID == UID; } ), _petInfoTemp );
			_profile.PetInventory.RemoveAll( ( PetInfo rx ) => { return rx.PetUID == UID; } );
			SetDate( _petInfoTemp, type ); // 제거는 알림 지움에서... 
		}
	}

	/// <summary>
	/// Inserts or updates one item by ItemUid. A new item is looked up in the equip table by its
	/// Index; only an item with EnchantLevel 0 is flagged New before it is appended. For an
	/// existing item only Index, ItemUid and EnchantPoint are overwritten, so other cached fields
	/// such as m_RandomOpType keep their values.
	/// </summary>
	private void NotifyModifyItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyItem();
		_gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
		ItemInfo _item = new ItemInfo();
		_item.PROTOUnmarshall( _NotifyItem.itemInfo );

		int _Index = _profile.ItemInven.FindIndex( ( ItemInfo rx ) => { return rx.ItemUid == _item.ItemUid; } );
		if(  _Index == -1 )
		{
			EquipItemInfoProperty _Property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty( _item.Index );
			if( _Property.EnchantLevel == 0 )
			{
				_item.eNew = e_New.New;
			}
			_profile.ItemInven.Add( _item );
		}
		else
		{
			_profile.ItemInven[ _Index ].Index = _item.Index;
			_profile.ItemInven[ _Index ].ItemUid = _item.ItemUid;
			_profile.ItemInven[ _Index ].EnchantPoint = _item.EnchantPoint;
		}
		
		SetDate( _item, type );
	}
	/// <summary>
	/// 장비 획득
	/// </summary>
	/// <param name="ms"></param>
	/// <param name="type"></param>
	private void NotifyADDEquipItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		// Always appends the decoded item without searching for an existing ItemUid, so the same
		// UID sent twice gives two inventory entries. EnchantLevel 0 sets NotNew; any other level
		// leaves eNew as the new ItemInfo set it.
		net.fenreto.dreamc.proto.NotifyItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyItem();
		_gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
		ItemInfo _item = new ItemInfo();
		_item.PROTOUnmarshall( _NotifyItem.itemInfo );
		
		EquipItemInfoProperty _Property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty( _item.Index );
		if( _Property.EnchantLevel == 0 )
		{
			_item.eNew = e_New.NotNew;
		}
		
		_profile.ItemInven.Add( _item );
		SetDate( _item, type );
	}
	/// <summary> 
	/// 아이템 제거(구매확정 된 잠김 아이템 제거 )
	/// </summary>
	private void NotifyRemoveItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		// Decodes the UID of the item to remove.
		net.fenreto.dreamc.proto.NotifyRemoveItem notify = new net.fenreto.dreamc.proto.NotifyRemoveItem();
		
		_gameSerializer.Deserialize(ms, notify, notify.GetType());
		
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
		ItemInfo _removeItem = new ItemInfo();
		// Looks up the cached item by UID, keeps a snapshot of its Index, UID and two random
		// option types, then removes that exact instance.
		ItemInfo _itemInfo = _profile.ItemInven.Find( ( ItemInfo rx ) 
		                                    => 
		                                    { return rx.ItemUid == notify.itemUid; } );
		if(_itemInfo != null)
		{
			_removeItem.Index = _itemInfo.Index;
			_removeItem.ItemUid = _itemInfo.ItemUid;
			_removeItem.m_RandomOpType[0] = _itemInfo.m_RandomOpType[0];
			_removeItem.m_RandomOpType[1] = _itemInfo.m_RandomOpType[1];
		}

		if(_itemInfo != null)
		{
		    _profile.ItemInven.Remove( _itemInfo );
		}
		// The snapshot is stored even when no item matched; in that case it is a blank ItemInfo.
		SetDate( _removeItem, type );
	}
	
	/// <summary>
	/// Stores the completed pet-book info, then sets the PETBOOK_MASTER preference to 1.
	/// PlayerPrefs.Save writes it out right away.
	/// </summary>
	private void NotifyPetBookComplete( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
        net.fenreto.dreamc.proto.NotifyPetBookComplete _NotifyItem = new net.fenreto.dreamc.proto.NotifyPetBookComplete();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

		MasterPetInfo _item = new MasterPetInfo();
		_item.PROTOUnmarshall( _NotifyItem );

		SetDate( _item, type );
        
        // 펫 도감 마스터 표시
        PlayerPrefs.SetInt("PETBOOK_MASTER",1);
        PlayerPrefs.Save();
	}

	#region NOTIFY_ADD_ACHIEVE : 업적, 미션 기존에 달성했었어도 달성 시간이 늦어진 경우 
	/// <summary>
	/// Handles a mission count reported again. An achieveId missing from the mission table returns
	/// before anything is stored. An unknown mission is appended as a new MissionItemInfo. A known
	/// one gets its count replaced and is marked complete only when the count equals MaxCount
	/// exactly: with MaxCount 5, a count of 5 completes it but 6 does not. An existing completion
	/// flag is never cleared here.
	/// </summary>
	private void NotifyAdd_Achieve( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyAddAchieve _NotifyItem = new net.fenreto.dreamc.proto.NotifyAddAchieve();
		_gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		MissionProperty _Setproperty =  Table<MissionTable,MissionProperty>.GetProperty(_NotifyItem.achieveId);
		if(_Setproperty == null) return;
		
		// The achievement result is obtained through Allocate, and its MissionList is edited in
		// place.
		PKT_GetAchieveResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetAchieveResult) as PKT_GetAchieveResult;
		MissionItemInfo _Addinfo = new MissionItemInfo( false, _Setproperty, _NotifyItem.count );
		
		MissionItemInfo _SetInfo = _profile.MissionList.Find( ( MissionItemInfo rx) =>
		                                                {
			return rx.m_MissionID == _Addinfo.m_MissionID;
		});
		
		if(_SetInfo == null)
		{
			_profile.MissionList.Add( _Addinfo );
		}
		else
		{
			_SetInfo.m_Count = _Addinfo.m_Count;
			if(_SetInfo.m_Count == _Setproperty.MaxCount)
			{
				_SetInfo.m_IsComplete = true;
			}
		}
		
		// Stores _Addinfo, the MissionItemInfo built from the notification, not the list entry
		// that may have been updated above.
		SetDate( _Addinfo, type );
	}
	#endregion
    #region NOTIFY_UPDATE_ACHIEVE : 업적, 미션 달성
    /// <summary>
    /// Handles a mission progress update: it reports any Google quest step, updates the cached
    /// mission count and completion, raises an in-game alarm for completed missions, and may unlock
    /// a platform achievement. An unknown achieveId or a mission missing from the cached list
    /// returns early, and then nothing is stored for this notification.
    /// </summary>
    private void NotifyUpdateAchieve( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
		net.fenreto.dreamc.proto.NotifyUpdateAchieve _NotifyItem = new net.fenreto.dreamc.proto.NotifyUpdateAchieve();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        
        AchieveInfo _achieveInfo = new AchieveInfo();
        _achieveInfo.PROTOUnmarshall(_NotifyItem);
		
		MissionProperty _Setproperty =  Table<MissionTable,MissionProperty>.GetProperty(_NotifyItem.achieveId);
		if(_Setproperty == null) return;
		
		PKT_GetAchieveResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetAchieveResult) as PKT_GetAchieveResult;
		// A second table lookup, this time using the ID decoded into AchieveInfo; _property is
		// used for the quest, max count, alarm tab and game-center checks below.
		MissionProperty _property = Table<MissionTable, MissionProperty>.GetProperty( _achieveInfo.AchiedvID );

        // The quest step is reported as soon as the table row has a GoogleQuest value, before the
        // code checks that the mission exists in the cached list.
        if (!string.IsNullOrEmpty(_property.GoogleQuest))   // 퀘스트 구글 플릿폼 퀘스트 성공
        {
            SingletonMonoBehaviour<GameCenterManager>.Instance.UpdateQuest(_property.GoogleQuest, 1);
        }

		MissionItemInfo _Addinfo = new MissionItemInfo( false, _Setproperty, _NotifyItem.count );
		MissionItemInfo _Setinfo = _profile.MissionList.Find( ( MissionItemInfo rx) =>
		                                                    {
			return rx.m_MissionID == _achieveInfo.AchiedvID;
		});
		
		// Missions the client has not cached are ignored here, unlike NotifyAdd_Achieve, which
		// appends them.
		if(_Setinfo == null)
		{
			return;
		}
		else
		{
			_Setinfo.m_Count = _achieveInfo.Count;
			// Completion requires an exact match with MaxCount, the same rule as in
			// NotifyAdd_Achieve.
			if(_achieveInfo.Count == _property.MaxCount)
			{
				_Setinfo.m_IsComplete = true;
			}
		}
		
		// The stored entry is _Addinfo, and NotifySendLogAchieve later reads its m_IsComplete when
		// deciding whether to log.
		SetDate( _Addinfo, type );
        // This also runs for a mission that was already complete before this update, because
        // m_IsComplete is never reset to false in this method.
        if (_Setinfo.m_IsComplete)
        {
            // Marks in preferences that a mission has been completed; 3 is the value this code
            // writes for that flag.
            PlayerPrefs.SetInt("ACHIEVE_COMPLETE", 3);
            PlayerPrefs.Save();
            
            GameState m_NowState = Main.Instance.Machine.GetCurrentState( StateGroupType.Game) as GameState;

            // When the mission screen is already the current game state, the method returns here.
            // That also skips the platform achievement check further down.
            if( m_NowState.Statetype == StateType.Game_MissionUIState ) // 이미 열려 있으면 패스 
            {
                return;
            }
            
            // If a mission alarm already exists, its Count goes up by one. Otherwise a new alarm
            // is built with the tab that matches the mission's TabType.
            if (IngamePlay.Instance.AlramNpcList.Exists((AlramNpcInfo rx) => rx.Type == (int)AlramType.Mission))
            {
                AlramNpcInfo _Alraminfo = IngamePlay.Instance.AlramNpcList.Find((AlramNpcInfo rx) => rx.Type == (int)AlramType.Mission);
                _Alraminfo.Count++;
            }
            else
            {
                //alram 
                AlramNpcInfo _Alraminfo = new AlramNpcInfo();
                _Alraminfo.Type = (int)AlramType.Mission;
                // Four achievement types map to alarm tabs; any other TabType leaves the alarm's
                // TabType at its default value.
                switch (_property.TabType)
                {
                case (int)AchieveType.ACHIEVE:
                    _Alraminfo.TabType = (int)AlramTabType.PerformMission;
                    break;
                case (int)AchieveType.DAY:
                    _Alraminfo.TabType = (int)AlramTabType.DayMission;
                    break;
                case (int)AchieveType.WEEK:
                    _Alraminfo.TabType = (int)AlramTabType.WeekMission;
                    break;
                case (int)AchieveType.FRIENDS:
                    _Alraminfo.TabType = (int)AlramTabType.EventMission;
                    break;
                }
                AlramNpcProperty _property2 = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(((AlramNpcProperty rx) => rx.TabType == _Alraminfo.TabType));
                // When no alarm NPC row matches the tab, the method returns without adding an
                // alarm and without the platform achievement check.
                if(_property2 == null ) return;

                _Alraminfo.Property = _property2;
                _Alraminfo.ID = _property.ID;
                _Alraminfo.Count = 0;

                IngamePlay.Instance.AddAlramNcpInfo(_Alraminfo);
            }
        }

        // A platform achievement is unlocked at most once per device: the preference key is the
        // achievement ID itself, and 0 means it has not been unlocked yet.
        if( !string.IsNullOrEmpty( _property.A_GameCenterID ) ) // 업적 오픈 플랫폼 획득
		{
			int _CheckAchieve = PlayerPrefs.GetInt(_property.A_GameCenterID , 0);

			if( _CheckAchieve == 0  )
			{
				// Uses the first game-center mission row with the same achievement ID as the
				// target, and compares its MaxCount with the summed counts of every cached mission
				// in the same Group.
				MissionProperty _AchieveProperty = Table<MissionTable,MissionProperty>.TableList.Find( ( MissionProperty rx )
				                                                                       => {return rx.bGameCenter && string.Compare( rx.A_GameCenterID , _property.A_GameCenterID ) == 0; } );// 같은건 다 검색해서 Count 비교 
				
				if( _AchieveProperty == null ) return;
				
				List<MissionItemInfo> _list = _profile.MissionList.FindAll( ( MissionItemInfo rx ) =>  { return rx.m_Property.Group == _Setinfo.m_Property.Group; } );
				int _CountAll = 0;
				foreach( MissionItemInfo m in _list )
				{
					_CountAll += m.m_Count;
				}
				// Example: three cached missions in the group with counts 2, 3 and 4 give 9; with
				// MaxCount 8 the achievement is unlocked and the preference is set to 1. No
				// PlayerPrefs.Save call follows here.
				if( _CountAll >= _AchieveProperty.MaxCount ) // 달성 
				{
					PlatformHelper.Instance.UnlockAchievement( _property.A_GameCenterID , 1 );
					PlayerPrefs.SetInt(_property.A_GameCenterID , 1);
				}
			}
		}
    }
    #endregion
	/// <summary>
	/// 펫 도감 알림(infomation )
	/// </summary>
	/// <param name="ms"></param>
	/// <param name="type"></param>
	private void NotifyPetBookNew( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
        // Sets the PETBOOK_NEW preference and marks the given book number as owned. Nothing is
        // passed to SetDate, so this type gets no entry in m_NotifyList.
        net.fenreto.dreamc.proto.NotifyPetBookNew _NotifyItem = new net.fenreto.dreamc.proto.NotifyPetBookNew();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
        
        PlayerPrefs.SetInt("PETBOOK_NEW",1);
        PlayerPrefs.Save();
        
		int nBookNum = 0;
		nBookNum = _NotifyItem.bookNumber;
		
		PKT_GetPetBookResult _PetBookResult = ( cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetPetBookResult ) as PKT_GetPetBookResult );

		
		// The owned flag is set in both PetBookDic and PetBookList; each is changed only where the
		// book number is found.
		if( _PetBookResult.PetBookDic.ContainsKey(nBookNum) )
        {
			_PetBookResult.PetBookDic[ nBookNum ].m_Have = true;
        }

		PetBookItemInfo _temp = _PetBookResult.PetBookList.Find( (rx) => { return rx.m_PetLibProperty.ID == nBookNum ;});
		if(_temp != null )
		{
			_temp.m_Have = true;
		}
	}
	
	/// <summary>
	/// Adds a new buddy to the cached game buddy list and to FriendManager's BuddyList, keyed by
	/// UserUID. Dictionary.Add throws ArgumentException for a UID that is already there, and by
	/// then the list append has already happened. No entry is stored in m_NotifyList.
	/// </summary>
	private void NotifyAddBuddy( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyAddBuddy _NotifyItem = new net.fenreto.dreamc.proto.NotifyAddBuddy();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		PKT_GetGameBuddyListResult _profile = cPacketManager.Instance.Allocate( (uint) ePacketID.PKT_GetGameBuddyListResult ) as PKT_GetGameBuddyListResult;
		
		BuddyInfo _BuddyInfo = new BuddyInfo();
		_BuddyInfo.PROTOUnmarshall( _NotifyItem.buddy );
		
		_profile.GameBuddyList.Add( _BuddyInfo );

		// Set after the list append, but on the same object, so the list entry also sees the
		// FriendType.
		_BuddyInfo.FriendType = SingletonMonoBehaviour<FriendManager>.Instance.GetFriendType( _BuddyInfo.UserUID );
		// 친구목록에 추가
		SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Add( _BuddyInfo.UserUID , _BuddyInfo );
	}


    /// <summary>
    /// Treats the notification's count as the item's new total, not as an amount to add. The index
    /// and count go into SeizerManager's temporary lists before the table check, so even an index
    /// missing from the table is recorded there. Example: the cache holds 3, the notification says
    /// 5, so OldCount becomes 3 and Count becomes 5.
    /// </summary>
    private void NotifyAddMaterialItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
		net.fenreto.dreamc.proto.NotifyMaterialItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyMaterialItem();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
        
        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        MaterialItemInfo _MaterialItemInfo = new MaterialItemInfo();

		_MaterialItemInfo.Index = _NotifyItem.itemIndex;
		_MaterialItemInfo.Count = _NotifyItem.itemCount;
		_MaterialItemInfo.eNew = e_New.New;
		
		SingletonMonoBehaviour<SeizerManager>.Instance.m_Temp_ItemIndex.Add(_MaterialItemInfo.Index);
		SingletonMonoBehaviour<SeizerManager>.Instance.m_Temp_ItemCount.Add(_MaterialItemInfo.Count);
		
		UniqueMaterialProperty _property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty( _MaterialItemInfo.Index );
		// An index missing from the unique material table returns here, so the inventory is not
		// changed and nothing is stored.
		if( _property == null ) return;
		
		MaterialItemInfo _getInfo = _profile.MaterialItemInven.Find( ( MaterialItemInfo rx ) => { return rx.Index == _MaterialItemInfo.Index ;} );
		
		if(_getInfo != null)
		{
			_MaterialItemInfo.OldCount = _getInfo.Count;
			_getInfo.OldCount = _getInfo.Count;
			_getInfo.Count = _MaterialItemInfo.Count; // 재료아이템 있을경우만 Add기 때문에 신규 아이템을 따로 체크 안함.
		}
		else
		{
			// 신규 아이템 획득 - 히스토리 출력
			_profile.MaterialItemInven.Add( _MaterialItemInfo );
		}

		// UniqueItemCount counts distinct material entries, not their total quantity.
		_profile.UniqueItemCount = _profile.MaterialItemInven.Count;

		SetDate( _MaterialItemInfo, type );
	}
    /// <summary>
    /// Sets a cached material item to the notification's remaining count, and removes the entry
    /// when that count is 0. For an index the cache does not hold, only the snapshot is stored.
    /// OldCount is set on the snapshot, not on the cached entry. Example: the cache holds 5, the
    /// notification says 2, so the snapshot has OldCount 5 and Count 2, and the cached entry's
    /// Count becomes 2.
    /// </summary>
    private void NotifyRemoveMaterialItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer){
		net.fenreto.dreamc.proto.NotifyMaterialItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyMaterialItem();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
        
        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();

		MaterialItemInfo _MaterialItemInfo = new MaterialItemInfo();
		
		_MaterialItemInfo.Index = _NotifyItem.itemIndex;
		_MaterialItemInfo.Count = _NotifyItem.itemCount;

		UniqueMaterialProperty _property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty( _MaterialItemInfo.Index );
		if( _property == null ) return;

		MaterialItemInfo _getInfo = _profile.MaterialItemInven.Find( ( MaterialItemInfo rx ) => { return rx.Index == _MaterialItemInfo.Index ;} );
		
		if(_getInfo != null)
		{
			_MaterialItemInfo.OldCount = _getInfo.Count;
			if(_MaterialItemInfo.Count == 0)
			{
				_profile.MaterialItemInven.Remove(_getInfo);
			}
			else			
			{
				_getInfo.Count = _MaterialItemInfo.Count; // 재료아이템 있을경우만 Add기 때문에 신규 아이템을 따로 체크 안함.
			}
		}

		SetDate( _MaterialItemInfo, type );
		// This count is updated after SetDate, so it also reflects a removal.
		_profile.UniqueItemCount = _profile.MaterialItemInven.Count;
	}

	#region NOTIFY_USER_BUFF
	/// <summary>
	/// Merges a buff update. A temporary UserBuffInfo is unmarshalled, then given the cached buffs
	/// through SetOldBuff, and its fields are copied onto the cached UserInfo2Buff. Unlike the
	/// inventory handler, the scene-time values come from the temporary object rather than from
	/// Time.realtimeSinceStartup. SetData runs after every field is assigned.
	/// </summary>
	private void NotifyUserBuffInfo(MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyBuffInfo _NotifyItem = new net.fenreto.dreamc.proto.NotifyBuffInfo();
		_gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
        UserBuffInfo _BuffInfo = new UserBuffInfo();
        _BuffInfo.PROTOUnmarshall(_NotifyItem.buffInfo);

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        _BuffInfo.SetOldBuff(_profile.UserInfo2Buff);

        _profile.UserInfo2Buff.ExpC               = _BuffInfo.ExpC;
        _profile.UserInfo2Buff.ExpCLeftTime       = _BuffInfo.ExpCLeftTime; 
        _profile.UserInfo2Buff.EventBuff          = _BuffInfo.EventBuff;
        _profile.UserInfo2Buff.EventBuffLeftTime  = _BuffInfo.EventBuffLeftTime;
        _profile.UserInfo2Buff.EventBuffCoolTime  = _BuffInfo.EventBuffCoolTime;
        _profile.UserInfo2Buff.GuildBuff          = _BuffInfo.GuildBuff;              
        _profile.UserInfo2Buff.GuildBuffLeftTime  = _BuffInfo.GuildBuffLeftTime;
        _profile.UserInfo2Buff.GuildBuffCoolTime  = _BuffInfo.GuildBuffCoolTime;

        _profile.UserInfo2Buff.ExpCLeftSceneTime   = _BuffInfo.ExpCLeftSceneTime;
        _profile.UserInfo2Buff.EventBuffCoolSceneTime = _BuffInfo.EventBuffCoolSceneTime;
        _profile.UserInfo2Buff.EventBuffLeftSceneTime = _BuffInfo.EventBuffLeftSceneTime;
        _profile.UserInfo2Buff.GuildBuffCoolSceneTime = _BuffInfo.GuildBuffCoolSceneTime;
        _profile.UserInfo2Buff.GuildBuffLeftSceneTime = _BuffInfo.GuildBuffLeftSceneTime;
        _profile.UserInfo2Buff.ManageBuff = _BuffInfo.ManageBuff;
        _profile.UserInfo2Buff.ManageBuffLeftSceneTime = _BuffInfo.ManageBuffLeftSceneTime;
        _profile.UserInfo2Buff.ManageBuffLeftTime = _BuffInfo.ManageBuffLeftTime;
        _profile.UserInfo2Buff.SetData();
        
        SetDate(_BuffInfo, type);
    }
	#endregion

    #region NORIFY_LUCK_POINT
    /// <summary>
    /// Stores the luck point as a boxed int, so it has to be read back with
    /// GetNotifyInfo&lt;int&gt;.
    /// </summary>
    private void NotifyLuckPoint( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyLuckPoint _NotifyItem = new net.fenreto.dreamc.proto.NotifyLuckPoint();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        int _LuckPoint = _NotifyItem.luckPoint;

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
        _profile.UserInfo2Inven.LuckPoint = _LuckPoint;
        SetDate(_LuckPoint, type);
    }
    #endregion
    #region NOTIFY_MODIFY_GUILD
    /// <summary>
    /// Writes the new guild UID to the cached guild info and stores it as a boxed long.
    /// </summary>
    private void NotifyModifyGuild(MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyModifyGuild _NotifyItem = new net.fenreto.dreamc.proto.NotifyModifyGuild();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        long _guildUid = _NotifyItem.guildUid;

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
        _profile.UserInfoGuild.GuildUID = _guildUid;
        SetDate(_guildUid, type);
    }

    #endregion

    #region NOTIFY_MODIFY_GUILD_HEART
    /// <summary>
    /// Writes the guild heart count to the cached guild info and stores it as a boxed int.
    /// </summary>
    private void NotifyModifyGuildHeart(MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyGuildHeart _NotifyItem = new net.fenreto.dreamc.proto.NotifyGuildHeart();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        int _heart = _NotifyItem.guildHeart;

        PKT_GetGuildInfoForMemberResult _profile = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        _profile.GuildInfo.GuildHeart = _heart;
        SetDate(_heart, type);
    }
    #endregion

    #region NOTIFY_MODIFY_GUILD_MEMBER
    /// <summary>
    /// Updates one cached guild member, matched by UserUid. Six fields are copied from the decoded
    /// member. A member not in the cached list is skipped, but the decoded member is still stored.
    /// </summary>
    private void NotifyModifyGuildMember(MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyGuildMember _NotifyItem = new net.fenreto.dreamc.proto.NotifyGuildMember();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        GuildMemberData _member = new GuildMemberData();
        _member.PROTOUnmarshall(_NotifyItem.member);

        PKT_GetGuildMemberListResult _profileMember = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
        PKT_GetGuildInfoForMemberResult _profileGuild = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;

        GuildMemberInfo _member2 = _profileMember.GuildMemberList.Find(rx => rx.UserUid == _member.UserUid);
        if (_member2 != null)
        {
            _member2.GuildUid = _member.GuildUid;
            _member2.Authority = _member.Authority;
            _member2.HeartUse = _member.HeartUse;
            _member2.HeartDonation = _member.HeartDonation;
            _member2.JoinTime = _member.JoinTime;
            _member2.Msg = _member.Msg;

            //마스터가 바뀌었을 경우 길드정보를 조회해 주지 않는다.. 따라서 여기서 변경해야 함.
            if (_member.Authority == 1)
            {
                // When the member's Authority is 1, the master nickname is taken from the cached
                // member, because the decoded member's KaoNick is not among the copied fields.
                _profileGuild.GuildInfo.MasterKaoNick = _member2.KaoNick;
            }
        }

        SetDate(_member, type);
    }

    #endregion
	
	/// <summary>
	/// Unmarshalls the tower info into the allocated PKT_NotifyAddSeizerTowerInfo object. Nothing
	/// is stored in m_NotifyList for this type.
	/// </summary>
	private void NotifyAddSeizerTower( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
		net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo _NotifyItem = new net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        PKT_NotifyAddSeizerTowerInfo _profile = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_NotifyAddSeizerTowerInfo) as PKT_NotifyAddSeizerTowerInfo;
        _profile.PROTOUnmarshall(_NotifyItem.towerInfo);
	}
	
	#region NOTIFY_UNIQUE_ITEM : 유니크 아이템 업데이트
	/// <summary>
	/// Applies a unique-item update to the character whose UID matches. An unknown character
	/// returns before anything is stored. Step, experience and both sockets are set for the slot
	/// given by ItemType, and then the slot and equip data are rebuilt, in that order.
	/// </summary>
	private void NotifyUniqueItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
	{
        net.fenreto.dreamc.proto.NotifyUniqueItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyUniqueItem();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		UniqueItemInfo _uniqueItemInfo = new UniqueItemInfo();
		_uniqueItemInfo.PROTOUnmarshall(_NotifyItem);
		
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo info = _profile.Characters.Find( ( CharacterDataInfo rx ) => { return rx.CharacterUID == _uniqueItemInfo.CharacterUid; } );
		
		if( info == null ) return;
		
		info.SetUniqueStep( (e_ItemType)_uniqueItemInfo.ItemType, _uniqueItemInfo.UniqueLevel );
		info.SetUniqueExp( (e_ItemType)_uniqueItemInfo.ItemType, _uniqueItemInfo.UniqueExp );
		info.SetSocket((e_ItemType)_uniqueItemInfo.ItemType , _uniqueItemInfo.UniqueSocket_1, _uniqueItemInfo.UniqueSocket_2);
		
		info.SetSlotUniqueDate();
		info.SetUniqueEquipData();
		
		SetDate( _uniqueItemInfo, type );
	}
	#endregion

    /// <summary>
    /// Inserts or updates one character by CharacterUID. An existing character is deep-copied over
    /// in place so its references stay valid. The decoded temporary object is what gets stored.
    /// </summary>
    private void NotifyCharacterInfo( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
        net.fenreto.dreamc.proto.NotifyCharacterInfo _NotifyItem = new net.fenreto.dreamc.proto.NotifyCharacterInfo();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());

        CharacterDataInfo _charInfo = new CharacterDataInfo();
		PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        _charInfo.PROTOUnmarshall( _NotifyItem.characterInfo );
		CharacterDataInfo charinfo = _profile.Characters.Find((CharacterDataInfo rhs) => { return rhs.CharacterUID == _charInfo.CharacterUID; });
		
		if(charinfo == null)
			_profile.Characters.Add( _charInfo );
		if (charinfo != null)
			GameUtil.DeepCopy(_charInfo, charinfo);
        SetDate( _charInfo, type );
    }
	
	#region NOTIFY_PET_MATERIALITEM_ADD : 펫 재료 아이템 추가       
	/// <summary>
	/// Wraps index and count in a PetMaterialItem message so PetMaterialItemInfo can unmarshall it.
	/// The count is taken as the new total, as with ordinary materials, but there is no table check
	/// here. PetMaterialItemCount counts distinct entries.
	/// </summary>
	private void NotifyAddPetMaterialItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
		net.fenreto.dreamc.proto.NotifyPetMaterialItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyPetMaterialItem();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
       	
		
		PetMaterialItem temp;
		temp = new PetMaterialItem();
		temp.count = _NotifyItem.itemCount;
		temp.index = _NotifyItem.itemIndex;
        
        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        PetMaterialItemInfo _PetMaterialItemInfo = new PetMaterialItemInfo();

		_PetMaterialItemInfo.PROTOUnmarshall( temp );

        PetMaterialItemInfo _getInfo = _profile.PetMaterialItemInven.Find((PetMaterialItemInfo rx) => { return rx.Index == _PetMaterialItemInfo.Index; });
		
		if(_getInfo != null)
		{
			_getInfo.Count = _PetMaterialItemInfo.Count; // 재료아이템 있을경우만 Add기 때문에 신규 아이템을 따로 체크 안함.
		}
		else
		{
			// 신규 아이템 획득 - 히스토리 출력
			_profile.PetMaterialItemInven.Add( _PetMaterialItemInfo );
		}
		_profile.PetMaterialItemCount = _profile.PetMaterialItemInven.Count;
		
		SetDate( _PetMaterialItemInfo, type );
	}
	/// <summary>
	/// Sets a cached pet material to the notification's remaining count, or removes it when the
	/// count is 0. An index not in the cache changes nothing, but the decoded info is still stored.
	/// </summary>
	private void NotifyRemovePetMaterialItem( MemoryStream ms, NotifyType type, GameProtocolSerializer _gameSerializer)
    {
		net.fenreto.dreamc.proto.NotifyPetMaterialItem _NotifyItem = new net.fenreto.dreamc.proto.NotifyPetMaterialItem();
        _gameSerializer.Deserialize(ms, _NotifyItem, _NotifyItem.GetType());
		
		PetMaterialItem temp;
		temp = new PetMaterialItem();
		temp.count = _NotifyItem.itemCount;
		temp.index = _NotifyItem.itemIndex;

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        PetMaterialItemInfo _PetMaterialItemInfo = new PetMaterialItemInfo();
		
		_PetMaterialItemInfo.PROTOUnmarshall( temp );
		
        PetMaterialItemInfo _getInfo = _profile.PetMaterialItemInven.Find((PetMaterialItemInfo rx) => { return rx.Index == _PetMaterialItemInfo.Index; });
		
		if(_getInfo != null)
		{
			if(_PetMaterialItemInfo.Count == 0)
				_profile.PetMaterialItemInven.Remove(_getInfo);
			else
				_getInfo.Count = _PetMaterialItemInfo.Count; // 재료아이템 있을경우만 Add기 때문에 신규 아이템을 따로 체크 안함.
		}
		_profile.PetMaterialItemCount = _profile.PetMaterialItemInven.Count;
		
		SetDate( _PetMaterialItemInfo, type );
	}
	#endregion

    /// <summary>
    /// Keeps one entry per type: every earlier entry of this type is removed, then the new one is
    /// added at the end. Value types such as int and long are boxed into m_Notify. Example: two
    /// MODIFY_PET notifications in one batch leave only the second pet stored.
    /// </summary>
    private void SetDate( object Date, NotifyType type )
    {
        Notify_Info _Info = new Notify_Info();
		_Info.m_Type = type;
		_Info.m_Notify = Date;
		
		m_NotifyList.RemoveAll(( Notify_Info rx ) => { return rx.m_Type == type; } );
        m_NotifyList.Add(_Info);
    }

    /// <summary>
    /// Adds mission fields to m_logList only when the stored UPDATE_ACHIEVE entry exists and is
    /// complete; otherwise _Log keeps its incoming value. NotifySendLog clears the dictionary
    /// before calling this, so the three keys cannot already be present when Add runs.
    /// </summary>
    private void NotifySendLogAchieve(ref e_MarbleLog _Log, NotifyType type)
    {
        MissionItemInfo _MissionItemInfo = this.GetNotifyInfo<MissionItemInfo>(type);
        
        // 업적이 완료된 경우만 로그 처리 
        if ((_MissionItemInfo == null) ||
            (_MissionItemInfo.m_IsComplete == false))
        {
            return;
        }

        _Log = e_MarbleLog.Mission;

        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        m_logList.Add( "CharacterIdx", _profile.GetLeaderCharacterDataInfo().Index );
        m_logList.Add( "CharacterLevel" , _profile.GetLeaderCharacterDataInfo().CharLevel );
        m_logList.Add( "MissionIdx" , _MissionItemInfo.m_MissionID );
    }

	/// <summary>
	/// Reads the stored PETBOOK_MASTER entry. If it exists, the method sets _Log to PetMaster and
	/// adds the book number under "MasterPet".
	/// </summary>
	private void NotifySendLogPetMaster( ref e_MarbleLog _Log )
	{
		MasterPetInfo _MasterPetInfo = this.GetNotifyInfo<MasterPetInfo>( net.fenreto.dreamc.proto.NotifyType.PETBOOK_MASTER );

		if( _MasterPetInfo == null )
		{
			return;
		}
		_Log = e_MarbleLog.PetMaster;

		PetProperty _petProperty = Table<PetTable , PetProperty >.GetProperty( _MasterPetInfo.BookNum );

		m_logList.Add( "MasterPet",_MasterPetInfo.BookNum );
	}
   
    /// <summary>
    /// Reads the stored UNIQUE_ITEM entry and logs the leader character's UID, name and, for each
    /// unique slot, its item name, step, enchant and socket items. It returns after setting _Log
    /// when the leader has no CreateCharacterInfo row.
    /// </summary>
    private void NotifySendLogUnqiueInfo(ref e_MarbleLog _Log)
    {
        UniqueItemInfo _uniqueItemInfo = this.GetNotifyInfo<UniqueItemInfo>(net.fenreto.dreamc.proto.NotifyType.UNIQUE_ITEM);

        if (_uniqueItemInfo == null)
        {
            return;
        }
        _Log = e_MarbleLog.HAVE_Unique;
        
        PKT_GetUserInfoResult _profile = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo _charInfo = _profile.GetLeaderCharacterDataInfo();
        CreateCharacterInfoProperty charProperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)_charInfo.Index);
        if (charProperty == null) return;

        m_logList.Add("CharacterUID", _charInfo.CharacterUID );
        m_logList.Add("CharacterName", charProperty.Name);
        // ++ on an enum steps its underlying integer, so every value from UNIQUE_WEAPON to
        // UNIQUE_EARRING inclusive is visited. A value with no name would appear in the keys as a
        // number.
        for (e_ItemType i = e_ItemType.ITEMTYPE_UNIQUE_WEAPON; i <= e_ItemType.ITEMTYPE_UNIQUE_EARRING; ++i)
        {
            string _type = i.ToString();
            int _step = _charInfo.GetUniqueRealStep(i);
            ItemProperty UniqueProperty = ItemTable.GetProperty(_step, i, (int)_charInfo.Index);
            // Slots with no item row for their current step add no keys.
            if (UniqueProperty == null) continue;

            m_logList.Add(string.Format("{0}_Name", _type), UniqueProperty.Name);
            m_logList.Add(string.Format("{0}_Step", _type), _charInfo.GetUniqueRealStep(i));
            m_logList.Add(string.Format("{0}_Enchant", _type), UniqueProperty.Enchant);

            List<int> _socketItemIndex = _charInfo.GetUniqueSoketList(i);
            for (int j = 0; j < _socketItemIndex.Count; ++j)
            {
                // Socket keys are numbered from 1; two socket items give "…_Socket_1" and
                // "…_Socket_2".
                m_logList.Add(string.Format("{0}_Socket_{1}", _type, j + 1), _socketItemIndex[j]);
            }
        }
    }
}
