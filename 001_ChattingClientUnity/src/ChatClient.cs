/*
 * Unity component that holds one chat-server connection and wraps its message protocol for
 * sign-in, area channel, zone, guild, whisper and multi-user room chat. Awake registers callbacks
 * and response handlers on the client object. SignIn then picks a server entry and connects,
 * OnConnected sends the sign-in request, and a successful OnSignIn sets IsConnected, which lets
 * Update send a ping every m_PingCheckTime seconds. Each room pairs a request method with an On…
 * handler that deserializes the reply and sets that room's connected flag, while incoming
 * notifications are prefixed with the room name and appended to the chat UI's receive list.
 * OnClosed and OnDisconnected clear all four connection flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using marble.crypto;
using marble.gsf;
using marble.gsf.error;
using marble.gsf.protocol;
using System;

public class ChatClient : MonoBehaviour 
{
	/// <summary>
	/// 채팅서버 선택하기
	/// </summary>
	/// <value>The select chatting server.</value>
	[System.Serializable]
	public class ChattingServerInfo
	{
		/// <summary>
		/// Host or IP the client connects to when this entry is selected in SignIn.
		/// </summary>
		public string Address;
		public int port;
	};
	/// <summary>
	/// The numeric values double as indexes into m_ChattingServerInfo, so entry 0 serves CpDev and
	/// entry 1 serves Real.
	/// </summary>
	public enum SelectChattingServer
	{
		CpDev = 0,
		Real = 1
	};

	/// <summary>
	/// Only the starting value; SignIn overwrites it from the configured zone before connecting.
	/// </summary>
	public SelectChattingServer m_SelectChattingServer = SelectChattingServer.CpDev;
	
	// Both entries (CpDev, Real) default to the chat server stand-in on 127.0.0.1; a scene or host may set others.
	public ChattingServerInfo[] m_ChattingServerInfo = { new ChattingServerInfo { Address = "127.0.0.1", port = 7200 }, new ChattingServerInfo { Address = "127.0.0.1", port = 7200 } };

	/// <summary>
	/// Created with the component, so the delegates registered in Awake are in place before SignIn
	/// calls Connect.
	/// </summary>
	private ChattingClient_Unity.Client chatting_ = new ChattingClient_Unity.Client();

	
	private string[] signInURL = { "https://auth-dev.example/signin" , "none" };
	/// <summary>
	/// gameCode, playerId and deviceKey start as placeholders; SignIn replaces gameCode and
	/// playerId before connecting, and OnConnected later sends them in the sign-in request.
	/// </summary>
	private string gameCode = string.Empty;
	private string playerId = "Test002";
	private string deviceKey = string.Empty;
	
	/// <summary>
	/// Holds the room name from the latest invitation notification, overwriting any earlier one.
	/// </summary>
	private string invitedRoomName_;
	
	/// <summary>
	/// Within this class only Ping checks this flag; setting it to false suppresses keep-alive
	/// pings but not chat sends.
	/// </summary>
	private bool m_IsSendPacket = true;
	
	public bool IsSendPacket
	{ 
		get{return m_IsSendPacket;}
		set{m_IsSendPacket = value;}
	}
	/// <summary>
	/// 최소 채널 번호
	/// </summary>
	public int m_MinChannel = 1;
	/// <summary>
	/// Lower bound of the channel range for the current language; SetMaxChannelByLanguage sets it.
	/// </summary>
	public int MinChannel
	{ 
		get{return m_MinChannel;}
		set{m_MinChannel = value;}
	}
	/// <summary>
	/// 최대 채널 번호
	/// </summary>
	public int m_MaxChannel = 100;
	/// <summary>
	/// Upper bound of the channel range for the current language; SetMaxChannelByLanguage sets it.
	/// </summary>
	public int MaxChannel
	{ 
		get{return m_MaxChannel;}
		set{m_MaxChannel = value;}
	}
	///100개의 조각으로 존별 채널 표현한다.
	public int m_ChannelCount = 100;
	/// <summary>
	/// Used as the modulus in ShowChannelNumber, so it must not be zero or the getter throws
	/// DivideByZeroException.
	/// </summary>
	public int ChannelCount
	{ 
		get{return m_ChannelCount;}
		set{m_ChannelCount = value;}
	}
	/// <summary>
	/// Language codes whose array index sets the channel block offset of index times 100; Awake
	/// fills both entries.
	/// </summary>
	private string[] strChannelLanguage = new string[2];
	
	/// <summary>
	/// Holds the language-offset channel number, so it can differ from the number the player
	/// picked.
	/// </summary>
	private int m_ChannelNumber;
	/// <summary>
	/// 영역에서 보여지는 번호 1 ~ 99
	/// </summary>
	/// <value>The show channel number.</value>
	public int ShowChannelNumber
	{
		// Maps the offset number back into 1..ChannelCount: with ChannelCount 100, 105 gives 5 and
		// 200 gives 100, and because 0 % 100 is 0, a stored 0 also shows as 100.
		get{
			if (m_ChannelNumber%ChannelCount == 0)
			{
				return ChannelCount;
			}
			return m_ChannelNumber%ChannelCount;
		}
	}
	/// <summary>
	/// 국가에 맞는 채널을 연결함.
	/// 100개정도 조각난
	/// </summary>
	/// <value>The channel number.</value>
	public int ChannelNumber
	{ 
		get{return m_ChannelNumber;}
		// Adds the language block offset to the picked number: with "en" at index 1, setting 5
		// stores 105. If the current language matches neither entry, the assignment never runs and
		// the old value stays.
		set
		{
		// Queried on every set, so a language change takes effect the next time the channel is
		// assigned.
		CDNConfig.LanguageInfo language = PlatformHelper.GetCurrentLanguageInfo();
		
		for(int i=0; i < strChannelLanguage.Length ; i++ )
		{	
			if( language.strLanguage == strChannelLanguage[i] )
			{
				m_ChannelNumber = value + (i * 100);
				break;	
			}
		}
		}
	}
		
	private string m_MyName;
	public string MyName
	{ 
		get{return m_MyName;}
		set{m_MyName = value;}
	}
	
	public int m_PingCheckTime = 30;
	private string m_ZoneName = string.Format("GLOBAL");
	public string ZoneName
	{ 
		get{return m_ZoneName;}
		set{m_ZoneName = value;}
	}
	private string gameToken_;
	/// <summary>
	/// Static handle to the most recently awakened component; other code reaches the chat client
	/// through it.
	/// </summary>
	public static ChatClient Instance = null;
	private bool m_IsConnected = false;
	
	/// <summary>
	/// True only after the server accepts the sign-in; it gates Update's ping timer.
	/// </summary>
	public bool IsConnected
	{ 
		get{return m_IsConnected;}
		set{m_IsConnected = value;}
	}
	
	private bool m_IsChannelChatConnected = false;
	public bool IsChannelChatConnected
	{ 
		get{return m_IsChannelChatConnected;}
		set{m_IsChannelChatConnected = value;}
	}
	
	private bool m_IsZoneChatConnected = false;
	public bool IsZoneChatConnected
	{ 
		get{return m_IsZoneChatConnected;}
		set{m_IsZoneChatConnected = value;}
	}
	
	private bool m_IsGuildChatConnected = false;
	public bool IsGuildChatConnected
	{ 
		get{return m_IsGuildChatConnected;}
		set{m_IsGuildChatConnected = value;}
	}
	
	/// <summary>
	/// Fills strChannelLanguage before anything can use ChannelNumber or SetMaxChannelByLanguage,
	/// which both scan it.
	/// </summary>
	void Awake()
	{
		strChannelLanguage[0] = string.Format("ko");
		strChannelLanguage[1] = string.Format("en");
		
		Instance = this;
		// Handlers must be registered before SignIn connects, so replies arriving after connect
		// find a dispatcher.
		InitializeChattingClient();
	}
	
	/// <summary>
	/// Seconds accumulated since the last ping; Update advances it only while IsConnected is true.
	/// </summary>
	private float m_fPingTime;
	
	/// <summary>
	/// Runs the guild leave sequence while the connection is still open, then closes it; reversing
	/// the order would close the socket before the leave request is sent.
	/// </summary>
	void OnDestroy()
	{
		// Skips the guild leave when no packet manager exists or the user has no guild (GuildUID
		// not above zero).
		if (cPacketManager.Instance != null && cPacketManager.Instance.GetUserInfoResult().UserInfoGuild.GuildUID > 0)
			GuildChattingLeave();
		
		OnClosed();
	}
	
	/// <summary>
	/// Closes the transport and resets every room flag locally; unlike OnDisconnected it also calls
	/// Close itself.
	/// </summary>
	public void OnClosed()
	{
		chatting_.Close();
		IsConnected = false;
		IsChannelChatConnected = false;
		IsZoneChatConnected = false;
		IsGuildChatConnected = false;
	}

	/// <summary>
	/// Sets the channel range for the current language block: index 0 ("ko") gives 1..100 and index
	/// 1 ("en") gives 101..200; any other language leaves the range unchanged.
	/// </summary>
	public void SetMaxChannelByLanguage()
	{
		CDNConfig.LanguageInfo language = PlatformHelper.GetCurrentLanguageInfo();

		for(int i=0; i < strChannelLanguage.Length ; i++ )
		{	
			if( language.strLanguage == strChannelLanguage[i] )
			{
				MinChannel = (i * 100) + 1;
				MaxChannel = (i + 1) * 100;
				break;	
			}
		}
	}

	/// <summary>
	/// Loads the game code, player id and game token first, because OnConnected sends them once the
	/// connection completes.
	/// </summary>
	public void SignIn()
	{
		gameCode = LoadCDNConfigJSON.Instance.GetData().gamecode;
		playerId = PlatformHelper.Instance.GetPlayerID();
		gameToken_ = PlatformHelper.Instance.GetGameToken();

		// Any zone other than "dev" selects Real, so the server array needs at least two entries.
		if(NMConfiguration.GetZone() == "dev")
		{
			m_SelectChattingServer = SelectChattingServer.CpDev;
		}
		else
		{
			m_SelectChattingServer = SelectChattingServer.Real;
		}
		
		// Connecting is asynchronous; the result arrives in OnConnected, and m_PingCheckTime is
		// handed to the client as well.
		chatting_.Connect(m_ChattingServerInfo[(int)m_SelectChattingServer].Address, m_ChattingServerInfo[(int)m_SelectChattingServer].port, m_PingCheckTime);
	}

	/// <summary>
	/// Appends a line to the UI's receive list, which is how every chat line, status message and
	/// library log in this class reaches the screen.
	/// </summary>
	public void handlingChatMsgWindow(string msg)
	{
		ChattingUI.Instance.recvChat.Add(msg); 
	}
	
	/// <summary>
	/// Shows a notice only when its language code equals the device country string; String.Compare
	/// returns 0 on equality, and other notices are dropped silently.
	/// </summary>
	public void handlingNoticeChatMsgWindow(string language, string msg)
	{
		// 국가 일치 여부 검사
		if( String.Compare(ChattingUI.Instance.deviceContry, language) == 0)
			ChattingUI.Instance.recvNoticeChat.Add(msg);
	}

	public void UpdateNickName()
	{
		m_MyName = Main.Instance.GetRealOrSubNickName();
	}
	
	/// <summary>
	/// Sign-in is sent only on a successful connect; on failure nothing happens and IsConnected
	/// stays false.
	/// </summary>
	public void OnConnected(ChattingClient_Unity.Client connector, GSFErrorCode errorCode)
	{
		if (errorCode == GSFErrorCode.OK)
		{
			// The token is sent as its ASCII bytes, so characters outside ASCII become '?'.
			byte[] userToken = System.Text.Encoding.ASCII.GetBytes(gameToken_);
		
			// playerId is passed as both the user id and the API key argument.
			SignInToChatting(playerId, ref userToken, gameCode, playerId);
		}
	}
	
	/// <summary>
	/// Resets the local flags only; rooms must be joined again after a new sign-in.
	/// </summary>
	public void OnDisconnected(ChattingClient_Unity.Client connector, GSFErrorCode errorCode)
	{
		IsConnected = false;
		IsChannelChatConnected = false;
		IsZoneChatConnected = false;
		IsGuildChatConnected = false;
	}
	
	public void OnIdle(ChattingClient_Unity.Client connector)
	{
	}
	
	/// <summary>
	/// Routes the client library's log output into the chat window together with its level.
	/// </summary>
	public void OnLog(ChattingClient_Unity.Client connector, 
	                  string logMessage, 
	                  ChattingClient_Unity.Client.LogLevel logLevel)
	{
		handlingChatMsgWindow("logLevel:" + logLevel +", logMsg: "+ logMessage);
	}

	/// <summary>
	/// Routes outgoing text by a room-name prefix and removes that prefix before sending; the
	/// checks run GLOBAL, then GUILD, then AREA, so if one room name begins with another, the
	/// earlier check wins.
	/// </summary>
	public void SendChattingChat(string message)
	{
		if(message.StartsWith(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.GLOBAL))) // ZONE
		{
			string delText = ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.GLOBAL);
			// Removes exactly as many leading characters as the room name has, leaving only the
			// text after the prefix.
			message = message.Remove(0,delText.Length);
			ZoneChattingChat(message);
		}
		else if(message.StartsWith(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.GUILD))) // GUILD
		{
			string delText = ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.GUILD);
			message = message.Remove(0,delText.Length);
			GuildChattingChat(message);
		}
		else if(message.StartsWith(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.AREA))) // AREA
		{
			string delText = ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.AREA);
			message = message.Remove(0,delText.Length);
			ChannelChattingChat(message);
		}
		else
		{
			ChannelChattingChat(message);
			ZoneChattingChat(message);
			GuildChattingChat(message);
		}
	}

	/// <summary>
	/// Pings every m_PingCheckTime seconds while signed in: with 30 and 60 frames per second, about
	/// 1800 frames pass between pings.
	/// </summary>
	void Update()
	{
		if (IsConnected) 
		{
			m_fPingTime += Time.deltaTime;
		
			if (m_fPingTime >= m_PingCheckTime)
			{
				Ping();
				// Resets to zero instead of subtracting the threshold, so overshoot from a long
				// frame is dropped.
				m_fPingTime = 0.0f;
			}
		}		
	}
	
	/// <summary>
	/// Coroutine form of the keep-alive: it waits one interval, pings, and ends after the first
	/// ping sent while disconnected.
	/// </summary>
	IEnumerator SendPing()
	{
		while (true)
		{
			yield return new WaitForSeconds(m_PingCheckTime);
			
			Ping();
			
			if (IsConnected == false)
				break;
		}
		
		yield break;
	}
	
	/// <summary>
	/// Binds connection callbacks, then pairs each response or notification handler with a fresh
	/// instance of the message type it decodes, all without cipher or HMAC; 19 handlers are
	/// registered here.
	/// </summary>
	private void InitializeChattingClient()
	{
		chatting_.SetConnectedDelegate(OnConnected);
		chatting_.SetDisconnectedDelegate(OnDisconnected);
		chatting_.SetIdleDelegate(OnIdle);
		chatting_.SetLogDelegate(OnLog);
		
		chatting_.AddDispatchDelegate(OnPing, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.ping_res());
		
		chatting_.AddDispatchDelegate(OnSignIn, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.signin_res());
		
		chatting_.AddDispatchDelegate(OnChannelChattingJoin, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.channel_chatting_room_join_res());
		
		chatting_.AddDispatchDelegate(OnChannelChattingChat, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.channel_chatting_room_chatting_res());
		
		chatting_.AddDispatchDelegate(OnChannelChattingChatNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.channel_chatting_room_chatting_ntf());
		
		chatting_.AddDispatchDelegate(OnChannelChattingLeave, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.channel_chatting_room_leave_res());
		
		
		chatting_.AddDispatchDelegate(OnGuildChattingJoin, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.guild_chatting_room_join_res());
		
		chatting_.AddDispatchDelegate(OnGuildChattingJoinNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.guild_chatting_room_join_ntf());
		
		chatting_.AddDispatchDelegate(OnGuildChattingChat, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.guild_chatting_room_chatting_res());
		
		chatting_.AddDispatchDelegate(OnGuildChattingChatNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.guild_chatting_room_chatting_ntf());
		
		chatting_.AddDispatchDelegate(OnGuildChattingLeave, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.guild_chatting_room_leave_res());
		
		chatting_.AddDispatchDelegate(OnGuildChattingLeaveNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.guild_chatting_room_leave_ntf());
		
		
		
		chatting_.AddDispatchDelegate(OnZoneChattingJoin, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.zone_chatting_room_join_res());
		
		chatting_.AddDispatchDelegate(OnZoneChattingJoinNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.zone_chatting_room_join_ntf());
		
		chatting_.AddDispatchDelegate(OnZoneChattingChat, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.zone_chatting_room_chatting_res());
		
		chatting_.AddDispatchDelegate(OnZoneChattingChatNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.zone_chatting_room_chatting_ntf());

		chatting_.AddDispatchDelegate(OnZoneChattingLeave, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.zone_chatting_room_leave_res());
				
		chatting_.AddDispatchDelegate(OnZoneChattingLeaveNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.zone_chatting_room_leave_ntf());
		
		
		chatting_.AddDispatchDelegate(OnNotificationNtf, CipherType.NONE, 
		                              HMACType.NONE, 
		                              new marble.gsf.chatting.protocol.notification_ntf());
	}

	/// <summary>
	/// Returns false without sending when IsSendPacket is off; otherwise returns SendMessage's
	/// result.
	/// </summary>
	public bool Ping()
	{
		if (IsSendPacket == false)
			return false;

		marble.gsf.chatting.protocol.ping_req req = new marble.gsf.chatting.protocol.ping_req();

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Deserializes the ping reply and ignores its content; the keep-alive itself needs no reply
	/// handling.
	/// </summary>
	public void OnPing(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.ping_res res = new marble.gsf.chatting.protocol.ping_res();
		// The nested error_code object is created before deserializing, the same pattern the other
		// reply handlers use.
		res.error_code = new marble.gsf.chatting.protocol.error_code();

		ChattingClient_Unity.Client.Deserialize_Proto(ref res, 
			gsfMessage.payload, 
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Builds the sign-in request from the given values; OnSignIn handles the reply.
	/// </summary>
	public bool SignInToChatting(string userId, ref byte[] userToken, string gameCode, string apiKey)
	{
		marble.gsf.chatting.protocol.signin_req req = new marble.gsf.chatting.protocol.signin_req();
		req.user_id		= userId;
		req.user_token	= userToken;
		req.game_code	= gameCode;
		req.api_key		= apiKey;
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Server error code 0 marks success; only then does IsConnected turn true, which starts the
	/// ping timer and tells the UI it has reconnected.
	/// </summary>
	public void OnSignIn(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.signin_res res = new marble.gsf.chatting.protocol.signin_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			IsConnected = false;
		}
		else
		{
			IsConnected = true;
			ChattingUI.Instance.IsReConnected = true;
		}
	}
	
	/// <summary>
	/// channelNo should already include the language offset, as stored by ChannelNumber.
	/// </summary>
	public bool ChannelChattingJoin(int channelNo)
	{
		marble.gsf.chatting.protocol.channel_chatting_room_join_req req = new marble.gsf.chatting.protocol.channel_chatting_room_join_req();
		req.channel_no	= channelNo;
		

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// On failure it assigns 0 through the ChannelNumber setter, which adds the language offset:
	/// "ko" stores 0 and "en" stores 100.
	/// </summary>
	public void OnChannelChattingJoin(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.channel_chatting_room_join_res res = new marble.gsf.chatting.protocol.channel_chatting_room_join_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			ChannelNumber = 0;
			IsChannelChatConnected = false;
		}
		else
		{
			// The format string comes from the message table and is filled with the displayed
			// number, for example 5 rather than 105.
			string message = String.Format(Table<InGameMessageTable,GameMessage>.GetProperty("CHAT_CONNECT_CHANNEL").text, ShowChannelNumber);
			
			handlingChatMsgWindow(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.AREA)+ message);
			IsChannelChatConnected = true;
			ChattingUI.Instance.IsUpdateUI = true;
		}
	}
	
	/// <summary>
	/// Returns false without sending until a channel join has succeeded.
	/// </summary>
	public bool ChannelChattingChat(string message)
	{
		// 연결안되어 있으면 보내지 않는다.
		if( IsChannelChatConnected == false)
			return false;
		
		marble.gsf.chatting.protocol.channel_chatting_room_chatting_req req = new marble.gsf.chatting.protocol.channel_chatting_room_chatting_req();

		// The UTF-8 round trip replaces any unpaired surrogate with the replacement character, so
		// the payload holds well-formed text.
		byte[] binMessage = System.Text.Encoding.UTF8.GetBytes(message);

		req.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		req.chatting_msg.payload = System.Text.Encoding.UTF8.GetString(binMessage);
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Deserializes the chat acknowledgement and ignores it; delivered lines come back through
	/// OnChannelChattingChatNtf.
	/// </summary>
	public void OnChannelChattingChat(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.channel_chatting_room_chatting_res res = new marble.gsf.chatting.protocol.channel_chatting_room_chatting_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Each incoming channel line is shown with the AREA room name placed before it.
	/// </summary>
	public void OnChannelChattingChatNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.channel_chatting_room_chatting_ntf ntf = new marble.gsf.chatting.protocol.channel_chatting_room_chatting_ntf();

		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		handlingChatMsgWindow(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.AREA)+ ntf.chatting_msg.payload);
	}
	
	public bool ChannelChattingLeave()
	{
		marble.gsf.chatting.protocol.channel_chatting_room_leave_req req = new marble.gsf.chatting.protocol.channel_chatting_room_leave_req();
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Only a successful leave clears the channel flag; a failed leave keeps sends enabled.
	/// </summary>
	public void OnChannelChattingLeave(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.channel_chatting_room_leave_res res = new marble.gsf.chatting.protocol.channel_chatting_room_leave_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value == 0)
		{
			IsChannelChatConnected = false;			
			ChattingUI.Instance.IsReConnected = true;
		}
	}
		
	/// <summary>
	/// The guild name is sent as the guild id field.
	/// </summary>
	public bool GuildChattingJoin(string guildName)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_join_req req = new marble.gsf.chatting.protocol.guild_chatting_room_join_req();
		req.guild_id	= guildName;
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// On success it also announces the player to the guild: "CHAT_GUILD_CHATTING_JOINED" is placed
	/// before m_MyName, so UpdateNickName must have set the name first.
	/// </summary>
	public void OnGuildChattingJoin(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_join_res res = new marble.gsf.chatting.protocol.guild_chatting_room_join_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		res.guild_chatting_room_info = new marble.gsf.chatting.protocol.guild_chatting_room_info();
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			IsGuildChatConnected = false;
		}
		else
		{
			IsGuildChatConnected = true;
			ChattingUI.Instance.IsUpdateUI = true;
			string message = m_MyName.Insert(0,"CHAT_GUILD_CHATTING_JOINED");
			// Sent after the flag is set to true, because GuildChattingChat drops messages while
			// the flag is false.
			GuildChattingChat(message);
		}
	}
	
	public void OnGuildChattingJoinNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_join_ntf ntf = new marble.gsf.chatting.protocol.guild_chatting_room_join_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Requires both a guild (GuildUID not 0) and a joined guild room; otherwise it returns false
	/// and nothing is sent.
	/// </summary>
	public bool GuildChattingChat(string message)
	{
		if (cPacketManager.Instance.GetUserInfoResult().UserInfoGuild.GuildUID == 0 || IsGuildChatConnected == false)
			return false;
		
		marble.gsf.chatting.protocol.guild_chatting_room_chatting_req req = new marble.gsf.chatting.protocol.guild_chatting_room_chatting_req();

		req.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		req.chatting_msg.payload = message;

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnGuildChattingChat(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_chatting_res res = new marble.gsf.chatting.protocol.guild_chatting_room_chatting_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnGuildChattingChatNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_chatting_ntf ntf = new marble.gsf.chatting.protocol.guild_chatting_room_chatting_ntf();

		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		handlingChatMsgWindow(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.GUILD) + ntf.chatting_msg.payload);
	}
	
	/// <summary>
	/// The departure line is sent before the leave request, while the guild flag is still true;
	/// after OnGuildChattingLeave clears it, the line would be dropped.
	/// </summary>
	public bool GuildChattingLeave()
	{
		// Same pattern as the join notice: the "CHAT_GUILD_CHATTING_LEAVE" key followed by the
		// player's name.
		string message = m_MyName.Insert(0,"CHAT_GUILD_CHATTING_LEAVE");
		GuildChattingChat(message);
		
		marble.gsf.chatting.protocol.guild_chatting_room_leave_req req = new marble.gsf.chatting.protocol.guild_chatting_room_leave_req();

		// The return value reflects only the leave request; the result of the departure chat is
		// discarded.
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// A successful leave clears the guild flag and asks the UI to refresh; a failure leaves both
	/// unchanged.
	/// </summary>
	public void OnGuildChattingLeave(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_leave_res res = new marble.gsf.chatting.protocol.guild_chatting_room_leave_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());	
		
		if (res.error_code.value == 0)
		{
			ChattingUI.Instance.IsUpdateUI = true;
			IsGuildChatConnected = false;
		}
	}
	
	public void OnGuildChattingLeaveNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.guild_chatting_room_leave_ntf ntf = new marble.gsf.chatting.protocol.guild_chatting_room_leave_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}

	/// <summary>
	/// The zone name is sent as given; the reply sets IsZoneChatConnected in OnZoneChattingJoin.
	/// </summary>
	public bool ZoneChattingJoin(string zoneName)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_join_req req = new marble.gsf.chatting.protocol.zone_chatting_room_join_req();
		req.zone_name	= zoneName;

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Unlike the channel and guild joins, a zone join raises no UI refresh flag and posts no
	/// message.
	/// </summary>
	public void OnZoneChattingJoin(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_join_res res = new marble.gsf.chatting.protocol.zone_chatting_room_join_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		res.zone_chatting_room_info = new marble.gsf.chatting.protocol.zone_chatting_room_info();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			IsZoneChatConnected = false;
		}
		else
		{
			IsZoneChatConnected = true;
		}
	}
	
	public void OnZoneChattingJoinNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_join_ntf ntf = new marble.gsf.chatting.protocol.zone_chatting_room_join_ntf();
		ntf.zone_chatting_room_info = new marble.gsf.chatting.protocol.zone_chatting_room_info();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Returns false without sending until a zone join has succeeded.
	/// </summary>
	public bool ZoneChattingChat(string message)
	{
		// 연결안되어 있으면 보내지 않는다.
		if( IsZoneChatConnected == false)
			return false;
			
		marble.gsf.chatting.protocol.zone_chatting_room_chatting_req req = new marble.gsf.chatting.protocol.zone_chatting_room_chatting_req();

		req.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		req.chatting_msg.payload = message;

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnZoneChattingChat(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_chatting_res res = new marble.gsf.chatting.protocol.zone_chatting_room_chatting_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Incoming zone lines are shown with the GLOBAL room name placed before them.
	/// </summary>
	public void OnZoneChattingChatNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_chatting_ntf ntf = new marble.gsf.chatting.protocol.zone_chatting_room_chatting_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());

		handlingChatMsgWindow(ChattingUI.Instance.GetRoomName(ChattingUI.eChatRoom.GLOBAL) + ntf.chatting_msg.payload);
	}
	
	public bool ZoneChattingLeave()
	{
		marble.gsf.chatting.protocol.zone_chatting_room_leave_req req = new marble.gsf.chatting.protocol.zone_chatting_room_leave_req();

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Only a successful leave clears the zone flag.
	/// </summary>
	public void OnZoneChattingLeave(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_leave_res res = new marble.gsf.chatting.protocol.zone_chatting_room_leave_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value == 0)
		{
			IsZoneChatConnected = false;
		}
	}
	
	public void OnZoneChattingLeaveNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.zone_chatting_room_leave_ntf ntf = new marble.gsf.chatting.protocol.zone_chatting_room_leave_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// The notice payload arrives as Base64 text, is decoded to a string, and is shown only if its
	/// language matches the device country.
	/// </summary>
	public void OnNotificationNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.notification_ntf ntf = new marble.gsf.chatting.protocol.notification_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());

		handlingNoticeChatMsgWindow(ntf.chatting_msg.lang,Base64Decoding(ntf.chatting_msg.payload));
	}
	
	/// <summary>
	/// Decodes Base64 into bytes, then into text with the given encoding, or UTF-8 when none is
	/// passed. Invalid Base64 makes Convert.FromBase64String throw FormatException, which escapes
	/// to the caller.
	/// </summary>
	public static string Base64Decoding(string DecodingText, System.Text.Encoding oEncoding = null)
	{
		if (oEncoding == null) oEncoding = System.Text.Encoding.UTF8;
		
		byte[] arrBytes = System.Convert.FromBase64String(DecodingText);
		DecodingText = oEncoding.GetString(arrBytes);
		
		return DecodingText;
	}
	

	/// <summary>
	/// Unlike the room sends, there is no connection-flag check here; the result is whatever
	/// SendMessage returns.
	/// </summary>
	public bool Whisper(string message, string toUserId)
	{
		marble.gsf.chatting.protocol.whisper_req req = new marble.gsf.chatting.protocol.whisper_req();
		req.target_user_id = toUserId;
		req.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		req.chatting_msg.payload = message;
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	/// <summary>
	/// Reports the whisper result to the chat window as text, showing the numeric error code on
	/// failure.
	/// </summary>
	public void OnWhisper(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.whisper_res res = new marble.gsf.chatting.protocol.whisper_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			handlingChatMsgWindow("OnWhisper Failed, errorCode: " + res.error_code.value);
		}
		else
		{
			handlingChatMsgWindow("OnWhisper Success");
		}
	}
	
	/// <summary>
	/// Shows an incoming whisper with the sender id and the message text.
	/// </summary>
	public void OnWhisperNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.whisper_ntf ntf = new marble.gsf.chatting.protocol.whisper_ntf();
		ntf.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		handlingChatMsgWindow("OnWhisperNtf, fromUser: " + ntf.from_user_id +", chatMsg: " + ntf.chatting_msg.payload);
	}
	
	/// <summary>
	/// Invites a user to a multi-user room with an attached message; OnMultiChattingInvite reports
	/// the outcome.
	/// </summary>
	public bool MultiChattingInvite(string toUserId, string inviteMessage)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_invite_req req = new marble.gsf.chatting.protocol.multi_chatting_room_invite_req();
		req.target_user_id	= toUserId;
		req.msg				= inviteMessage;
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnMultiChattingInvite(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_invite_res res = new marble.gsf.chatting.protocol.multi_chatting_room_invite_res();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			handlingChatMsgWindow("OnMultiChattingInvite Failed, errorCode: " + res.error_code.value);
		}
		else
		{
			handlingChatMsgWindow("OnMultiChattingInvite Success");
		}
	}
	
	/// <summary>
	/// Keeps the invited room name so that a later MultiChattingAccept can name the room.
	/// </summary>
	public void OnMultiChattingInviteNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_invite_ntf ntf = new marble.gsf.chatting.protocol.multi_chatting_room_invite_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		invitedRoomName_ = ntf.room_name;
		handlingChatMsgWindow("OnMultiChattingInviteNtf, fromUser: " + ntf.from_user_id 
		                  +", roomName: " + ntf.room_name 
		                  +", msg: " + ntf.msg);
	}
	
	/// <summary>
	/// acceptOption carries the accept or decline choice along with a message for the inviter.
	/// </summary>
	public bool MultiChattingAccept(string roomName, bool acceptOption, string acceptMessage)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_accept_req req = new marble.gsf.chatting.protocol.multi_chatting_room_accept_req();
		req.room_name		= roomName;
		req.accept_option	= acceptOption;
		req.msg				= acceptMessage;
		
		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnMultiChattingAccept(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_accept_res res = new marble.gsf.chatting.protocol.multi_chatting_room_accept_res();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			handlingChatMsgWindow("OnMultiChattingAccept Failed, errorCode: " + res.error_code.value);
		}
		else
		{
			handlingChatMsgWindow("OnMultiChattingAccept Success");
		}
	}
	
	public void OnMultiChattingAcceptNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_accept_ntf ntf = new marble.gsf.chatting.protocol.multi_chatting_room_accept_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		handlingChatMsgWindow("OnMultiChattingAcceptNtf, fromUser: " + ntf.from_user_id
		                  +", acceptOpt: " + ntf.accept_option
		                  +", msg: " + ntf.msg);
	}
		
	/// <summary>
	/// Sends to the current multi-user room without any connection-flag check.
	/// </summary>
	public bool MultiChattingChat(string message)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_chatting_req req = new marble.gsf.chatting.protocol.multi_chatting_room_chatting_req();

		req.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		req.chatting_msg.payload = message;

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnMultiChattingChat(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_chatting_res res = new marble.gsf.chatting.protocol.multi_chatting_room_chatting_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			handlingChatMsgWindow("OnMultiChattingChat Failed, errorCode: " + res.error_code.value);
		}
		else
		{
			handlingChatMsgWindow("OnMultiChattingChat Success");
		}
	}
	
	public void OnMultiChattingChatNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_chatting_ntf ntf = new marble.gsf.chatting.protocol.multi_chatting_room_chatting_ntf();
		ntf.chatting_msg = new marble.gsf.chatting.protocol.chatting_message();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		handlingChatMsgWindow("OnMultiChattingChatNtf, fromUser: " + ntf.from_user_id +", chatMsg: " + ntf.chatting_msg.payload);
	}
	
	/// <summary>
	/// Leaves the current multi-user room; the reply is reported as text by OnMultiChattingLeave.
	/// </summary>
	public bool MultiChattingLeave()
	{
		marble.gsf.chatting.protocol.multi_chatting_room_leave_req req = new marble.gsf.chatting.protocol.multi_chatting_room_leave_req();

		return chatting_.SendMessage(
			(int)req.msgid,
			0,
			ref req,
			new ChattingProtocol_Unity_Serializer());
	}
	
	public void OnMultiChattingLeave(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_leave_res res = new marble.gsf.chatting.protocol.multi_chatting_room_leave_res();
		res.error_code = new marble.gsf.chatting.protocol.error_code();	
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref res, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		if (res.error_code.value != 0)
		{
			handlingChatMsgWindow("OnMultiChattingLeave Failed, errorCode: " + res.error_code.value);
		}
		else
		{
			handlingChatMsgWindow("OnMultiChattingLeave Success");
		}
	}
	
	/// <summary>
	/// Shows who left, together with the room-expired option taken from the notification.
	/// </summary>
	public void OnMultiChattingLeaveNtf(GSFMessage gsfMessage, GSFErrorCode gsfErrorCode)
	{
		marble.gsf.chatting.protocol.multi_chatting_room_leave_ntf ntf = new marble.gsf.chatting.protocol.multi_chatting_room_leave_ntf();
		
		ChattingClient_Unity.Client.Deserialize_Proto(ref ntf, gsfMessage.payload, new ChattingProtocol_Unity_Serializer());
		
		handlingChatMsgWindow("OnMultiChattingLeaveNtf, fromUser: " + ntf.from_user_id + ", roomExpiredOpt: " + ntf.room_expired_option);
	}
}
