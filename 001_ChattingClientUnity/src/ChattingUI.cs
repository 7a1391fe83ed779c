using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The chat window: collects what ChatClient receives, shows it, rejoins the rooms after a
/// (re)connect and posts "player got ..." lines to the global room.
/// </summary>
public class ChattingUI : MonoBehaviour
{
	public enum eChatRoom
	{
		GLOBAL,
		GUILD,
		AREA,
	}

	public enum eTakeItem
	{
		RUNE,
		PET,
		EVOLUTION,
	}

	const int MAX_LINES = 50;

	public static ChattingUI Instance { get; private set; }

	public GameObject _chattingWindowUI;
	public UILabel m_ChatLabel;

	// Filled by ChatClient, emptied here each frame.
	public List<string> recvChat = new List<string>();
	public List<string> recvNoticeChat = new List<string>();

	public string deviceContry;
	public bool IsReConnected { get; set; }
	public bool IsUpdateUI { get; set; }

	List<string> m_lines = new List<string>();

	// Each line starts with its room's name, which ChatClient uses to route what is sent.
	static readonly string[] ROOM_NAMES = { "[Global] ", "[Guild] ", "[Area] " };

	void Awake()
	{
		if (Instance == null)
			Instance = this;
		deviceContry = PlatformHelper.GetDeviceCountry();
	}

	// The window comes after the game login (which names the player): it signs in to the chat server,
	// and the sign-in answer (IsReConnected) has Update join the rooms.
	void Start()
	{
		if (!ChatClient.Instance.IsConnected)
			ChatClient.Instance.SignIn();
	}

	void OnDestroy()
	{
		if (Instance == this)
			Instance = null;
	}

	public string GetRoomName(eChatRoom room)
	{
		return ROOM_NAMES[(int)room];
	}

	public bool IsView()
	{
		return _chattingWindowUI != null && _chattingWindowUI.activeSelf;
	}

	public void ToggleChattingWIndow()
	{
		if (_chattingWindowUI == null)
			return;
		_chattingWindowUI.SetActive(!_chattingWindowUI.activeSelf);
		IsUpdateUI = true;
	}

	public void SendTakeItem(int itemIndex, eTakeItem kind)
	{
		ItemProperty item = Table<ItemTable, ItemProperty>.GetProperty(itemIndex);
		if (item != null)
			SendTake(item.Name, kind);
	}

	public void SendTakePet(int petIndex, eTakeItem kind)
	{
		CharacterProperty pet = Table<CharacterTable, CharacterProperty>.GetProperty(petIndex);
		if (pet != null)
			SendTake(pet.Name, kind);
	}

	void SendTake(string name, eTakeItem kind)
	{
		if (ChatClient.Instance == null || !ChatClient.Instance.IsConnected)
			return;
		string text = string.Format("{0} : {1} ({2})", ChatClient.Instance.MyName, name, kind);
		ChatClient.Instance.SendChattingChat(GetRoomName(eChatRoom.GLOBAL) + text);
	}

	void Update()
	{
		if (IsReConnected && ChatClient.Instance != null && ChatClient.Instance.IsConnected)
		{
			IsReConnected = false;
			Rejoin();
		}

		if (recvNoticeChat.Count > 0 && NoticeChatUI.Instance != null)
		{
			NoticeChatUI.Instance.ChatContainer.AddRange(recvNoticeChat);
			NoticeChatUI.Instance.SetVisibleChatUI();
			recvNoticeChat.Clear();
		}

		if (recvChat.Count > 0)
		{
			m_lines.AddRange(recvChat);
			recvChat.Clear();
			if (m_lines.Count > MAX_LINES)
				m_lines.RemoveRange(0, m_lines.Count - MAX_LINES);
			IsUpdateUI = true;
		}

		if (IsUpdateUI)
		{
			IsUpdateUI = false;
			if (m_ChatLabel != null)
				m_ChatLabel.text = string.Join("\n", m_lines.ToArray());
		}
	}

	// The rooms not joined yet: the channel, the zone and, for a guild member, the guild.
	void Rejoin()
	{
		ChatClient chat = ChatClient.Instance;
		if (!chat.IsChannelChatConnected)
			chat.ChannelChattingJoin(chat.ChannelNumber);
		if (!chat.IsZoneChatConnected)
			chat.ZoneChattingJoin(chat.ZoneName);
		if (!chat.IsGuildChatConnected && cPacketManager.Instance != null)
		{
			long guild = cPacketManager.Instance.GetUserInfoResult().UserInfoGuild.GuildUID;
			if (guild != 0)
				chat.GuildChattingJoin(guild.ToString());
		}
	}
}
