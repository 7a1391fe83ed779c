/*
 * Turns game-level requests into outgoing network packets and tracks how far the client has got
 * through login and game-server confirmation. Nearly every request method gets a packet object
 * from cPacketManager, through Allocate or GetComponent. It then copies arguments from a loosely
 * typed params object array into that packet and hands it to SendProto. The login sequence lives
 * in _ServerStep, which the connection callbacks and Update advance; Update sends the login packet
 * and the user-confirm packet once each matching step is reached. SucceedConfirm then replays
 * queued requests. The component also keeps friend-ranking lists and a packet that can be resent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;

[AddComponentMenu("")]
public class cLinkManager : MonoBehaviour {

	/// <summary>
	/// Has the same params object[] shape as the request methods below, so any of them can be
	/// stored with its arguments in cCallDelegateInfo and called later from SucceedConfirm.
	/// </summary>
	public delegate void RequestCallDelegate(params object[] list);
	public enum TEST_DISCONNECT
	{
		NONE = 0,
		DISCONNECT_TRY,		// 끊기를 시도한다.
		DISCONNECT,			// 끊겼다.
		END,				// 테스트 종료
	}
	
	/// <summary>
	/// Pairs a request method with the exact argument array to pass it, so the call can be
	/// deferred; SucceedConfirm skips any entry whose function or array is null.
	/// </summary>
	class cCallDelegateInfo
	{
		public cCallDelegateInfo(RequestCallDelegate fun, object[] list)
		{
			RequastFunction = fun;
			ParamList = list;
		}
		public RequestCallDelegate RequastFunction = null;
		public object[] ParamList = null;
	}

	/// <summary>
	/// While true, Update returns at its first line, so neither the login packet nor the
	/// user-confirm packet is sent automatically, and _bSendCheckPing is not reset either.
	/// </summary>
	private bool _focusOut = false;
	public bool FocusOut
	{
		set
		{
			_focusOut = value;	
		}
		get
		{
			return _focusOut;	
		}
	}

	// TCP Alive Ping 전송
	public static int AlivePingSec = 30;	// 30초 마다 Ping 전송

	// 접속이 끊어지면 게임이 종료해야 하는 시간 10분
	public static int CloseSec = 10 * 60;	// 10 * 60이 10분

	// 게임서버 접속 절차
	public enum e_BuddyServerStep
	{
		NONE = 0,					// 접속 시도 중이 아님
		CONNECT_TRY,				// 접속을 시행함
		CONNECTED,					// 접속 됨
		CONFIRM_TRY,				// 접속 확인 요청
		SUCCESS_CONNECTED,			// 접속 확인 됨
	}

		// SC 서버 접속 절차
	private enum e_ServerStep
	{
		NONE = 0,					// 접속 시도 중이 아님
		LOGIN_TRY,					// 락인 서버 접속 시도 중
		LOGIN,						// 락인 서버 접속 됨
		SEND_LOGIN,					// 로긴 패킷 보냄
		ENTRY_TRY,					// 입장 서버 접속 시도 중
		ENTRY,						// 입장 서버 접속 됨
		ENTRY_SEND_SERVER_LIST,		// 입장 서버에 서버 리스트 요구
		GAME_TRY,					// 게임 서버 접속 시도 중
		GAME_SERVER_CONNECTED,		// 게임 서버 접속 됨
		GAME_TRY_CONFIRM,			// 게임 서버에 게임 접속 확인 요청 중
		GAME_IN,					// 게임 접속 확인 됨, 게임 진행 가능
	}

	/// <summary>
	/// Starts at NONE, the enum default. TryLogin or OnConnectionLoginServer set LOGIN, and Update
	/// then calls SendLogin, which moves to SEND_LOGIN; LoginMobile also sets SEND_LOGIN directly.
	/// OnConnectionEntryServer sets ENTRY. OnConnectionGameServer sets GAME_SERVER_CONNECTED, and
	/// Update then calls SendUserConfirm, which moves to GAME_TRY_CONFIRM. SucceedConfirm finally
	/// sets GAME_IN.
	/// </summary>
	private e_ServerStep m_ServerStep;
	private e_ServerStep _ServerStep
    {
        get { return m_ServerStep; }
        set { m_ServerStep = value; }
    }

	/// <summary>
	/// Requests held back until the game server confirms the user. Awake creates this list only on
	/// the instance that becomes Instance, and SucceedConfirm walks it in insertion order.
	/// </summary>
	private List<cCallDelegateInfo> _GameRequestList;
	private RequestCallDelegate _GameRequestCall;

	public static cLinkManager	Instance;

	private bool bConnect;
	private bool _bFinishedGame;
	public long _UserUID;
	public bool _JoinedGameServer;
	public float _ReconnectTrySec;
	private int _IsWithDraw;
	/// <summary>
	/// Per-frame gate for _CheckGameServerPing: that check sets it true and returns early while it
	/// is set, and Update sets it false again on each unfocused frame.
	/// </summary>
	private bool _bSendCheckPing;
	/// <summary>
	/// Separate from m_AuthorizedKey, which the private AuthorizedKey property fills from the login
	/// result component.
	/// </summary>
	public string _strAuthorizedKey = string.Empty;
	/// <summary>
	/// Set by TryLogin(strID, ...) and parsed as a long by SendLogin, so it must hold a decimal
	/// integer by the time Update reaches the LOGIN step.
	/// </summary>
	private string _strUserID = string.Empty;
	private string m_AuthorizedKey = string.Empty;

    private bool m_sendclearPacket;
    public bool SendClearPacket
    {
        get
        {
            return m_sendclearPacket; 
        }
        set
        {
            m_sendclearPacket = value;
        }
    }


	// Use this for initialization
	void Awake ()
	{
		// Reset on every instance, including one that then loses the singleton check below.
		_focusOut = false;

		// Only the first cLinkManager to wake claims Instance. A later one keeps running as a
		// component, but it never replaces the static reference and does not create its own
		// request list.
		if( Instance != null ) return;
		Instance = this;
		
		_JoinedGameServer = false; 

		_GameRequestList = new List<cCallDelegateInfo>();
	}



	public void SetCDNServerIP()
	{
	}

	// Use this for initialization
	void Start ()
	{
		// Start runs after every Awake of objects active at scene load, so this repeats the reset
		// from Awake and clears a value another component may have set during its own Awake.
		_JoinedGameServer = false; 
	}



	void OnApplicationQuit()
	{
		// Unity calls this while the application is exiting; here it only records that fact in
		// _bFinishedGame.
		_bFinishedGame = true;
	}

	private bool m_retryConnenct;
	public bool RetryConnenct
	{
		get
		{
			return m_retryConnenct;	
		}
		set
		{
			 m_retryConnenct = value;	
		}
	}
	/// <summary>
	/// Drives the two automatic sends of the login sequence. SendLogin and SendUserConfirm each
	/// change _ServerStep before they return, so each send happens in one frame rather than in
	/// every frame that follows.
	/// </summary>
	void Update()
	{
		if (_focusOut)
		{
			return;
		}

		// Runs before the step checks. While FocusOut is true this reset is skipped as well, so a
		// ping check that already ran stays blocked until focus returns.
		_bSendCheckPing = false;	// 주기적 한번씩 전송

		// Example: TryLogin("123", pw, 0) sets LOGIN. The next Update calls SendLogin, which sets
		// SEND_LOGIN, so the Update after that matches neither branch and sends nothing.
		if( _ServerStep == e_ServerStep.LOGIN )
		{
			SendLogin();
		}
		else if( _ServerStep == e_ServerStep.GAME_SERVER_CONNECTED )
		{
			SendUserConfirm();
		}
	}

	public void AddUdpPeer(string ip, int nPort)
	{
	}
	
	/// <summary>
	/// Expects list[0] player key and list[1] token as strings, and list[2] version and list[3]
	/// withdraw flag as boxed ints; a boxed long or short in those slots throws
	/// InvalidCastException at the unboxing cast.
	/// </summary>
	public void LoginMobile(params object[] list)
	{
		// Setting SEND_LOGIN here also keeps Update from calling SendLogin for the same login.
		_ServerStep = e_ServerStep.SEND_LOGIN;
		// Allocate is keyed by the numeric packet ID and returns the base type, hence the explicit
		// downcast; if the ID and the cast type do not match, InvalidCastException is thrown here.
		PKT_LoginMobile pkt  = (PKT_LoginMobile)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_LoginMobile);

		pkt.payload.playerKey = (string)list[0];
		pkt.payload.playerToken = (string)list[1];
		pkt.payload.version = (int)list[2];
		pkt.payload.isWithDraw = (int)list[3];
		
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="list"></param>
	public void PetInvenExtension(params object[] list)
	{
		// The list argument is not read; the request goes out with no field set by this method.
		PKT_PetInvenExtension proto = (PKT_PetInvenExtension)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_PetInvenExtension);
		cPacketManager.Instance.SendProto(proto);
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="list"></param>
	public void ItemInvenExtension(params object[] list)
	{
		PkT_ItemInvenExtension proto = (PkT_ItemInvenExtension)cPacketManager.Instance.Allocate((UInt32)ePacketID.PkT_ItemInvenExtension);
		cPacketManager.Instance.SendProto(proto);
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="list"></param>
	public void GetPvpBattleListReq(params object[] list)
	{
		PKT_GetPvpBattleList proto = (PKT_GetPvpBattleList)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_GetPvpBattleList);
		cPacketManager.Instance.SendProto(proto);
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="list"></param>
	public void SendUserConfirm(params object[] list)
	{
		// Keeps a second confirm from going out while one is already pending, for example when
		// Update and another caller both react to GAME_SERVER_CONNECTED.
		if (_ServerStep == e_ServerStep.GAME_TRY_CONFIRM)
		{
			return;
		}

		// The step changes before the packet is built, so Update's GAME_SERVER_CONNECTED branch
		// stops matching from the next frame on.
		_ServerStep = e_ServerStep.GAME_TRY_CONFIRM;
		PKT_UserConfirm proto = (PKT_UserConfirm)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_UserConfirm);
		cPacketManager.Instance.SendProto(proto);
	}

	/// <summary>
	/// Completes game-server confirmation. It moves to GAME_IN, replays the queued requests and
	/// then, outside any battle mode, sends guests, or users whose whole buddy list has arrived, to
	/// character select. A repeated call returns at once, so the queued requests run once per
	/// confirmation.
	/// </summary>
	public void SucceedConfirm()
	{
		if (_ServerStep == e_ServerStep.GAME_IN)
		{
			return;
		}

		_ServerStep = e_ServerStep.GAME_IN;

		foreach (cCallDelegateInfo DelegateInfo in _GameRequestList)
		{
			// A null entry, function or argument array is skipped rather than ending the loop.
			if (DelegateInfo == null ||
				DelegateInfo.RequastFunction == null ||
				DelegateInfo.ParamList == null)
			{
				continue;
			}


			// The stored array is passed as the whole params argument, so the method sees the same
			// list[0], list[1] and so on as when it was queued. If a replayed method adds to
			// _GameRequestList during this loop, the List enumerator throws
			// InvalidOperationException.
			DelegateInfo.RequastFunction (DelegateInfo.ParamList);
		}

		// No scene change is made while WorldManager reports any battle mode other than
		// BattleMod_None.
		if (WorldManager.Instance.BattleField != WorldManager.BattleMod.BattleMod_None)
		{
			return;
		}

		// A user who is not a guest and for whom BuddyListAllReceive is false stays where they
		// are; the method ends without a scene change.
		if (Main.Instance._bGuest == true || bBuddyListAllReceive)
		{
			Main.Instance.GotoChracterSelect();
			return;
		}
	}
	
	/// <summary>
	/// Gets the packet as a component on this GameObject, not through cPacketManager. list[0] must
	/// be a boxed UInt16, so a plain int such as 3 fails the unboxing cast and has to be passed as
	/// (ushort)3.
	/// </summary>
	public void CreateReq( params object[] list )
	{
		PKT_CreateCharacter pkt = GetComponent<PKT_CreateCharacter>();
		pkt.CharacterIndex = (UInt16)list[0];
		cPacketManager.Instance.SendProto(pkt);
	}

	public void QuestStartReq(params object[] list)
	{
		// Expects list[0] quest index as int, list[1] party UID as long and list[2] dummy-use
		// seconds as int, each unboxed to exactly that type. Clear runs before the payload is
		// fetched and filled.
		PKT_StartQuest pkt = GetComponent<PKT_StartQuest>();
		pkt.Clear();

		net.fenreto.dreamc.proto.Proto_StartQuest packetPayload = (net.fenreto.dreamc.proto.Proto_StartQuest)pkt.getPayload();
		packetPayload.questIndex = (int)list[0];
		packetPayload.party = (long)list[1];
		packetPayload.dummyUseSec = (int)list[2];

		cPacketManager.Instance.SendProto(pkt);
	}

	public void FinishUnlimited(params object[] list)
	{
		// Sends only while WorldManager reports the quest battle mode, the same check
		// QuestClearReq uses; in any other mode the call does nothing.
		if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
		{
			return;
		}

		PKT_FinishUnlimited pkt = (PKT_FinishUnlimited)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FinishUnlimited);
		// The start-result packet is allocated only to read its Token, which is copied into the
		// finish payload's token field below.
		PKT_StartUnlimitedResult tokenpkt = (PKT_StartUnlimitedResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartUnlimitedResult);
		net.fenreto.dreamc.proto.Proto_FinishUnlimited packetPayload = (net.fenreto.dreamc.proto.Proto_FinishUnlimited)pkt.getPayload();

		// The round number comes from UnlimitedManager's current state, not from list; list
		// supplies the point and the monster-kill gold as boxed ints.
		packetPayload.finishRound = SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound;
		packetPayload.point = (int)list[0];
		packetPayload.mobKillGold = (int)list[1];
		packetPayload.token = tokenpkt.Token;

		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="list"></param>
	public void QuestClearReq(params object[] list)
	{

		// Outside quest battle mode this returns before SetOldQuestNo runs, so neither user info
		// nor any packet is touched.
		if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
		{
			return;
		}

		cPacketManager.Instance.GetUserInfoResult().UserInfo2Game.SetOldQuestNo();

		PKT_FinishQuest pkt = GetComponent<PKT_FinishQuest>();
		pkt.Clear();

		net.fenreto.dreamc.proto.Proto_FinishQuest packetPayload = (net.fenreto.dreamc.proto.Proto_FinishQuest)pkt.getPayload();

		// The character UID is taken from the first friendly unit, so WorldManager.Friendly must
		// hold at least one entry or the index throws.
		packetPayload.characterUID = WorldManager.Instance.Friendly[0].Chrdatainfo.CharacterUID;
		packetPayload.questIndex = QuestManager.Instance.selectedquest.ID;


		// Only this start-result packet's Token is used; it is copied into the clear payload a few
		// lines below.
		PKT_StartQuestResult tokenpkt = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartQuestResult);

		// list[0], the clear flag, is the only value taken from the caller. Kill counts,
		// experience and gold come from the WorldManager and QuestManager totals.
		packetPayload.isQuestClear = (bool)list[0];
		packetPayload.totalMobKillCount = WorldManager.Instance.KillCount;
		packetPayload.totalBossMobKillCount = WorldManager.Instance.BossKillCount;
		packetPayload.exp = (int)QuestManager.Instance.AccumExp;
		packetPayload.gold = QuestManager.Instance.AccumGold;
		packetPayload.token = tokenpkt.Token;

		QuestProperty questprop = Table<QuestTable, QuestProperty>.GetProperty(QuestManager.Instance.selectedquest.ID);

		// Each quest member's UID is written to consecutive party slots starting at 0; with three
		// members, slots 0, 1 and 2 are filled in list order.
		int position = 0;
		foreach( BuddyInfo buddyInfo in PartyManager.Instance.QuestMemberList )
		{
			pkt.PartyUID( position, buddyInfo.UserUID );
			position++;
		}

		// Defaults for a run without a friend pet. The block below overwrites both values only
		// when the member list is not empty and a friend pet was used.
		packetPayload.party = 0;
		packetPayload.dummyUseSec = 0;

		if (PartyManager.Instance.QuestMemberList.Count > 0 && 
			QuestManager.Instance.IsFriendPetUse == true)
		{
			PKT_GetUserInfoResult Userinfo = cPacketManager.Instance.GetUserInfoResult();
			packetPayload.party = PartyManager.Instance.QuestMemberList[0].UserUID;
			// Both the party UID and its reuse time come from the first quest member only; any
			// later member appears only in the PartyUID slots above.
			packetPayload.dummyUseSec = SingletonMonoBehaviour<FriendManager>.Instance.GetFriendReuseTime(PartyManager.Instance.QuestMemberList[0].UserUID);
			
			// Records the friend pet's UID in the cached user info before the packet is sent.
			Userinfo.SetFriendPet(packetPayload.party);
		}

        packetPayload.isIntrusionKill = QuestManager.Instance.IsIntrusionKill;
        
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 이벤트 퀘스트 시작
	/// </summary>
	/// <param name="list"></param>
	public void EventQuestStart(params object[] list)
	{
		// Sends the component as it stands. No field is set here, so the packet carries whatever
		// values the component already holds.
		PKT_StartEventQuest pkt = GetComponent<PKT_StartEventQuest>();
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 타인의 정보 요청(아바타 장비 포함)
	/// </summary>
	/// <param name="user_uid"></param>
	/// <param name="KaoUserID"></param>
	/// <param name="UserName"></param>
	public void MercenaryInfoReq(long user_uid, string KaoUserID, string UserName)
	{
		// Boxes the three typed arguments into the params array, so _MercenaryInfoReq reads them
		// by position.
		_MercenaryInfoReq (user_uid, KaoUserID, UserName);
	}

	public void _MercenaryInfoReq(params object[] list)
	{
        PKT_GetMercenaryInfo pkt = GetComponent<PKT_GetMercenaryInfo>();
		// Unboxes as long first and then converts to UInt64, because a boxed long cannot be
		// unboxed straight to UInt64. In the default unchecked context a negative UID such as -1
		// becomes 18446744073709551615.
		pkt.UserUID = (UInt64)(long)list[0];
		pkt.KaoUserID = (string)list[1];
		pkt.UserNickName = (string)list[2];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 아이템 판매
    /// </summary>
	/// <param name="list">0: 아이템 UID</param>
	public void ItemSellReq(params object[] list)
	{
		// Gets the packet as a component on cPacketManager's GameObject, unlike CreateReq, which
		// looks on this one. list[0] must be a boxed long item UID.
		PKT_SellItem pkt = cPacketManager.Instance.GetComponent<PKT_SellItem>();
		net.fenreto.dreamc.proto.Proto_DeleteItem payload = (net.fenreto.dreamc.proto.Proto_DeleteItem)pkt.getPayload();
		payload.itemUid = (long)list[0];
		cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 아이템을 강화한다.(강화재료는 아이템)
    /// </summary>
    /// <param name="list">0: 아이템 UID, 1: 강화재료 UID 리스트</param>
    public void ItemEnchantReq(params object[] list)
	{
		PKT_EnchantItem pkt = (PKT_EnchantItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_EnchantItem);
		pkt.ItemUid = (long)list[0];
		// Cleared first so the list holds only the UIDs from this call, appended below in the
		// order they appear in list[1].
		pkt.MaterialItemUid.Clear();

		// list[1] must be a List<long>. An empty list sends no materials, and the cast is repeated
		// on every pass through the loop.
		for (int i = 0; i < ((List<long>)list[1]).Count; ++i)
		{
			pkt.MaterialItemUid.Add(((List<long>)list[1])[i]);
		}

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 캐릭터 장비 강화
    /// </summary>
    /// <param name="list">0: UID, 1:materialItemUid 리스트, 2:EquipSlot</param>
    public void EnchantCharacterItemReq(params object[] list)
	{
		PKT_EnchantCharacterItem pkt = (PKT_EnchantCharacterItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_EnchantCharacterItem);
		pkt.UID = (long)list[0];

		// Same clear-then-copy pattern as ItemEnchantReq. The equip slot from list[2] is set only
		// after all material UIDs have been copied.
		pkt.MaterialItemUid.Clear();

		for( int index = 0; index < ((List<long>)list[1]).Count; ++index )
		{
			pkt.MaterialItemUid.Add( ((List<long>)list[1])[index] );
		}

		pkt.EquipSlot = (int)list[2];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 펫 장비 강화
    /// </summary>
    /// <param name="list">0:Item uid, 1:강화재료의 uid 배열, 2:EquipSlot</param>
    public void PKT_EnchantPetItemReq(params object[] list)
	{
		PKT_EnchantPetItem pkt = (PKT_EnchantPetItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_EnchantPetItem);
		pkt.UID = (long)list[0];
		pkt.MaterialItemUid.Clear();

		for( int index = 0; index < ((List<long>)list[1]).Count; ++index )
		{
			pkt.MaterialItemUid.Add( ((List<long>)list[1])[index] );
		}

		pkt.EquipSlot = (int)list[2];

		cPacketManager.Instance.SendProto(pkt);
	}

	public void ItemComposeReq(params object[] list)
	{
		PKT_ComposeItem pkt = (PKT_ComposeItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_ComposeItem);
		// Takes exactly one material: list[1] is a single boxed long, not a list as in the enchant
		// requests.
		pkt.ItemUid = (long)list[0];
		pkt.MaterialItemUid = (long)list[1];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 캐릭터 장비를 착용하거나 장착 해제한다
    /// </summary>
    /// <param name="list">0: 착용시 true, 장착 해제시 false, 1: 캐릭터 UID, 2: 착용 아이템 uid, 3: 착용 슬롯 번호</param>
    public void EquipCharacterItemReq(params object[] list)
	{
		PKT_EquipCharacterItem pkt = cPacketManager.Instance.GetComponent<PKT_EquipCharacterItem>();
		pkt.IsEquip = (bool)list[0];
        pkt.UID = (long)list[1];    // 캐릭터 UID
        pkt.ItemUid = (long)list[2];    // 착용 아이템 UID
        pkt.EquipSlot = (int)list[3];   // 착용 슬롯 번호

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 펫 장비를 착용하거나 장착 해제한다
    /// </summary>
    /// <param name="list">0: 착용시 true, 장착 해제시 false, 1: 펫 UID, 2: 착용 아이템 uid, 3: 착용 슬롯 번호</param>
    public void EquipPetItemReq(params object[] list)
    {
        PKT_EquipPetItem pkt = cPacketManager.Instance.GetComponent<PKT_EquipPetItem>();
        pkt.IsEquip = (bool)list[0];
        pkt.UID = (long)list[1];        // 펫 UID
        pkt.ItemUid = (long)list[2];    // 착용 아이템 UID
        pkt.EquipSlot = (int)list[3];   // 착용 슬롯 번호

		cPacketManager.Instance.SendProto(pkt);
	}

	public void BuyReq(params object[] list)
	{
		PKT_BuyItem pkt = cPacketManager.Instance.GetComponent<PKT_BuyItem>();
		// The buy popups pass the index as a uint, the shop tiles as an int.
		pkt.ItemIndex = Convert.ToInt32(list[0]);
		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 유저 정보 요청
    /// </summary>
    /// <param name="strLocale_">서버에 알려진 언어 코드</param>
	public void GetUserInfoReq(string strLocale_)
	{
        PKT_GetUserInfo pkt = (PKT_GetUserInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetUserInfo);
		// The caller's locale and the local UTC value from GameUtil.GetLocalUtc are both written
		// through setters on the packet rather than straight into a payload.
		pkt.SetLocale(strLocale_ );
        pkt.SetUTC(GameUtil.GetLocalUtc());
        
		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryGetRandBuddy(params object[] list)
	{
		PKT_GetRandBuddyResult pk2 = (PKT_GetRandBuddyResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetRandBuddyResult);
		// The result packet is cleared before SendProto, so none of its earlier contents remain in
		// that object when this request goes out.
		pk2.Clear();

		PKT_GetRandBuddy pkt = (PKT_GetRandBuddy)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetRandBuddy);
		cPacketManager.Instance.SendProto(pkt);
	}

	// 친구 추가 요청.
	public void TryRequestBuddy(params object[] list)
	{
        PKT_RequestBuddy pkt = (PKT_RequestBuddy)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_RequestBuddy);
        net.fenreto.dreamc.proto.Proto_RequestBuddy payload = (net.fenreto.dreamc.proto.Proto_RequestBuddy)pkt.getPayload();
		// list[0] user ID as long, list[1] player key as string and list[2] as a bool sent in the
		// isRequest field.
		payload.userId = (long)list[0];
        payload.playerKey = (string)list[1];
		payload.isRequest = (bool)list[2];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 친구 수락
    /// </summary>
    /// <param name="list">0:상대방의 userUid, 1:승낙할지 거절할지(true면 승낙)</param>
    public void TryAddBuddy(params object[] list)
	{
		PKT_AddBuddy pkt = (PKT_AddBuddy)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_AddBuddy);
        
		pkt.UserUID = (long)list[0];
		pkt.IsAccept = (bool)list[1];

		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryFindBuddy(params object[] list)
	{
		PKT_FindBuddy pkt = (PKT_FindBuddy)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FindBuddy);
        net.fenreto.dreamc.proto.Proto_FindBuddy payload = (net.fenreto.dreamc.proto.Proto_FindBuddy)pkt.getPayload();
        payload.nickName = (string)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}

	public void _TryAddBuddyNonePing(params object[] list)
	{
		// Sends the add-buddy packet without setting UserUID or IsAccept, so it carries whatever
		// values the allocated packet already holds.
		PKT_AddBuddy pkt = (PKT_AddBuddy)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_AddBuddy);

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 친구 삭제
    /// </summary>
    /// <param name="list">0:UserUid</param>
	public void TryRemoveBuddy(params object[] list)
	{
        PKT_RemoveBuddy pkt = (PKT_RemoveBuddy)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_RemoveBuddy);
        net.fenreto.dreamc.proto.Proto_RemoveBuddy payload = (net.fenreto.dreamc.proto.Proto_RemoveBuddy)pkt.getPayload();
        payload.userId = (long)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryFriendInfo(long targetUserUID)
	{
		_TryFriendInfo( targetUserUID );
	}
	
	/// <summary>
	/// 친구 보기 슬롯 정보 요청 패킷
	/// </summary>
	/// <param name="list"></param>
	private void _TryFriendInfo(params object[] list)
	{
	}

    public void TryMailStatus(params object[] list) { }

    /// <summary>
    /// Read by SucceedConfirm: when true, a non-guest is sent to character select after
    /// confirmation.
    /// </summary>
    private bool bBuddyListAllReceive = false;
	public bool BuddyListAllReceive
	{
		get
		{
			return bBuddyListAllReceive;
		}
		set
		{
			bBuddyListAllReceive = value;
		}
	}

	/// <summary>
	/// 나의 친구 랭킹
	/// </summary>
	/// <returns></returns>
	public int GetMyFriendRank()
	{
		// Looks up the leader character's user UID in RankList. It returns -1 when that user has
		// no entry; otherwise it returns the stored RankIndex unchanged.
		var userUID = cPacketManager.Instance.LeaderCharacterDataInfo().UserUID;
		
		if (m_rankList.ContainsKey(userUID) == false)
		{
			return -1;
		}

		return m_rankList[userUID].RankIndex;
	}

	/// <summary>
	/// Built once by GetMyBuddy and reused afterwards; the nickname and image arguments of later
	/// calls are ignored.
	/// </summary>
	private BuddyInfo m_myBuddyInfo = null;
	

	public BuddyInfo GetMyBuddy( string strNickName_, string strProfileIamgeURL_ )
	{
		if (m_myBuddyInfo == null)
		{
			m_myBuddyInfo = new BuddyInfo();
			m_myBuddyInfo.Name = string.Format("{0}", strNickName_);
			m_myBuddyInfo.Snapshot = strProfileIamgeURL_;
			// The UID is taken from the leader character at the time of the first call and is not
			// refreshed on later calls.
			var userUID = cPacketManager.Instance.LeaderCharacterDataInfo().UserUID;
			m_myBuddyInfo.UserUID = userUID;
		}
		else
		{
		}

		return m_myBuddyInfo;
	}

	// 사람이 없는 상태의 리스트
	Dictionary< long, BuddyInfo > m_nonebuddyList = new Dictionary< long, BuddyInfo >();
	public Dictionary< long, BuddyInfo > NoneBuddyList
	{
		set
		{
			m_nonebuddyList = value;
		}
		get
		{
			return m_nonebuddyList;
		}
	}

	/// <summary>
	/// Ordered list used by ChangeRank and GetCurrentRanking. ChangeRank compares each RankIndex
	/// with its zero-based arguments plus one, while GetMyFriendRank reads the separate RankList
	/// dictionary.
	/// </summary>
	List<BuddyInfo> m_FriendBuddyRankList = new List<BuddyInfo>();
	public List<BuddyInfo> FriendBuddyRankList
	{
		set
		{
			m_FriendBuddyRankList = value;
		}
		get
		{
			return m_FriendBuddyRankList;
		}
	}

	Dictionary< long, BuddyInfo > m_rankList = new Dictionary< long, BuddyInfo >();
	public Dictionary< long, BuddyInfo > RankList
	{
		set
		{
			m_rankList = value;
		}
		get
		{
			return m_rankList;
		}
	}

	/// <summary>
	/// Swaps the list positions of the entries whose RankIndex equals targetRank + 1 and srcRank +
	/// 1. The entries keep their RankIndex values; only their places in the list change. Example:
	/// with RankIndex order 1, 2, 3, ChangeRank(0, 2) swaps positions 0 and 2, giving order 3, 2,
	/// 1. If either rank is missing, the list is left unchanged.
	/// </summary>
	public void ChangeRank(int srcRank, int targetRank)
	{
		int nTmp = -1;
		for (int i = 0; i < m_FriendBuddyRankList.Count ; i++)
		{
			if( m_FriendBuddyRankList[i].RankIndex == (targetRank + 1) )
			{
				nTmp = i;
				break;
			}
		}

		if (nTmp == -1)
		{
			return;
		}

		int nTmp2 = -1;
		for (int i = 0; i < m_FriendBuddyRankList.Count ; i++)
		{
			// Excluding nTmp means that when srcRank equals targetRank, a second entry with the
			// same RankIndex is needed; with only one such entry nothing is swapped.
			if (m_FriendBuddyRankList[i].RankIndex == (srcRank + 1) && (i != nTmp))
			{
				nTmp2 = i;
				break;
			}
		}

		if (nTmp2 == -1)
		{
			return;
		}

		BuddyInfo TmpInfo = m_FriendBuddyRankList[nTmp];
		m_FriendBuddyRankList[nTmp] = m_FriendBuddyRankList[nTmp2];
		m_FriendBuddyRankList[nTmp2] = TmpInfo;
	}


	/// <summary>
	/// Sets rank to one past the RankIndex of the last entry in list order and returns -1, leaving
	/// info untouched. Example: a list in RankIndex order 1, 2, 3 gives rank 4, and an empty list
	/// gives rank 1.
	/// </summary>
	public int GetCurrentRanking(int count, ref BuddyInfo info, ref int rank)
	{
		int nMaxRank = 0;
		int nJoin = -1;
		BuddyInfo JoinBuddyInfo = null;
		

		foreach (BuddyInfo rankInfo in m_FriendBuddyRankList)
		{
			nMaxRank = rankInfo.RankIndex;
		}

		if (nJoin != -1)
		{
			info = JoinBuddyInfo;
			rank = nJoin;
			return 1;
		}

		rank = nMaxRank + 1;
		return -1;
	}

	/// <summary>
	/// [요구패킷] 다른 사용자 리스트(게임서버)
	/// </summary>
	/// <param name="list"></param>
	public void TryGetGameBuddyList(params object[] list)
	{
		PKT_GetGameBuddyList pkt = (PKT_GetGameBuddyList)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetGameBuddyList);
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 유저 정보를 요구하다!
	/// </summary>
	/// <param name="list"></param>
	public void TryGetBuddyHomeUserInfo(params object[] list)
	{
		PKT_GetBuddyHomeUserInfo pkt = (PKT_GetBuddyHomeUserInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetBuddyHomeUserInfo);
        // list[0] is the user UID as long and list[1] the nickname as string, written straight
        // into the payload.
        net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfo payload = (net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfo)pkt.getPayload();

        payload.userUid = (long)list[0];
        payload.kaoNick = (string)list[1];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 게임서버에 요구하다: 친구목록 - 펫 인벤 요청 패킷
    /// </summary>
    /// <param name="list"></param>
    public void TryGetPetInventory(params object[] list)
	{
		PKT_GetPetInventory pkt = (PKT_GetPetInventory)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetPetInventory);
        net.fenreto.dreamc.proto.Proto_GetPetInventory payload = (net.fenreto.dreamc.proto.Proto_GetPetInventory)pkt.getPayload();

        payload.userUid = (long)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}


	private TEST_DISCONNECT m_Disconnect = TEST_DISCONNECT.NONE;
	public TEST_DISCONNECT Disconnect
	{
		get { return m_Disconnect; }
		set { m_Disconnect = value; }
	}


	void _CheckBuddyServerPing()
	{
	}

	/// <summary>
	/// Lets its body run once per frame: the first call sets _bSendCheckPing, and later calls
	/// return at once until Update clears the flag. It also returns when cPacketManager.Instance is
	/// null.
	/// </summary>
	void _CheckGameServerPing()
	{
		if( _bSendCheckPing == true )
		{
			return;
		}

		_bSendCheckPing = true;

		if( cPacketManager.Instance == null ) return;
	}

	/// <summary>
	/// Stops any running WaitForConnenct before starting a new one, so two waits do not overlap.
	/// Unity's string form of StopCoroutine stops only coroutines started with the same name
	/// string, which is why both calls use the name.
	/// </summary>
	void RetryAction()
	{
		StopCoroutine("WaitForConnenct");
		StartCoroutine("WaitForConnenct");
	}

	/// <summary>
	/// Shows a waiting indicator and then hides the same one. The indicator is the game sequence's
	/// own, or the global loading overlay when the current Game state has no GameSeqence. Both
	/// steps run before the first yield, inside the StartCoroutine call, so the indicator is shown
	/// and hidden within one frame.
	/// </summary>
	IEnumerator WaitForConnenct()
	{
		// The `as` cast gives null when the current Game-group state is not a GameState, so that
		// state must be a GameState for the next line to work.
		GameState state = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
		GameSeqence sequence = state.GetUISequence<GameSeqence>();

		if (sequence != null)
		{
			sequence.StartKakaoWait();
		}
		else
		{
			WindowManager.SetLoading(true);
		}

		if (sequence != null)
		{
			sequence.StopKakaoWait();
		}
		else
		{
			WindowManager.ResetLoading();
		}

		yield break;
	}

	void EndAction()
	{
	}

	// 이벤트 버튼 처리
	public void TryTakeEventRewardByEventIndex(int nIndex_)
	{
		// Sends only the event index; the overload below also attaches the invited players' keys.
		PKT_TakeEventReward pkt = (PKT_TakeEventReward)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_TakeEventReward );
        net.fenreto.dreamc.proto.Proto_TakeEventReward payload = (net.fenreto.dreamc.proto.Proto_TakeEventReward)pkt.getPayload();
        payload.eventType = nIndex_;

		cPacketManager.Instance.SendProto( pkt );
	}

	public void TryTakeEventRewardByEventIndex(int nIndex_, List<string> conInviters_)
	{
		PKT_TakeEventReward pkt = (PKT_TakeEventReward)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_TakeEventReward );

		net.fenreto.dreamc.proto.Proto_TakeEventReward payload =
			(net.fenreto.dreamc.proto.Proto_TakeEventReward)pkt.getPayload();
		payload.eventType = nIndex_;
		// Assigns the caller's list object itself to the payload, not a copy.
		payload.playerKeyInvite = conInviters_;

		cPacketManager.Instance.SendProto( pkt );
	}

	/// <summary>
	/// 에너지 교환권 발신(메일)
	/// </summary>
	/// <param name="list"></param>
	public void TrySendEnergyMail(params object[] list)
	{
		PKT_SendEnergyMail pkt = (PKT_SendEnergyMail)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_SendEnergyMail );
		pkt.PROTOUnmarshall();

		net.fenreto.dreamc.proto.Proto_SendEnergyMail packetPayload = (net.fenreto.dreamc.proto.Proto_SendEnergyMail)pkt.getPayload();
		// list[0] must be a List<long> of recipient user IDs. The payload list is cleared first,
		// so it holds only this call's IDs, in the same order.
		packetPayload.userIdList.Clear();

		for (int i = 0; i < ((List<long>)list[0]).Count; ++i)
		{
			packetPayload.userIdList.Add(((List<long>)list[0])[i]);
		}

		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 수신된 에너지 목록 요청
	/// </summary>
	/// <param name="list"></param>
	public void TryGetEnergyMail(params object[] list)
	{
		PKT_GetEnergyMailList pkt = (PKT_GetEnergyMailList)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetEnergyMailList );
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 에너지 교환 요청
	/// </summary>
	/// <param name="list"></param>
	public void TryTakeEnergyMail(params object[] list)
	{
		PKT_TakeEnergyMail pkt = (PKT_TakeEnergyMail)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_TakeEnergyMail );
        net.fenreto.dreamc.proto.Proto_TakeEnergyMail payload = (net.fenreto.dreamc.proto.Proto_TakeEnergyMail)pkt.getPayload();

        // Both list entries are read even when isAll is true, so callers must still pass a boxed
        // long mail UID in list[1].
        payload.isAll = (bool)list[0];
        payload.mailUID = (long)list[1];

        cPacketManager.Instance.SendProto( pkt );
	}

	public void TryInviteKaoSend(params object[] list)
	{
		PKT_InviteKao pkt = (PKT_InviteKao)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_InviteKao ); 

        net.fenreto.dreamc.proto.Proto_InviteKao payload =
			(net.fenreto.dreamc.proto.Proto_InviteKao)pkt.getPayload();
        // list[0] is the invite count and must be a boxed int.
        payload.inviteCount = (int)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 모험가 출격 보상 받기
	/// </summary>
	/// <param name="list"></param>
	public void TryTakeMercenaryBonus(params object[] list)
	{
		PKT_TakeMercenaryBonus pkt = (PKT_TakeMercenaryBonus)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_TakeMercenaryBonus);

		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 출석 보상 받기 요청.
	/// </summary>
	/// <param name="list"></param>
	public void TryGetRewardOfDays(params object[] list)
	{
		PKT_GetRewardOfDays pkt = (PKT_GetRewardOfDays)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetRewardOfDays );
		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryGetPurchaseCount(params object[] list)
	{ 
	}

	public void TryBuyCashItemApple(params object[] list)
	{
	}

	public void TryBuyCashItemGoogle(params object[] list)
	{
	}
	public void TrySendGift(long TargetUserUID, string strMessageA, int nGemA)
	{
		_TrySendGift (TargetUserUID, strMessageA, nGemA);	
	}

	private void _TrySendGift(params object[] list)
	{
	}
	
	
	public void TrySendMessage(long TargetUserUID, string strMessageA, int nGemA)
	{
		_TrySendMessage (TargetUserUID, strMessageA, nGemA);
	}

	private void _TrySendMessage(params object[] list)
	{
	}

    public  void TryGetMailList(params object[] list)
    {
        PKT_GetMailList pkt = (PKT_GetMailList)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetMailList);
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 선물 및 파일 적용하여 받기.
    /// 시스템 보상은 제일 앞 index에 자동으로 들어 있으므로, 서버에서 타입을 알아서 보상을 해줌.
    /// 입력 인자 위치는 변경해줄 수 없음
    /// </summary>
    /// <param name="list">0:all, (all이 false인 경우... 1:uid)</param>
    public void TryTakeMail(params object[] list)
    {
        PKT_TakeMailItem pkt = (PKT_TakeMailItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_TakeMailItem);
        // Index 1 is read whatever the all flag says, so a one-element list throws
        // IndexOutOfRangeException; pass any long as list[1] when taking all mail.
        pkt.IsAll = (bool)list[0];
        pkt.MailUID = (long)list[1];

        cPacketManager.Instance.SendProto(pkt);
    }
    
    public void TrySendPaster(params object[] list)
    {
    }

	public void TryOpenLuckyChest(params object[] list)
	{

		PKT_OpenLuckyChest pkt = (PKT_OpenLuckyChest)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_OpenLuckyChest );
        net.fenreto.dreamc.proto.Proto_OpenLuckyChest payload = (net.fenreto.dreamc.proto.Proto_OpenLuckyChest)pkt.getPayload();
        // list[0] is the chest index as int and list[1] the gem flag as bool.
        payload.index = (int)list[0];
        payload.isGem = (bool)list[1];
        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 연패 보상 정보 수신(클리어 플래그 전송 요청) 요구 패킷
    /// </summary>
    /// <param name="list">0:클리어 여부</param>
    public void SendPvpStartInfoClear(params object[] list)
    {
        PKT_PvpStartInfoClear pkt = (PKT_PvpStartInfoClear)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_PvpStartInfoClear);
        net.fenreto.dreamc.proto.Proto_PvpStartInfoClear payload = (net.fenreto.dreamc.proto.Proto_PvpStartInfoClear)pkt.getPayload();

        payload.clear = (bool)list[0];

        cPacketManager.Instance.SendProto(pkt);
    }
    
    public void TryGetBattleLog(params object[] list)
	{
	}

	public void TryGetRecommendBuddyList(params object[] list)
	{
		PKT_GetRecommendBuddyList pkt = (PKT_GetRecommendBuddyList)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetRecommendBuddyList);
        net.fenreto.dreamc.proto.Proto_GetRecommendBuddyList payload = (net.fenreto.dreamc.proto.Proto_GetRecommendBuddyList)pkt.getPayload();
        // list[0], the number of recommendations asked for, must be a boxed int.
        payload.requestCount = (int)list[0];
        cPacketManager.Instance.SendProto(pkt);
	}

	public void TryGetRequestBuddyList(params object[] list)
	{
		PKT_GetRequestBuddyList pkt = (PKT_GetRequestBuddyList)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetRequestBuddyList);
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// Only arms the login: it stores the ID and the withdraw flag and sets LOGIN. The next
	/// unfocused Update then sends the packet through SendLogin.
	/// </summary>
	public void TryLogin(string strID, string strPass, int IsWithDraw)
	{
		_ServerStep = e_ServerStep.LOGIN;
		_strUserID = strID;
        _IsWithDraw = IsWithDraw;
    }

	/// <summary>
	/// Re-arms the login with the ID and withdraw flag kept from the last TryLogin(strID, ...)
	/// call.
	/// </summary>
	public void TryLogin()
	{
		_ServerStep = e_ServerStep.LOGIN;
	}

	/// <summary>
	/// Connection callback that moves to the same LOGIN step as TryLogin, so the login packet goes
	/// out on the next unfocused Update.
	/// </summary>
	public void OnConnectionLoginServer()
	{
		_ServerStep = e_ServerStep.LOGIN;
	}

	/// <summary>
	/// True only while the login is armed but not yet sent; once SendLogin has run, the step is
	/// SEND_LOGIN and this returns false.
	/// </summary>
	public bool IsLoginServer()
	{
		return (_ServerStep == e_ServerStep.LOGIN) ? true:false;
	}


	// Core 서버에 로긴 전송
	public void SendLogin()
	{
		PKT_Login pkt = (PKT_Login)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_Login );
		
		// Moved to SEND_LOGIN before the payload is filled, so Update does not call SendLogin
		// again.
		_ServerStep = e_ServerStep.SEND_LOGIN;
		
		net.fenreto.dreamc.proto.Proto_Login payload = (net.fenreto.dreamc.proto.Proto_Login)pkt.getPayload();
		// long.Parse throws FormatException unless _strUserID is a decimal integer; for example,
		// "12345" gives 12345. Because the step was already changed above, that exception leaves
		// the step at SEND_LOGIN with nothing sent.
		payload.userID = long.Parse(_strUserID);
		// Convert.ToInt32 turns the build version into the int the payload needs. The value must
		// be convertible; a numeric string such as "105" becomes 105.
		payload.version = Convert.ToInt32(PlatformHelper.GetBuildVersion());
		payload.isWithDraw = _IsWithDraw;
        
		cPacketManager.Instance.SendProto(pkt);
	}

	public void OnConnectionEntryServer()
	{
		// Update has no branch for ENTRY, so nothing is sent automatically from this step.
		_ServerStep = e_ServerStep.ENTRY;
	}

	// Entry 서버에 서버 리스트 요청을 보냄
	public void SendGetServerList()
	{
	}
	
	public void OnConnectionGameServer()
	{
		// Arms the user-confirm step; the next unfocused Update calls SendUserConfirm.
		_ServerStep = e_ServerStep.GAME_SERVER_CONNECTED;
	}
	
	public void TryBuddyInfoRenewForLevelup(params object[] list)
	{
	}
		
	
	public void TryBuddyInfoRenewForSnapshot(params object[] list)
	{
	}

	/// <summary>
	/// [요구패킷] 펫 진화
	/// </summary>
	/// <param name="list"></param>
	public void TryPetReincarnation(params object[] list)
	{
		PKT_PetReincarnation pkt = (PKT_PetReincarnation)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_PetReincarnation);
		cPacketManager.Instance.SendProto(pkt);
	}
	

	public void TryPetEvolution(params object[] list)
	{
		// Sends the pet-combine packet with the pet UID and material UID but without setting
		// isFixedEvolution, unlike TryPetCombine below, which fills it from list[2].
		PKT_PetCombine pkt = (PKT_PetCombine)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetCombine );
        net.fenreto.dreamc.proto.Proto_PetCombine payload = (net.fenreto.dreamc.proto.Proto_PetCombine)pkt.getPayload();
		pkt.Clear();

		payload.petUID = (long)list[0];
        payload.petMaterialUID = (long)list[1];

        cPacketManager.Instance.SendProto( pkt );
	}

	public void TrySummonPet(params object[] list)
	{
	}

    /// <summary>
    /// 닉네임을 전달함.
    /// </summary>
    /// <param name="list">0: 닉네임</param>
    public void TryCreateNick(params object[] list)
	{
		// Uses `as` instead of a direct cast, so a type mismatch gives null rather than
		// InvalidCastException, and the code then fails at pkt.getPayload().
		PKT_NickName pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_NickName ) as PKT_NickName;
        net.fenreto.dreamc.proto.Proto_CreateNickName payload = (net.fenreto.dreamc.proto.Proto_CreateNickName)pkt.getPayload();
        
        payload.nickName = (string)list[0];
        cPacketManager.Instance.SendProto(pkt);
	}
	
	public void TryUserWithdraw()
	{
		PKT_UserWithdraw pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UserWithdraw ) as PKT_UserWithdraw;
        net.fenreto.dreamc.proto.Proto_UserWithdraw payload = (net.fenreto.dreamc.proto.Proto_UserWithdraw)pkt.getPayload();
        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 뽑기
    /// </summary>
    /// <param name="list">0: 아이템 index, 1: 뽑기 횟수(10개 구매, 20개 구매 이런 것)</param>
    public void TryLottery(params object[] list)
    {
        PKT_Lottery pkt = (PKT_Lottery)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_Lottery);
        net.fenreto.dreamc.proto.Proto_Lottery payload = (net.fenreto.dreamc.proto.Proto_Lottery)pkt.getPayload();

        payload.itemIndex = (int)list[0];
        payload.count = (int)list[1];

        cPacketManager.Instance.SendProto(pkt);
    }

	public void TryPetDelete(params object[] list)
	{
		PKT_PetDelete pkt = (PKT_PetDelete)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetDelete );
        net.fenreto.dreamc.proto.Proto_PetDelete payload = (net.fenreto.dreamc.proto.Proto_PetDelete)pkt.getPayload();
        payload.petUID = (long)list[0];
        cPacketManager.Instance.SendProto(pkt);
	}

	public void TryPetNameChange(params object[] list)
	{
	}

	public void TryPetBuyItem(params object[] list)
	{
	}


	public void TryPetEnchant(params object[] list)
	{
		PKT_PetEnchant pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetEnchant ) as PKT_PetEnchant;
        net.fenreto.dreamc.proto.Proto_PetEnchant payload = (net.fenreto.dreamc.proto.Proto_PetEnchant)pkt.getPayload();
        // The material list is cleared before the main UID is set and list[1] is copied, so the
        // request carries only this call's materials; list[1] must be a List<long>.
        payload.materialPetUID.Clear();
                
		payload.mainPetUID = (long)list[0];

		for (int i = 0; i < ((List<long>)list[1]).Count; ++i)
		{
			payload.materialPetUID.Add(((List<long>)list[1])[i]);
		}

        cPacketManager.Instance.SendProto(pkt);
	}
	// 펫 합성
	public void TryPetCombine(params object[] list)
	{
		PKT_PetCombine pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetCombine ) as PKT_PetCombine;
        net.fenreto.dreamc.proto.Proto_PetCombine payload = (net.fenreto.dreamc.proto.Proto_PetCombine)pkt.getPayload();
        
		pkt.Clear();
        
		payload.petUID = (long)list[0];
		payload.petMaterialUID = (long)list[1];
        payload.isFixedEvolution = (bool)list[2];
        cPacketManager.Instance.SendProto(pkt);
	}

	// 펫 각성
	public void TryPetAwaken(params object[] list)
	{
		PKT_PetAwaken pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetAwaken ) as PKT_PetAwaken;
        net.fenreto.dreamc.proto.Proto_PetAwaken payload = (net.fenreto.dreamc.proto.Proto_PetAwaken)pkt.getPayload();
		payload.petUid = (long)list[0];
		cPacketManager.Instance.SendProto(pkt);
    }

	public void SendCharacterSelect(long uid)
	{
		// Forwards with packactionplay set to true; the two-argument overload writes only the
		// character UID into the payload.
		SendCharacterSelect(uid, true);
	}

	public void SendCharacterSelect(long uid, bool packactionplay)
	{
        PKT_SelectCharacter pkt = (PKT_SelectCharacter)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SelectCharacter);
        net.fenreto.dreamc.proto.Proto_SelectCharacter payload = (net.fenreto.dreamc.proto.Proto_SelectCharacter)pkt.getPayload();
        payload.characterUID = uid;

		cPacketManager.Instance.SendProto(pkt);
	}

	public void GetPetPvpInfos(params object[] list)
	{
		PKT_GetPetPvpInfo pkt = (PKT_GetPetPvpInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetPetPvpInfo);
		cPacketManager.Instance.SendProto(pkt);
	}

	public void GetSeizerInfo(params object[] list)
	{
		PKT_GetSeizerInfo pkt = (PKT_GetSeizerInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetSeizerInfo);
		cPacketManager.Instance.SendProto(pkt);
	}

	public void GetReceiveGuildSeizerTowerDonateResult(params object[] list)
	{
		PKT_ReceiveGuildSeizerTowerDonate pkt = (PKT_ReceiveGuildSeizerTowerDonate)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_ReceiveGuildSeizerTowerDonate );
		net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonate payload = (net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonate)pkt.getPayload();
		// Puts the local user's own UID from the cached user info into donateUserId, whereas
		// ReceiveGuildSeizerTowerDonate further down sends the same packet ID with no field set.
		payload.donateUserId = cPacketManager.Instance.GetUserInfoResult().UID;
		cPacketManager.Instance.SendProto(pkt);
	}

	public void GetUnlimitedInfo(params object[] list)
	{
		PKT_GetUnlimitedInfo pkt = (PKT_GetUnlimitedInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetUnlimitedInfo);
		cPacketManager.Instance.SendProto(pkt);
	}

	public void GetPvpPetInfo(params object[] list)
	{
		PKT_GetPvpPetInfo pkt = (PKT_GetPvpPetInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetPvpPetInfo);
        net.fenreto.dreamc.proto.Proto_GetPvpPetInfo payload = (net.fenreto.dreamc.proto.Proto_GetPvpPetInfo)pkt.getPayload();

        payload.userId = (long)list[0];
        payload.isPvp = (bool)list[1];

        cPacketManager.Instance.SendProto(pkt);
	}

	public void GetUnlimitedCharInfo(params object[] list)
	{
		PKT_GetUnlimitedCharInfo pkt = (PKT_GetUnlimitedCharInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetUnlimitedCharInfo);
        net.fenreto.dreamc.proto.Proto_GetUnlimitedCharInfo payload = (net.fenreto.dreamc.proto.Proto_GetUnlimitedCharInfo)pkt.getPayload();
        payload.userId = (long)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 투기장 랭킹 정보 확인 - 투기장 랭킹
    /// </summary>
    /// <param name="list"></param>
    public void GetPetPvpTotalRanking(params object[] list)
	{
		PKT_GetPetPvpTotalRanking pkt = (PKT_GetPetPvpTotalRanking)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetPetPvpTotalRanking);

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 어비스 랭킹 정보 확인 - 어비스 랭킹
    /// </summary>
    /// <param name="list">시작 랭킹</param>
    public void GetUnlimitedTotalRanking(params object[] list)
	{
		PKT_GetUnlimitedTotalRanking pkt = (PKT_GetUnlimitedTotalRanking)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetUnlimitedTotalRanking);
        pkt.StartRank = (int)list[0];
		cPacketManager.Instance.SendProto(pkt);
	}

	public void SetPvp(params object[] list)
	{
		PKT_SetPvp pkt = (PKT_SetPvp)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SetPvp);
        net.fenreto.dreamc.proto.Proto_SetPvp payload = (net.fenreto.dreamc.proto.Proto_SetPvp)pkt.getPayload();
		pkt.Clear();

        payload.arrayIndex = (int)list[0];

        // A zero list[1] writes 0 and any other value is written as given, so petUid always ends
        // up equal to list[1]. list[1] must be a boxed long; a boxed int 0 would fail the unboxing
        // cast before the comparison.
        if ((long)list[1] == 0) // PvpAdd
        {
            payload.petUid = 0; // 추가
        }
        else
        {
            payload.petUid = (long)list[1]; // 수정
        }

		cPacketManager.Instance.SendProto(pkt);
	}

	public void SetPetPvp(params object[] list)
	{
		PKT_SetPetPvp pkt = (PKT_SetPetPvp)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SetPetPvp);
        net.fenreto.dreamc.proto.Proto_SetPetPvp payload = (net.fenreto.dreamc.proto.Proto_SetPetPvp)pkt.getPayload();
		pkt.Clear();

        payload.arrayIndex = (int)list[0];

        // Same rule as in SetPvp: petUid equals list[1], which must be a boxed long.
        if ((long)list[1] == 0) // PvpAdd
        {
            payload.petUid = 0; // 추가
        }
        else
        {
            payload.petUid = (long)list[1]; // 수정
        }

        cPacketManager.Instance.SendProto(pkt);
	}

	public void StartPetPvp(params object[] list)
	{
		PKT_StartPetPvp pkt = (PKT_StartPetPvp)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartPetPvp);
        net.fenreto.dreamc.proto.Proto_StartPetPvp payload = (net.fenreto.dreamc.proto.Proto_StartPetPvp)pkt.getPayload();
        
        // The gem flag comes from PartyManager's current mode, not from list.
        payload.isUseGem = PartyManager.Instance.IsUseGemMode;

		cPacketManager.Instance.SendProto(pkt);
	}

	public void StartUnlimited(params object[] list)
	{
		PKT_StartUnlimited pkt = (PKT_StartUnlimited)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartUnlimited);
        net.fenreto.dreamc.proto.Proto_StartUnlimited payload = (net.fenreto.dreamc.proto.Proto_StartUnlimited)pkt.getPayload();
        // Gem use and round jump both come from PartyManager state set before this call; list is
        // not read.
        payload.isUseGem = PartyManager.Instance.IsUseGemMode;
        payload.isRoundJump = PartyManager.Instance.IsRoundJump;

		cPacketManager.Instance.SendProto(pkt);
	}

	public void SendGetPetMercenary(params object[] list)
	{
		PKT_GetPetMercenary pkt = (PKT_GetPetMercenary)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetPetMercenary );
		cPacketManager.Instance.SendProto(pkt);
	}

	public void SendFinishPetPvp(params object[] list)
	{
		PKT_FinishPetPvp pkt = (PKT_FinishPetPvp)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_FinishPetPvp );
		// Allocated only to read its Token, which goes into the finish payload. list[0] is the win
		// flag as bool and list[1] the point as int.
		PKT_StartPetPvpResult tokenpkt = (PKT_StartPetPvpResult)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_StartPetPvpResult );
        net.fenreto.dreamc.proto.Proto_FinishPetPvp payload = (net.fenreto.dreamc.proto.Proto_FinishPetPvp)pkt.getPayload();

        payload.isWin = (bool)list[0];
		payload.point = (int)list[1];
		payload.token = tokenpkt.Token;

		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// list is 0: win flag (bool). The token from the last StartPvpExResult is echoed back to the
	/// server.
	/// </summary>
	public void SendFinishPvp(params object[] list)
	{
		PKT_FinishPvp pkt = (PKT_FinishPvp)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_FinishPvp );
		PKT_StartPvpExResult tokenpkt = (PKT_StartPvpExResult)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_StartPvpExResult );

		pkt.payload.win = (bool)list[0];
		pkt.payload.token = tokenpkt.Token;

		cPacketManager.Instance.SendProto(pkt);
	}

	public void SendRewardPetPvp(params object[] list)
	{
	}

	public void SendStartPvpEx(params object[] list)
	{
		PKT_StartPvpEx pkt = (PKT_StartPvpEx)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_StartPvpEx );
        net.fenreto.dreamc.proto.Proto_StartPvpEx payload = (net.fenreto.dreamc.proto.Proto_StartPvpEx)pkt.getPayload();
        
		payload.isUseGem = PartyManager.Instance.IsUseGemMode;
		// The battle list hands the opponent's UID over as a ulong.
		payload.opponentUserId = Convert.ToInt64(list[0]);

		cPacketManager.Instance.SendProto(pkt);
	}

	public void SendPetEquip(params object[] list)
	{
		PKT_PetEquip pkt = (PKT_PetEquip)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetEquip );
        net.fenreto.dreamc.proto.Proto_PetEquip payload = (net.fenreto.dreamc.proto.Proto_PetEquip)pkt.getPayload();

		payload.arrayIndex = (int)list[0];
		payload.petUid = (long)list[1];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 전체 해제/개별 해제
    /// </summary>
    /// <param name="IsAllUnEquip"></param>
    /// <param name="list"></param>
	public void SendUnPetEquip(bool IsAllUnEquip, params object[] list)
	{
        // 군더더기 코드이나 패킷 테이블 참고한 것으로 작성, UnequipAll: IsAllUnEquip, Pet_UID, ArrayIndex
		PKT_PetUnEquip pkt = (PKT_PetUnEquip)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_PetUnEquip );
        net.fenreto.dreamc.proto.Proto_PetUnequip payload = (net.fenreto.dreamc.proto.Proto_PetUnequip)pkt.getPayload();

        // list[0], the pet UID as long, and list[1], the array index as int, are both unboxed even
        // when IsAllUnEquip is true, so callers must always pass them.
        pkt.SetUnEquipPet( IsAllUnEquip, (long)list[0], (int)list[1] );

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 업적 보상 받기
    /// </summary>
    /// <param name="list">업적 ID 리스트</param>
    public void SendTakeAchieveReward(params object[] list)
    {
        PKT_TakeAchieveReward pkt = (PKT_TakeAchieveReward)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_TakeAchieveReward);
        net.fenreto.dreamc.proto.Proto_TakeAchieveReward payload = (net.fenreto.dreamc.proto.Proto_TakeAchieveReward)pkt.getPayload();
        pkt.Clear();
        // Cleared after pkt.Clear, so the payload then holds only the achievement IDs from
        // list[0], which must be a List<int>, in the order given.
        payload.achieveId.Clear();

        List<int> lstparam = (List<int>)list[0];

        for (int i = 0; i < lstparam.Count; ++i)
        {
            payload.achieveId.Add(lstparam[i]);
        }

        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// [요구패킷] 튜토리얼 정보 보내는 패킷
    /// </summary>
    /// <param name="list">0: 튜토리얼 클리어 단계에 완료된 단계를 모두 넣어줌(완료될 때마다 요청하는 것이 아니라 누적하여 요청), 1: 취소 여부</param>
    public void SendSetTutorial(params object[] list)
    {
        PKT_SetTutorial pkt = (PKT_SetTutorial)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SetTutorial);
        net.fenreto.dreamc.proto.Proto_SetTutorial payload = (net.fenreto.dreamc.proto.Proto_SetTutorial)pkt.getPayload();

        // Cleared first, so the payload carries exactly the steps passed in this call and none
        // left over in the object.
        payload.completeStep.Clear();

        for (int i = 0; i < ((List<int>)list[0]).Count; ++i)
        {
            payload.completeStep.Add(((List<int>)list[0])[i]);
        }

        payload.isCancel = (bool)list[1];

        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// [요구패킷] 이벤트 버프 정보
    /// </summary>
    /// <param name="list">없음</param>
    public void SendGetEventBuff(params object[] list)
    {
        PKT_GetEventBuff pkt = (PKT_GetEventBuff)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetEventBuff);
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// [요구패킷] 강화재료 판매
    /// </summary>
    /// <param name="list">0:아이템 인덱스, 1:아이템 개수</param>
    public void SendDeleteMaterialItem(params object[] list)
    {
        PKT_DeleteMaterialItem pkt = (PKT_DeleteMaterialItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_DeleteMaterialItem);
        pkt.ItemIndex = (int)list[0];
        pkt.ItemCount = (int)list[1];

        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// [요구패킷] 강화재료 합성
    /// </summary>
    /// <param name="list">0:아이템 인덱스, 1:합성 개수</param>
    public void SendCombineMaterialItem(params object[] list)
    {
        PKT_CombineMaterialItem pkt = (PKT_CombineMaterialItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_CombineMaterialItem);
        pkt.ItemIndex = (int)list[0];
        pkt.CombineCount = (int)list[1];

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// [요구패킷] 고유 강화 최초 패킷
    /// </summary>
    /// <param name="list">0: CharacterUid, 1: 고유 강화 장비 index, 2: 재료(강욕, 기원 등) index, 3: UniqueType</param>
    public void SendEnchantUniqueItem(params object[] list)
    {
        PKT_EnchantUniqueItem pkt = (PKT_EnchantUniqueItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_EnchantUniqueItem);
        net.fenreto.dreamc.proto.Proto_EnchantUniqueItem payload = (net.fenreto.dreamc.proto.Proto_EnchantUniqueItem)pkt.getPayload();
        
        payload.characterUid = (long)list[0];
        payload.itemIndex = (int)list[1];
        payload.materialItemIndex = (int)list[2];
        // UniqueType is set through a packet property rather than the payload, after the three
        // payload fields.
        pkt.UniqueType = (int)list[3];

        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// [요구패킷] 고유 강화 결과 화면 최초 패킷
    /// </summary>
    /// <param name="list"></param>
    public void SendEnchantUniqueItemComplete(params object[] list)
    {
        PKT_EnchantUniqueItemComplete pkt = (PKT_EnchantUniqueItemComplete)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_EnchantUniqueItemComplete);
        PKT_EnchantUniqueItemResult pkt2 = (PKT_EnchantUniqueItemResult)cPacketManager.Instance.Allocate((UInt32)(ePacketID.PKT_EnchantUniqueItemResult));
        net.fenreto.dreamc.proto.Proto_EnchantUniqueItemComplete payload = (net.fenreto.dreamc.proto.Proto_EnchantUniqueItemComplete)pkt.getPayload();
        
        // The token is read from the enchant-unique result packet object and copied into the
        // complete payload; list is not read.
        payload.token = pkt2.Token;

        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// [요구패킷] 고유 강화 승급 최초 패킷
    /// </summary>
    /// <param name="list"></param>
    public void SendUpgradeUniqueItem(params object[] list)
    {
        PKT_UpgradeUniqueItem pkt = (PKT_UpgradeUniqueItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_UpgradeUniqueItem);
        // list[0] character UID as long, list[1] item index as int and list[2] growth count as
        // int, each set through packet properties.
        pkt.CharacterUid = (long)list[0];
        pkt.ItemIndex = (int)list[1];
        pkt.GrowthCount = (int)list[2];

        cPacketManager.Instance.SendProto(pkt);
    }

	public void SendPetTown(params object[] list)
	{
	}
	public void SendPetBuy(params object[] list)
	{
	}

	public void SendRefreshRandBuddy(params object[] list)
	{
		PKT_RefreshRandBuddy pkt = (PKT_RefreshRandBuddy)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_RefreshRandBuddy);
		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 추천 길드 리스트
    /// </summary>
    /// <param name="list">0:몇 명의 길드 추천 정보를 보낼지에 대한 정수</param>
    public void TryGetRecommendGuildList(params object[] list)
	{
		PKT_GetRecommendGuildList pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetRecommendGuildList ) as PKT_GetRecommendGuildList;
        net.fenreto.dreamc.proto.Proto_GetRecommendGuildList payload = (net.fenreto.dreamc.proto.Proto_GetRecommendGuildList)pkt.getPayload();
        
        payload.requestCount = (int)list[0];
        
        cPacketManager.Instance.SendProto(pkt);
   }
    
    /// <summary>
    /// [요구패킷] 길드 창설
    /// </summary>
    /// <param name="list">0:길드이름, 1:길드 문양, 2:길드 소개</param>
    public void TryGuildCreate(params object[] list)
	{
		PKT_CreateGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_CreateGuild ) as PKT_CreateGuild;

		// list[0] guild name as string, list[1] mark as int and list[2] introduction as string,
		// all set through packet properties rather than the payload.
		pkt.GuildName = (string)list[0];
		pkt.GuildMark = (int)list[1];
		pkt.Introduction = (string)list[2];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 멤버 리스트 정보(길드정보 왼쪽에 멤버 리스트(길드마스터, 길드멤버) 나열)
    /// </summary>
    /// <param name="list">0:길드 index</param>
    public void TryGetGuildMemberList(params object[] list)
	{
		PKT_GetGuildMemberList pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildMemberList ) as PKT_GetGuildMemberList;
        net.fenreto.dreamc.proto.Proto_GetGuildMemberList payload =(net.fenreto.dreamc.proto.Proto_GetGuildMemberList)pkt.getPayload();

        payload.guildUid = (long)list[0];
        
        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 가입 요청한 길드 리스트
    /// </summary>
    /// <param name="list"></param>
    public void TryGetGuildJoinListForUser(params object[] list)
	{
		PKT_GetGuildJoinListForUser pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildJoinListForUser ) as PKT_GetGuildJoinListForUser;
		cPacketManager.Instance.SendProto(pkt);
	}


    /// <summary>
    /// [요구패킷] 길드 가입 신청
    /// </summary>
    /// <param name="list"></param>
	public void TryRequestJoinGuild(params object[] list)
	{
		// Sends PKT_RequestJoinGuild without setting guildUid or isRequest, unlike
		// TryGuildRequestJoin below, which fills both from list.
		PKT_RequestJoinGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_RequestJoinGuild ) as PKT_RequestJoinGuild;
        
        cPacketManager.Instance.SendProto(pkt);
	}

	public void TryGuildInfoMember(params object[] list)
	{
		PKT_GetGuildInfoForMember pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildInfoForMember ) as PKT_GetGuildInfoForMember;
		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryGuildInfoUser(params object[] list)
	{
		PKT_GetGuildInfoForUser pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildInfoForUser ) as PKT_GetGuildInfoForUser;
		net.fenreto.dreamc.proto.Proto_GetGuildInfoForUser payload = (net.fenreto.dreamc.proto.Proto_GetGuildInfoForUser)pkt.getPayload();
		payload.guildUid = (long)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryFindGuild(params object[] list)
	{
		PKT_FindGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_FindGuild ) as PKT_FindGuild;
		net.fenreto.dreamc.proto.Proto_FindGuild payload = (net.fenreto.dreamc.proto.Proto_FindGuild)pkt.getPayload();
		payload.guildName = (string)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 가입 신청/취소
    /// </summary>
    /// <param name="list">0: 길드 UID, 1: 보낼건지 말건지</param>
    public void TryGuildRequestJoin(params object[] list)
	{
		PKT_RequestJoinGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_RequestJoinGuild ) as PKT_RequestJoinGuild;
        net.fenreto.dreamc.proto.Proto_RequestJoinGuild payload = (net.fenreto.dreamc.proto.Proto_RequestJoinGuild)pkt.getPayload();

        payload.guildUid = (long)list[0];
        payload.isRequest = (bool)list[1];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 바로 가입
    /// </summary>
    /// <param name="list"></param>
	public void TryJoinGuildImmadiately(params object[] list)
	{
		PKT_JoinGuildImmadiately pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_JoinGuildImmadiately ) as PKT_JoinGuildImmadiately;
        net.fenreto.dreamc.proto.Proto_JoinGuildImmadiately payload = (net.fenreto.dreamc.proto.Proto_JoinGuildImmadiately)pkt.getPayload();
        
        payload.guildUid = (long)list[0];
        
        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 새 알림 정보 요청
    /// </summary>
    /// <param name="list"></param>
    public void TryGetNotifyInfo(params object[] list)
	{
		PKT_GetNotifyNew pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetNotifyNew ) as PKT_GetNotifyNew;
        net.fenreto.dreamc.proto.Proto_GetNotifyNew payload = (net.fenreto.dreamc.proto.Proto_GetNotifyNew)pkt.getPayload();

        payload.guildUid = (long)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드원에게 보내는 길드 가입 신청한 사람 리스트
    /// </summary>
    /// <param name="list"></param>
	public void TryGuildJoinRequestForMember(params object[] list)
	{
		PKT_GetGuildJoinRequestForMember pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildJoinRequestForMember ) as PKT_GetGuildJoinRequestForMember;
        net.fenreto.dreamc.proto.Proto_GetGuildJoinRequestForMember payload = (net.fenreto.dreamc.proto.Proto_GetGuildJoinRequestForMember)pkt.getPayload();

        payload.guildUid = (long)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 인사말 변경
    /// </summary>
    /// <param name="list"></param>
    public void TryGuildUpdateIntroduction(params object[] list)
	{
		PKT_UpdateGuildIntroduction pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UpdateGuildIntroduction ) as PKT_UpdateGuildIntroduction;
        net.fenreto.dreamc.proto.Proto_UpdateGuildIntroduction payload = (net.fenreto.dreamc.proto.Proto_UpdateGuildIntroduction)pkt.getPayload();
        payload.introduction = (string)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 공지사항 변경
    /// </summary>
    /// <param name="list"></param>
    public void TryGuildUpdateNotice(params object[] list)
	{
		PKT_UpdateGuildNotice pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UpdateGuildNotice ) as PKT_UpdateGuildNotice;
        net.fenreto.dreamc.proto.Proto_UpdateGuildNotice payload = (net.fenreto.dreamc.proto.Proto_UpdateGuildNotice)pkt.getPayload();
        payload.notice = (string)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 바로가입 변경
    /// </summary>
    /// <param name="list"></param>
    public void TryUpdateAutoJoin(params object[] list)
	{
		PKT_UpdateGuildAutoJoin pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UpdateGuildAutoJoin ) as PKT_UpdateGuildAutoJoin;
        net.fenreto.dreamc.proto.Proto_UpdateGuildAutoJoin payload =(net.fenreto.dreamc.proto.Proto_UpdateGuildAutoJoin)pkt.getPayload();
        payload.autoJoin = (int)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 하트 기부
    /// </summary>
    /// <param name="list"></param>
    public void TryGuildHeartDonation(params object[] list)
	{
		PKT_GuildHeartDonation pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GuildHeartDonation ) as PKT_GuildHeartDonation;
        net.fenreto.dreamc.proto.Proto_GuildHeartDonation payload = (net.fenreto.dreamc.proto.Proto_GuildHeartDonation)pkt.getPayload();
        payload.guildHeartDonation = (int)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 초대 승낙
    /// </summary>
    /// <param name="list"></param>
    public void TryGuildAccept(params object[] list)
	{
		PKT_AcceptInviteGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_AcceptInviteGuild ) as PKT_AcceptInviteGuild;
		// The order differs from most guild requests: list[0] is the accept flag (bool) and
		// list[1] the guild UID (long).
		pkt.IsAccept = (bool)list[0];
		pkt.GuildUid = (long)list[1];

        cPacketManager.Instance.SendProto(pkt);
	}


    /// <summary>
    /// [요구패킷] 길드 가입 신청 승인/거절
    /// </summary>
    /// <param name="list"></param>
	public void TryGuildAcceptJoinRequest(params object[] list)
	{
		PKT_AcceptGuildJoinRequest pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_AcceptGuildJoinRequest ) as PKT_AcceptGuildJoinRequest;
		// PROTOClear runs first, then UserUidList is emptied and refilled from list[1] (a
		// List<long>), so one call accepts or rejects several users at once under the single flag
		// in list[0].
		pkt.PROTOClear();
		pkt.IsAccept = (bool)list[0];
        pkt.UserUidList.Clear();

        for (int i = 0; i < ((List<long>)list[1]).Count; ++i)
        {
            pkt.UserUidList.Add(((List<long>)list[1])[i]);
        }

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 직위 변경
    /// </summary>
    /// <param name="list"></param>
	public void TryGuildUpdateAuthority(params object[] list)
	{
		PKT_UpdateGuildAuthority pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UpdateGuildAuthority ) as PKT_UpdateGuildAuthority;
        net.fenreto.dreamc.proto.Proto_UpdateGuildAuthority payload =(net.fenreto.dreamc.proto.Proto_UpdateGuildAuthority)pkt.getPayload();

        // list[0] is the new authority as int and list[1] the target user UID as long.
        payload.authority = (int)list[0];
        payload.userUid = (long)list[1];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드원 추방
    /// </summary>
    /// <param name="list"></param>
	public void TryGuildKickOutMember(params object[] list)
	{
		PKT_KickOutGuildMember pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_KickOutGuildMember ) as PKT_KickOutGuildMember;
        net.fenreto.dreamc.proto.Proto_KickOutGuildMember payload =(net.fenreto.dreamc.proto.Proto_KickOutGuildMember)pkt.getPayload();

        payload.userUid = (long)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 개인 메시지 변경
    /// </summary>
    /// <param name="list"></param>
    public void TryUpdateGuildMemberMsg(params object[] list)
	{
		PKT_UpdateGuildMemberMsg pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UpdateGuildMemberMsg ) as PKT_UpdateGuildMemberMsg;
        net.fenreto.dreamc.proto.Proto_UpdateGuildMemberMsg payload = (net.fenreto.dreamc.proto.Proto_UpdateGuildMemberMsg)pkt.getPayload();
        payload.memberMsg = (string)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 마크 변경
    /// </summary>
    /// <param name="list"></param>
	public void TryUpdateGuildMark(params object[] list)
	{
		PKT_UpdateGuildMark pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_UpdateGuildMark ) as PKT_UpdateGuildMark;
		net.fenreto.dreamc.proto.Proto_UpdateGuildMark payload =(net.fenreto.dreamc.proto.Proto_UpdateGuildMark)pkt.getPayload();
		payload.guildMark = (int)list[0];

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 떠나기
    /// </summary>
    /// <param name="list"></param>
    public void TryLeaveGuild(params object[] list)
	{
		PKT_LeaveGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_LeaveGuild ) as PKT_LeaveGuild;
		cPacketManager.Instance.SendProto(pkt);
	}

	public void TryGetGuildInviteListForMember(params object[] list)
	{
		PKT_GetGuildInviteListForMember pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildInviteListForMember ) as PKT_GetGuildInviteListForMember;
        net.fenreto.dreamc.proto.Proto_GetGuildInviteListForMember payload =(net.fenreto.dreamc.proto.Proto_GetGuildInviteListForMember)pkt.getPayload();
        payload.guildUid = (long)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 초대
    /// </summary>
    /// <param name="list"></param>
    public void TryInviteGuild(params object[] list)
	{
		PKT_InviteGuild pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_InviteGuild ) as PKT_InviteGuild;
        net.fenreto.dreamc.proto.Proto_InviteGuild payload =(net.fenreto.dreamc.proto.Proto_InviteGuild)pkt.getPayload();

        payload.userUid = (long)list[0];
        payload.isInvite = (bool)list[1];

        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// [요구패킷] 길드 버프 정보를 요구
    /// </summary>
    /// <param name="list"></param>
    public void TryGuildBuff(params object[] list)
	{
		PKT_GetGuildBuff pkt = cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_GetGuildBuff ) as PKT_GetGuildBuff;
		cPacketManager.Instance.SendProto(pkt);
	}

	// 청구 시작(결제 버튼을 눌러 시작) 이벤트
	public void SendBillingInit(int productID, long targetUserID_, string strIP_)
	{
		PKT_Billing_Init pkt  = (PKT_Billing_Init)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_Billing_Init);

        net.fenreto.dreamc.proto.Proto_BillingInit payload =
            (net.fenreto.dreamc.proto.Proto_BillingInit)pkt.getPayload();

        // ToString gives the enum member's name and ToLower lowercases it, so the store type is
        // sent as "googleplay".
        payload.storeType = DraveLio.IAP.StoreType.GooglePlay.ToString().ToLower();
        payload.marketID = productID;
        payload.userIp = strIP_;
        cPacketManager.Instance.SendProto(pkt);
		// The loading overlay is turned on only after the packet has been handed to SendProto.
		WindowManager.SetLoading(true);
	}
	
	/// <summary>
	/// Sends a verify request with every purchase field and storeType set to string.Empty; only the
	/// player token and the IP come from the caller.
	/// </summary>
	public void SendBillingVerify(string strGameToken_, string strIP_)
    {
		PKT_Billing_Verify pkt  = (PKT_Billing_Verify)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_Billing_Verify);

        net.fenreto.dreamc.proto.Proto_BillingVerify payload =
            (net.fenreto.dreamc.proto.Proto_BillingVerify)pkt.getPayload();
        
        net.fenreto.dreamc.proto.Purchase purchase = new net.fenreto.dreamc.proto.Purchase();
        purchase.marketTID = string.Empty;
        purchase.purchaseData = string.Empty;
        purchase.receiptData = string.Empty;
        purchase.signature = string.Empty;
        purchase.transactionId = string.Empty;

        payload.storeType = string.Empty;
        payload.playerToken = strGameToken_;
        payload.purchase = purchase;
        payload.userIp = strIP_;

        cPacketManager.Instance.SendProto(pkt);
    }
    
	public void SendBillingVerify(DraveLio.IAP.Purchase purchase_, string strGameToken_, long giftTargetUID_, string strIP_)
    {
		PKT_Billing_Verify pkt  = (PKT_Billing_Verify)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_Billing_Verify);


        net.fenreto.dreamc.proto.Proto_BillingVerify payload =
            (net.fenreto.dreamc.proto.Proto_BillingVerify)pkt.getPayload();

        net.fenreto.dreamc.proto.Purchase purchase = new net.fenreto.dreamc.proto.Purchase();
        // Copies the store purchase's market transaction ID, purchase data, receipt and signature
        // into the proto Purchase; the transaction ID goes through ToString.
        purchase.marketTID = purchase_.getTransactionIdOnMarket();
        purchase.purchaseData = purchase_.getPurchaseData();
        purchase.receiptData = purchase_.getReceipt();
        purchase.signature = purchase_.getSignature();
        purchase.transactionId = purchase_.getTransactionId().ToString();

        payload.storeType = DraveLio.IAP.StoreType.GooglePlay.ToString().ToLower();
        payload.playerToken = strGameToken_;
        payload.purchase = purchase;
		payload.userIp = strIP_;
		cPacketManager.Instance.SendProto(pkt);
    }
	
	// 유저에게 보상을 한다.
	public void SendBillingReward(string strGameToken_)
	{
		PKT_Billing_Coupon pkt  = (PKT_Billing_Coupon)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_Billing_Coupon);

        net.fenreto.dreamc.proto.Proto_BillingCoupon payload =
            (net.fenreto.dreamc.proto.Proto_BillingCoupon)pkt.getPayload();
        payload.playerToken = strGameToken_;
	 
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// Python Server에 요청을 한다
	/// </summary>
	public void SendTakeGoogleGift()
	{
        PKT_GoogleGifting pkt = (PKT_GoogleGifting)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_Google_Take_Gift);
		cPacketManager.Instance.SendProto(pkt);
	}
	
	/// <summary>
	/// Python Server에 요청을 한다(구글 퀘스트)
	/// </summary>
	public void SendTakeGoogleQuestReward()
	{
        PKT_GoogleQuest pkt = (PKT_GoogleQuest)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_Google_Take_QuestReward);
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 푸시 등록을 요청한다.
	/// </summary>
	/// <param name="list"></param>
	public void SendPushInfo(params object[] list)
    {
        PKT_RegisterPush pkt  = (PKT_RegisterPush)cPacketManager.Instance.Allocate ((UInt32)ePacketID.PKT_RegisterPush);
		// Proto에서 자동 매핑되기에 별도로 값을 지정하지 않음

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 요구패킷
    /// 용병 리셋
    /// </summary>
    public void SendMercenaryReset(params object[] list)
    {
        PKT_MercenaryReset pkt = (PKT_MercenaryReset)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_MercenaryReset);
        cPacketManager.Instance.SendProto(pkt);
    }

	/// <summary>
	/// 요구패킷
	/// 아이템 사용
	/// </summary>
	/// <param name="list">아이템 종류</param>
	public void SendConsumeItem(params object[] list)
    {
		PKT_ConsumeItem pkt = (PKT_ConsumeItem)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_ConsumeItem);
		// list[0] must be boxed as PKT_ConsumeItemResult.e_ItemType. The value is then narrowed to
		// byte, so only its low eight bits are sent; a value of 257 would go out as 1.
		PKT_ConsumeItemResult.e_ItemType tyepe = (PKT_ConsumeItemResult.e_ItemType)list[0];
		pkt.ItemType = (byte)tyepe;

		cPacketManager.Instance.SendProto(pkt);
    }

	/// <summary>
	/// 보안관련 토큰값을 요청.
	/// </summary>
	/// <param name="list"></param>
	public void SendRequestApkToken(params object[] list)
    {
		PKT_GetMarbleSecureCode pkt = (PKT_GetMarbleSecureCode)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetMarbleSecureCode);
		cPacketManager.Instance.SendProto(pkt);
    }

	/// <summary>
	/// 안드로이드에서 받은 토큰값을 서버로 보내 확인을 요청
	/// </summary>
	/// <param name="list"></param>
	public void SendVerifyApk(params object[] list)
	{
		PKT_GetMableAPKSecureCodeAuth pkt = (PKT_GetMableAPKSecureCodeAuth)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetMarbleAPKSecureCodeAuth);
		pkt.payload.SecureTokenAuth = (string)list[0];
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// IPA에서 받은 토큰값을 서버로 보내 확인을 요청
	/// </summary>
	/// <param name="list"></param>
	public void SendVerifyIPA(params object[] list)
	{
		PKT_GetMableIPASecureCodeAuth pkt = (PKT_GetMableIPASecureCodeAuth)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetMarbleIPASecureCodeAuth);
		pkt.payload.resultCode = (int)list[0];
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 요구패킷
	/// 업적 정보
	/// </summary>
	/// <param name="list"></param>
	public void SendGetAchieve(params object[] list)
	{
		PKT_GetAchieve pkt = (PKT_GetAchieve)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetAchieve);
		PKT_GetAchieveResult result = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetAchieveResult);

		// Skips the send when a request already went out and the cached result's ResultCode is 0.
		// Otherwise, including after a nonzero result code, it marks the packet as sent and sends
		// it again.
		if(pkt.IsSendPacket == true && result.ResultCode == 0) { return; }

		pkt.IsSendPacket = true;
		cPacketManager.Instance.SendProto(pkt);
	}
	
	/// <summary>
	/// 요구패킷
	/// 펫 도감
	/// </summary>
	/// <param name="list"></param>
	public void SendGetPetBook(params object[] list)
	{
		PKT_GetPetBook pkt = (PKT_GetPetBook)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetPetBook);
        net.fenreto.dreamc.proto.Proto_GetPetBook payload = (net.fenreto.dreamc.proto.Proto_GetPetBook)pkt.getPayload();

        // list[0] is the UID, as long, of the user whose book is requested.
        payload.userUid = (long)list[0];
        cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 요구패킷
	/// 펫 세트
	/// </summary>
	/// <param name="list"></param>
	public void SendGetPetSetReward(params object[] list)
	{
		PKT_GetPetSetReward pkt = (PKT_GetPetSetReward)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetPetSetReward);
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 요구패킷
	/// 펫 세트
	/// </summary>
	/// <param name="list"></param>
	public void SendTakePetSetReward(params object[] list)
	{
		PKT_TakePetSetReward pkt = (PKT_TakePetSetReward)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_TakePetSetReward);
        net.fenreto.dreamc.proto.Proto_TakePetSetReward payload = (net.fenreto.dreamc.proto.Proto_TakePetSetReward)pkt.getPayload();

        payload.petSetNo = (int)list[0];

        cPacketManager.Instance.SendProto(pkt);
	}
    
    /// <summary>
    /// Sends a packet the caller has already filled, without going through Allocate or
    /// GetComponent.
    /// </summary>
    public void SendPacket(cPacket packet)
    {
		cPacketManager.Instance.SendProto(packet);
    }

    // 게임종료 하는 방법
    void ApplicationQuit()
    {
        // Unlike OnApplicationQuit, ApplicationQuit is not an engine message name, so this runs
        // only when called explicitly, and it asks PlatformHelper to restart the game.
        PlatformHelper.Instance.RestartGame();
    }


    /// <summary>
    /// Retry Packet
    /// </summary>
    private cPacket m_retryPacket;
    public cPacket RetryPacket
    {
        get
        {
            return m_retryPacket;
        }
        set
        {
            m_retryPacket = value;
        }
    }
    /// <summary>
    /// 패킷 다시 재전송
    /// </summary>
    /// <returns></returns>
    public bool RetryPacketAction()
    {
        // Returns true whether or not a packet was stored. A stored packet is passed to
        // RetrySendPacket, and RetryPacket stays set afterwards, so calling again resends the same
        // packet.
        if (m_retryPacket == null)
        {
            return true; 
        }

        // 맨 마지막으로 보냈던 패킷 여부
        cPacketManager.Instance.RetrySendPacket(m_retryPacket);
        return true;
    }

    private bool m_authorizedkeyPlay = false;
    private string AuthorizedKey
    {
        get
        {
            // Reads the key from the PKT_LoginResult component on this GameObject on first access
            // only. m_authorizedkeyPlay then stays true, so later reads return that first value
            // even if the login result changes.
            if (m_authorizedkeyPlay == false)
            {
                m_authorizedkeyPlay = true;
                PKT_LoginResult LoginResult = GetComponent<PKT_LoginResult>();
                m_AuthorizedKey = LoginResult.AuthorizedKey;
            }

            return m_AuthorizedKey;
        }
    }

    /// <summary>
    /// 펫 장착
    /// </summary>
    /// <param name="list">0: user인지 tower인지, 1: set 될 id(캐릭터 아이디 or TowerID), 2: Pet Uid, 3: 배치될 index번호(부대 번호)</param>
    public void SetSeizerPet(params object[] list)
    {
        PKT_SetSeizerPet pkt = (PKT_SetSeizerPet)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SetSeizerPet);
        net.fenreto.dreamc.proto.Proto_SetSeizerPet payload = (net.fenreto.dreamc.proto.Proto_SetSeizerPet)pkt.getPayload();
        // list[0] chooses the target: true sends list[1] as characterUid with towerId 0, and false
        // sends characterUid 0 with list[1] as towerId. list[1] must be a boxed long either way;
        // for a tower it is narrowed to int, so 4294967301 would become 5.
        bool bisuser = (bool)list[0];
        if (bisuser == true)
        {
            payload.characterUid = (long)list[1];
            payload.towerId = 0;
        }
        else
        {
            payload.characterUid = 0;
            payload.towerId = (int)((long)list[1]);
        }

        payload.petUid = (long)list[2];
        payload.arrayIndex = (int)list[3];

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 돈 채우기용 시작 패킷
    /// </summary>
    /// <param name="list">0:파티 UID, 1:허수아비 사용 시간(내 펫을 넣었으면 0)</param>
    public void StartBattleSeizer(params object[] list)
    {
        PKT_StartBattleSeizer pkt = (PKT_StartBattleSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartBattleSeizer);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        net.fenreto.dreamc.proto.Proto_StartBattleSeizer payload = (net.fenreto.dreamc.proto.Proto_StartBattleSeizer)pkt.getPayload();

        // The character and tower come from the cached seizer info; only the party UID (long) and
        // the dummy-use seconds (int) come from list.
        payload.characterUid = info.OldSelectCharacterUID;
        payload.towerId = info.SelectTowerID;

        payload.party = (long)list[0];
        payload.dummyUseSec = (int)list[1];
        
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 돈 채우기용 끝 패킷
    /// </summary>
    /// <param name="list">0:재화획득못얻었는지, 1:보스버프획득못했는지</param>
    public void FinishBattleSeizer(params object[] list)
    {
        PKT_FinishBattleSeizer pkt = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FinishBattleSeizer);
        PKT_StartBattleSeizerResult result = (PKT_StartBattleSeizerResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartBattleSeizerResult);

        long partypet = 0;
        int partytime = 0;
        // Party pet and reuse time stay 0 unless the seizer member list is non-empty and a friend
        // pet was used; in that case both come from the first member.
        if (PartyManager.Instance.SeizerMemberList.Count > 0 && QuestManager.Instance.IsFriendPetUse == true)
        {
            partypet = PartyManager.Instance.SeizerMemberList[0].UserUID;
            partytime = PartyManager.Instance.GetSeizerFriendReuseTime(partypet);
        }

        net.fenreto.dreamc.proto.Proto_FinishBattleSeizer payload = (net.fenreto.dreamc.proto.Proto_FinishBattleSeizer)pkt.getPayload();
        payload.isMonsterReward = (bool)list[0];
        payload.isBossReward = (bool)list[1];
        payload.party = partypet;
        payload.dummyUseSec = partytime;
        // The token is copied from the start-result packet object allocated above; list[0] and
        // list[1] supply the two reward flags as bools.
        payload.token = result.Token;

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 재화 생산량 보상 받기
    /// </summary>
    /// <param name="list"></param>
    public void GetSeizerTowerProduct(params object[] list)
    {
        // Called before the packet is built or sent, on the user info held by cPacketManager.
        cPacketManager.Instance.GetUserInfoResult().UpdateOldResource();

        PKT_GetSeizerTowerProduct pkt = (PKT_GetSeizerTowerProduct)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetSeizerTowerProduct);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        net.fenreto.dreamc.proto.Proto_GetSeizerTowerProduct payload = (net.fenreto.dreamc.proto.Proto_GetSeizerTowerProduct)pkt.getPayload();
        payload.towerId.Clear();
        payload.towerResource.Clear();

        // Only the selected tower is sent: one tower ID and one matching product value, at the
        // same index in the two parallel lists.
        payload.towerId.Add(info.SelectTowerID);
        payload.towerResource.Add(SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerinfoProductResult(info.SelectTowerID));

        // The selected tower is remembered as the old one and the saved-point map is cleared, so
        // after this call the map holds at most this tower's entry.
        info.OldSelectTowerID = info.SelectTowerID;
        SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint.Clear();

        // When the tower is not in TowerInfoList, no saved point is recorded, but the request is
        // still sent.
        if (cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList.ContainsKey(info.SelectTowerID))
        {
            SeizerTower seizertower = cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList[info.SelectTowerID];
            SeizerProductionProperty prop = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(info.SelectTowerID, seizertower.Level);
            // The saved point is ProgressProduction divided by ProductExchange from the production
            // row for this tower and its current level.
            seizertower.OldSaveProductPoint = seizertower.ProgressProduction / prop.ProductExchange;
            SingletonMonoBehaviour<SeizerManager>.Instance.OldProcutSavePoint.Add(info.SelectTowerID, seizertower.OldSaveProductPoint);
        }

        cPacketManager.Instance.SendProto(pkt);
    }

    public void GetSeizerTowerProductAll(List<SeizerTowerInfoProperty> _list)
    {
        cPacketManager.Instance.GetUserInfoResult().UpdateOldResource();

        PKT_GetSeizerTowerProduct pkt = (PKT_GetSeizerTowerProduct)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetSeizerTowerProduct);
        net.fenreto.dreamc.proto.Proto_GetSeizerTowerProduct payload = (net.fenreto.dreamc.proto.Proto_GetSeizerTowerProduct)pkt.getPayload();
        payload.towerId.Clear();
        payload.towerResource.Clear();

        // Builds the two parallel lists in _list order, so towerResource[i] belongs to towerId[i];
        // an empty _list sends both lists empty.
        for (int i=0; i<_list.Count;i++)
        {
            payload.towerId.Add(_list[i].ID);
            payload.towerResource.Add(SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerinfoProductResult(_list[i].ID));
        }

        // The temporary item index and count lists are emptied just before the request goes out.
        SingletonMonoBehaviour<SeizerManager>.Instance.m_Temp_ItemIndex.Clear();
        SingletonMonoBehaviour<SeizerManager>.Instance.m_Temp_ItemCount.Clear();
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 타워 업그레이드
    /// </summary>
    /// <param name="list"></param>
    public void StartUpgradeSeizer(params object[] list)
    {
        PKT_UpgradeSeizerTower pkt = (PKT_UpgradeSeizerTower)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_UpgradeSeizerTower);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        pkt.IsUserGem = (bool)list[0];

        // The tower comes from the cached selection; StartUpgradeSeizer2 below takes it from
        // list[1] instead.
        pkt.TowerId = info.SelectTowerID;
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 타워 batch라서 파라미터로 전달 받은 것으로만 진행한다
    /// </summary>
    /// <param name="list"></param>
    public void StartUpgradeSeizer2(params object[] list)
    {
        PKT_UpgradeSeizerTower pkt = (PKT_UpgradeSeizerTower)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_UpgradeSeizerTower);

        pkt.IsUserGem = (bool)list[0];
        pkt.TowerId = (int)list[1];
        cPacketManager.Instance.SendProto(pkt);
    }

    public void GiveUpSeizerRankTower(params object[] list)
    {
        PKT_GiveUpSeizerRankTower pkt = (PKT_GiveUpSeizerRankTower)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GiveUpSeizerRankTower);
        pkt.TowerId = (int)list[0];
        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// 타워의 펫 상태를 알기 위한 패킷. 타워 전투시만 부름
    /// </summary>
    /// <param name="list"></param>
    public void GetSeizerPetInfo(params object[] list)
    {
        PKT_GetSeizerPetInfo pkt = (PKT_GetSeizerPetInfo)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetSeizerPetInfo);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        net.fenreto.dreamc.proto.Proto_GetSeizerPetInfo payload = (net.fenreto.dreamc.proto.Proto_GetSeizerPetInfo)pkt.getPayload();
        payload.towerId = info.SelectTowerID;
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 길드 희망펫 기부하기
    /// </summary>
	public void SendGuildSeizerAllTowerDonate(List<long> allList)
	{
		PKT_SendGuildSeizerTowerDonate pkt = (PKT_SendGuildSeizerTowerDonate)cPacketManager.Instance.Allocate( (UInt32)ePacketID.PKT_SendGuildSeizerTowerDonate );

        net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate payload =
            (net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate)pkt.getPayload();
        payload.donateUserId.Clear();

        // Clear empties the payload's existing list, and this assignment then replaces that list
        // with allList itself, so the payload refers to the caller's list rather than a copy.
        payload.donateUserId = allList;

		cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 길드 희망펫 기부하기
    /// </summary>
    /// <param name="list"></param>
    public void SendGuildSeizerTowerDonate(params object[] list)
    {
        PKT_SendGuildSeizerTowerDonate pkt = (PKT_SendGuildSeizerTowerDonate)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SendGuildSeizerTowerDonate);
        net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate payload = (net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate)pkt.getPayload();
        payload.donateUserId.Clear();
        // Single-donor form: the list is emptied and given only list[0], a boxed long.
        payload.donateUserId.Add((long)list[0]);

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 길드 희망펫 기부 확인하기
    /// </summary>
    /// <param name="list"></param>
    public void ReceiveGuildSeizerTowerDonate(params object[] list)
    {
        PKT_ReceiveGuildSeizerTowerDonate pkt = (PKT_ReceiveGuildSeizerTowerDonate)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_ReceiveGuildSeizerTowerDonate);
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 즉시생산
    /// </summary>
    /// <param name="list"></param>
    public void ProductFastSeizerTower(params object[] list)
	{
		PKT_ProductFastSeizerTower pkt = (PKT_ProductFastSeizerTower)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_ProductFastSeizerTower);
        net.fenreto.dreamc.proto.Proto_ProductFastSeizerTower payload =
            (net.fenreto.dreamc.proto.Proto_ProductFastSeizerTower)pkt.getPayload();
        // Unlike most seizer requests, the tower ID comes from list[0] rather than from the cached
        // selection.
        payload.towerId = (int)list[0];
        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 출격방어전 start
    /// </summary>
    /// <param name="list"></param>
    public void StartUnderAttackSeizer(params object[] list)
    {
        PKT_StartUnderAttackSeizer pkt = (PKT_StartUnderAttackSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartUnderAttackSeizer);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();

        net.fenreto.dreamc.proto.Proto_StartUnderAttackSeizer payload =
            (net.fenreto.dreamc.proto.Proto_StartUnderAttackSeizer)pkt.getPayload();
        
        // Filled the same way as StartBattleSeizer: character and tower from the cached seizer
        // info, party and seconds from list.
        payload.characterUid = info.OldSelectCharacterUID;
        payload.towerId = info.SelectTowerID;

        payload.party = (long)list[0];
        payload.dummyUseSec = (int)list[1];

        cPacketManager.Instance.SendProto(pkt);
    }


    /// <summary>
    /// 출격방어전 end 패킷
    /// </summary>
    /// <param name="list"></param>
    public void FinishUnderAttackSeizer(params object[] list)
    {
        PKT_FinishUnderAttackSeizer pkt = (PKT_FinishUnderAttackSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FinishUnderAttackSeizer);
        PKT_StartUnderAttackSeizerResult result = (PKT_StartUnderAttackSeizerResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartUnderAttackSeizerResult);

        long Partypet = 0;
        int partytime = 0;
        // The first member is read only when the list is not empty and a friend pet was used.
        if (PartyManager.Instance.SeizerMemberList.Count > 0 && QuestManager.Instance.IsFriendPetUse == true)
        {
            Partypet = PartyManager.Instance.SeizerMemberList[0].UserUID;

            partytime = PartyManager.Instance.GetSeizerFriendReuseTime(Partypet);
        }

        net.fenreto.dreamc.proto.Proto_FinishUnderAttackSeizer payload = (net.fenreto.dreamc.proto.Proto_FinishUnderAttackSeizer)pkt.getPayload();
        payload.isBossReward = (bool)list[0];
        payload.party = Partypet;
        payload.dummyUseSec = partytime;
        // list[0] is the boss-reward flag; the token comes from the under-attack start-result
        // packet object allocated above.
        payload.token = result.Token;

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격방어전 펫 회복
    /// </summary>
    /// <param name="list"></param>
    public void HealSeizerTowerPet(params object[] list)
    {
        PKT_HealSeizerTowerPet pkt = (PKT_HealSeizerTowerPet)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_HealSeizerTowerPet);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        // The tower ID comes from the cached selected tower; list is not read.
        pkt.TowerId = info.SelectTowerID;
        cPacketManager.Instance.SendProto(pkt);
    }

	/// <summary>
	/// 습격전 하트비트
	/// </summary>
	/// <param name="list"></param>
	public void SeizerHeartBit(params object[] list)
	{
        PKT_GetUserInfoResult Userinfo = cPacketManager.Instance.GetUserInfoResult();

        PKT_SeizerHeartBit pkt = (PKT_SeizerHeartBit)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_SeizerHeartBit);

        // Sends the guild UID taken from the cached user info.
        pkt.GuildUID = Userinfo.UserInfoGuild.GuildUID;
        cPacketManager.Instance.SendProto(pkt);
	}

    /// <summary>
    /// 복수전 start
    /// </summary>
    /// <param name="list"></param>
    public void StartPlunderSeizer(params object[] list)
    {
        PKT_StartPlunderSeizer pkt = (PKT_StartPlunderSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartPlunderSeizer);
        PKT_FinishPlunderSeizer finishpkt = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FinishPlunderSeizer);

        PKT_FindPlunderSeizerResult FindPlunderinfo = (PKT_FindPlunderSeizerResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FindPlunderSeizerResult);
        // The finish packet's battle info is cleared here, before the start request is sent.
        finishpkt.ClearFinishInfo();

        net.fenreto.dreamc.proto.Proto_StartPlunderSeizer payload = (net.fenreto.dreamc.proto.Proto_StartPlunderSeizer)pkt.getPayload();

        if (PartyManager.Instance.SeizerMemberList.Count > 0)
        {
            // When the first member's PetIndex equals its UserUID, party is sent as 0 with 300
            // dummy-use seconds; otherwise the member's UserUID is sent with 0 seconds. Example:
            // PetIndex 77 with UserUID 77 gives party 0 and dummyUseSec 300, while PetIndex 5 with
            // UserUID 77 gives party 77 and dummyUseSec 0.
            payload.party = PartyManager.Instance.SeizerMemberList[0].PetIndex == PartyManager.Instance.SeizerMemberList[0].UserUID ? 0 : PartyManager.Instance.SeizerMemberList[0].UserUID;
            payload.dummyUseSec = PartyManager.Instance.SeizerMemberList[0].PetIndex == PartyManager.Instance.SeizerMemberList[0].UserUID ? 300 : 0;
        }
        else
        {
            payload.party = 0;
            payload.dummyUseSec = 0;
        }

        // The token comes from the find-plunder result packet object allocated above.
        payload.token = FindPlunderinfo.Token;
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 복수전 끝 패킷.
    /// </summary>
    /// <param name="list"></param>
    public void FinishPlunderSeizer(params object[] list)
    {
        long Partypet = 0;
        int partytime = 0;
        // Same condition as FinishUnderAttackSeizer.
        if (PartyManager.Instance.SeizerMemberList.Count > 0 && QuestManager.Instance.IsFriendPetUse == true)
        {
            Partypet = PartyManager.Instance.SeizerMemberList[0].UserUID;

            partytime = PartyManager.Instance.GetSeizerFriendReuseTime(Partypet);
        }

        // Find returns null when no character has the seizer's OldSelectCharacterUID, and
        // chardata.Index below would then throw NullReferenceException, so that character must be
        // in the cached list.
        CharacterDataInfo chardata = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == cPacketManager.Instance.GetSeizerInfoResult().OldSelectCharacterUID);
        PKT_StartPlunderSeizerResult FindPlunderinfo = (PKT_StartPlunderSeizerResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartPlunderSeizerResult);
        PKT_FinishPlunderSeizer finishpkt = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FinishPlunderSeizer);

        finishpkt.FormCharacterPetDeadState = (int)list[0];
        finishpkt.IsWin = (bool)list[1];
        // The target pet state is copied from the same packet's ToTowerPetDeadState property, not
        // from list.
        finishpkt.ToPetLiveState = finishpkt.ToTowerPetDeadState;
        finishpkt.PartyPet = Partypet;
        finishpkt.CharIndex = chardata.Index;
        // The token comes from the plunder start result. list[0] is the pet dead-state as int and
        // list[1] the win flag as bool.
        finishpkt.Token = FindPlunderinfo.Token;

        cPacketManager.Instance.SendProto(finishpkt);
    }

    /// <summary>
    /// 복수전 상대 찾기
    /// </summary>
    /// <param name="list"></param>
    public void FindPlunderSeizer(params object[] list)
    {
        PKT_FindPlunderSeizer pkt = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizer>((UInt32)ePacketID.PKT_FindPlunderSeizer);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        pkt.CharacterUID = info.OldSelectCharacterUID;
        // The revenge fields are zeroed, so this search carries no revenge target;
        // FindRevengeSeizer fills them instead and leaves IsStart as the packet already holds it.
        pkt.RevengeUserUid = 0;
        pkt.RevengeLogIndex = 0;
        pkt.IsStart = (bool)list[0];
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 복수 상대 찾기
    /// </summary>
    /// <param name="list">0: 복수 대상 UID, 1: 로그 index</param>
    public void FindRevengeSeizer(params object[] list)
    {
        PKT_FindPlunderSeizer pkt = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizer>((UInt32)ePacketID.PKT_FindPlunderSeizer);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        pkt.CharacterUID = info.OldSelectCharacterUID;

        pkt.RevengeUserUid  = (long)list[0];
        pkt.RevengeLogIndex = (long)list[1];
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 순위
    /// </summary>
    /// <param name="list"></param>
    public void GetSeizerTotalRanking(params object[] list)
    {
        PKT_GetSeizerTotalRanking pkt = (PKT_GetSeizerTotalRanking)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetSeizerTotalRanking);
        // list[0] is the start rank as int; GetSeizerGuildTotalRanking below takes no start rank.
        pkt.StartRank = (int)list[0];
        cPacketManager.Instance.SendProto(pkt);
    }

    public void GetSeizerGuildTotalRanking(params object[] list)
    {
        PKT_GetSeizerGuildTotalRanking pkt = (PKT_GetSeizerGuildTotalRanking)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetSeizerGuildTotalRanking);
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 습격전 타워 경비 구매
    /// </summary>
    /// <param name="list"></param>
    public void BuySeizerTowerGuard(params object[] list)
    {
        PKT_BuySeizerTowerGuard pkt = cPacketManager.Instance.Allocate<PKT_BuySeizerTowerGuard>((UInt32)ePacketID.PKT_BuySeizerTowerGuard);

        pkt.TowerID = (int)list[0];
        // One guard is bought per request; list[0] is the tower ID as int.
        pkt.BuyCount = 1;
        cPacketManager.Instance.SendProto(pkt);
    }
    
    /// <summary>
    /// 랭킹 정보 확인 패킷으로 보냄
    /// </summary>
    /// <param name="list"></param>
    public void GetSeizerRankTowerTotalRanking(params object[] list)
    {
        PKT_GetSeizerRankTowerTotalRanking pkt = cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRanking>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRanking);

        int towerid = (int)list[0];
        // -1 leaves TOWER_ID as whatever the allocated packet already holds, so a ranking for a
        // specific tower needs a real ID; list[1] is the start rank.
        if (towerid != -1)
        {
            pkt.TOWER_ID = (int)list[0];
        }

        pkt.StartRank = (int)list[1];
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 랭킹 입장권 전투
    /// </summary>
    /// <param name="list"></param>
    public void FindRankBattleSeizer(params object[] list)
    {
        PKT_FindRankBattleSeizer pkt = cPacketManager.Instance.Allocate<PKT_FindRankBattleSeizer>((UInt32)ePacketID.PKT_FindRankBattleSeizer);
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        pkt.CharacterUID = info.OldSelectCharacterUID;
        pkt.TOWER_ID = info.SelectTowerID;
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 랭킹 입장권 전투 시작
    /// </summary>
    /// <param name="list"></param>
    public void StartRankBattleSeizer(params object[] list)
    {
        PKT_FindRankBattleSeizerResult FindRankinfo = (PKT_FindRankBattleSeizerResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FindRankBattleSeizerResult);
        PKT_StartRankBattleSeizer pkt = (PKT_StartRankBattleSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_StartRankBattleSeizer);
        // The token is copied from the rank-find result into the start packet. After sending, the
        // finish packet's info is cleared for the coming battle.
        pkt.Token = FindRankinfo.Token;
        cPacketManager.Instance.SendProto(pkt);

        PKT_FinishRankBattleSeizer finishpkt = (PKT_FinishRankBattleSeizer)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_FinishRankBattleSeizer);
        finishpkt.ClearFinishInfo();
    }

    /// <summary>
    /// 고용 펫 구매하기(랭킹 던전)
    /// </summary>
    /// <param name="list"></param>
    public void SeizerTowerMercenarBuyReq(params object[] list)
    {
        PKT_BuySeizerHirePet pkt = cPacketManager.Instance.Allocate<PKT_BuySeizerHirePet>((UInt32)ePacketID.PKT_BuySeizerHirePet);
        
        // list[0] must be a SeizerTowerMercenaryProperty, giving the grade, number and pets, and
        // list[1] a SeizerTowerMercenaryMenuProperty whose Count is the buy count. The tower comes
        // from SeizerManager's selected tower.
        pkt.TowerId = SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.TowerID;
        pkt.Grade = ((SeizerTowerMercenaryProperty)list[0]).Grade;
        pkt.Num = ((SeizerTowerMercenaryProperty)list[0]).Num;
        pkt.BuyCount = ((SeizerTowerMercenaryMenuProperty)list[1]).Count;

        List<PetProperty> lstproperty = new List<PetProperty>();
        // Table lookups by the five pet IDs; List.Find returns null for an ID with no row, so
        // entries may be null.
        lstproperty.Add(Table<PetTable, PetProperty>.TableList.Find(x => x.ID == ((SeizerTowerMercenaryProperty)list[0]).Pet1));
        lstproperty.Add(Table<PetTable, PetProperty>.TableList.Find(x => x.ID == ((SeizerTowerMercenaryProperty)list[0]).Pet2));
        lstproperty.Add(Table<PetTable, PetProperty>.TableList.Find(x => x.ID == ((SeizerTowerMercenaryProperty)list[0]).Pet3));
        lstproperty.Add(Table<PetTable, PetProperty>.TableList.Find(x => x.ID == ((SeizerTowerMercenaryProperty)list[0]).Pet4));
        lstproperty.Add(Table<PetTable, PetProperty>.TableList.Find(x => x.ID == ((SeizerTowerMercenaryProperty)list[0]).Pet5));
        
        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 고용 펫 팔기(랭킹 던전)
    /// </summary>
    /// <param name="list"></param>
    public void SeizerTowerMercenarSellReq(params object[] list)
    {
        PKT_SellSeizerHirePet pkt = cPacketManager.Instance.Allocate<PKT_SellSeizerHirePet>((UInt32)ePacketID.PKT_SellSeizerHirePet);

        pkt.TowerId = SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.TowerID;
        pkt.ArrayIndex = (int)list[0];

        cPacketManager.Instance.SendProto(pkt);
    }

    /// <summary>
    /// 랭킹 입장권 전투 종료
    /// </summary>
    /// <param name="list"></param>
    public void FinishRankBattleSeizer(params object[] list)
    {
        // Same character lookup as in FinishPlunderSeizer, so the same matching character must
        // exist.
        CharacterDataInfo chardata = cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == cPacketManager.Instance.GetSeizerInfoResult().OldSelectCharacterUID);
        PKT_FinishRankBattleSeizer finishpkt = cPacketManager.Instance.Allocate<PKT_FinishRankBattleSeizer>((UInt32)ePacketID.PKT_FinishRankBattleSeizer);
        PKT_StartRankBattleSeizerResult pkt = cPacketManager.Instance.Allocate<PKT_StartRankBattleSeizerResult>((UInt32)ePacketID.PKT_StartRankBattleSeizerResult);
        finishpkt.FromPetLiveState = (int)list[0];
        finishpkt.IsWin = (bool)list[1];
        finishpkt.ToPetLiveState = finishpkt.ToTowerPetDeadState;

        // The formation is read from the SeizerRankingModeState registered for the Game group; the
        // direct cast throws InvalidCastException if GetState returns another type.
        SeizerRankingModeState state = (SeizerRankingModeState)Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_SeizerRankingModeState);
        finishpkt.BattlePosition = state.SendFormation;

        finishpkt.CharIndex = chardata.Index;
        finishpkt.Token = pkt.Token;

        cPacketManager.Instance.SendProto(finishpkt);
    }

    /// <summary>
    /// 모험가 출격 보상 받기 
    /// </summary>
    /// <param name="list"></param>
    public void TryGetMercenaryBonus(params object[] list)
	{
		PKT_GetMercenaryBonus pkt = cPacketManager.Instance.Allocate<PKT_GetMercenaryBonus>((UInt32)ePacketID.PKT_GetMercenaryBonus);
		cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 펫 헤더 리스트
	/// </summary>
	/// <param name="list"></param>
	public void TryPetEquipHeader(params object[] list)
	{
		PKT_PetEquipHeader pkt = cPacketManager.Instance.Allocate<PKT_PetEquipHeader>((UInt32)ePacketID.PKT_PetEquipHeader);
        net.fenreto.dreamc.proto.Proto_PetEquipHeader payload = (net.fenreto.dreamc.proto.Proto_PetEquipHeader)pkt.getPayload();
        // list[0] character UID and list[1] pet UID as longs, and list[2] position as int.
        payload.characterUid = (long)list[0];
        payload.petUid = ((long)list[1]);
        payload.pos = ((int)list[2]);
        cPacketManager.Instance.SendProto(pkt);
	}

	/// <summary>
	/// 플랫 요금제 리워드 보상 보내기
	/// </summary>
	/// <param name="list"></param>
	public void TakeFlatRateReward(params object[] list)
	{
		PKT_TakeFlatRateReward pkt = cPacketManager.Instance.Allocate<PKT_TakeFlatRateReward>((uint)ePacketID.PKT_TakeFlatRateReward);
		pkt.IsSend = true;
		cPacketManager.Instance.SendProto(pkt);
	}
}
