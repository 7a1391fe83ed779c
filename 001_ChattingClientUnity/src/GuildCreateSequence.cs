/*
 * Runs the guild creation screen. On activation it fills the name and introduction fields from the
 * saved GuildCreateState, shows the chosen mark and shows the creation price from GuildTable.
 * Pressing create checks the money, rejects an empty name, runs the chat filter and asks for
 * confirmation before sending the request through cLinkManager. Going to mark selection first
 * saves the typed text in the state so Initialize can restore it on return, while the chosen mark
 * index is kept in GuildManager. The server reply is handled in OnCreateGuildResult.
 */
using UnityEngine;

public class GuildCreateSequence : GameSeqence
{
	public UILabel m_GuildCreate;
	public UILabel m_GuildPrice;
	public Transform m_PriceParent;
	/// <summary>
	/// Creation cost, read from GuildTable in Initialize. It is used for the money check, both
	/// price labels and the confirmation text.
	/// </summary>
	private int m_NeedPrice;
	
	public UISprite m_GuildMark;
	public UIInput m_LabelGuildName;
	public UIInput m_LabelIntroduction;

	private GuildCreateState m_State;

	void Awake()
	{
		if(cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_CreateGuildResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_CreateGuild, (uint)ePacketID.PKT_CreateGuildResult);
		}
	}
	
	void OnActivateWindow()
	{
		Initialize();
	}
	
	void Initialize()
	{
		m_State = MyGameState as GuildCreateState;
		m_NeedPrice = NonePropertyTable<GuildTable>.Instacne.CreateGuild_Price;

		// Restores the text saved by OnBtnGuildMarkSelect, so returning from mark selection keeps
		// what the player typed.
		m_LabelGuildName.value = m_State.m_GuildName;
		m_LabelIntroduction.value = m_State.m_GuildIntroduction;

		// A mark index of 0 means no mark has been picked yet, so the mark sprite is hidden.
		if(SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex != 0)
		{
			GuildMarkProperty propertyMark = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex);
			
			m_GuildMark.spriteName = propertyMark.IconName;
			m_GuildMark.gameObject.SetActive(true);
		}
		else
		{
			m_GuildMark.gameObject.SetActive(false);
		}

		m_GuildCreate.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_CREATE_UI_NEEDPRICE").text, m_NeedPrice);
		m_GuildPrice.text = string.Format("{0}", m_NeedPrice);
		
		// Lays out the price children again in a centered row with 10 units of spacing, after the
		// price text has changed.
		GameUtil.UIReposition(m_PriceParent, GameUtil.UISortType.ROWCENTER, new Vector3(10f, 0f, 0f), true);
	}

	void OnBtnGuildCreate()
	{
		if (!GameUtil.CheckGameMomney(0, m_NeedPrice))
		{
			return;
		}

		if (string.IsNullOrEmpty(m_LabelGuildName.value))
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_NOT_GUILDNAME").text);
			return;
		}

		// Only a lowercase copy goes through the filter. The confirmation text and the request use
		// the name with the casing the player typed.
		string GuildName = m_LabelGuildName.value.ToLower();
		if (ChatFilterTable.CheckFilter(ref GuildName))
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_FILTER_ERROR").text);
			return;
		}

		// The request is sent only if the player confirms, because SendGuildCreate is the OK
		// callback.
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_CREATE_UI_MODAL_CREATE").text, m_LabelGuildName.value, m_NeedPrice), SendGuildCreate);
	}

	void SendGuildCreate()
	{
		cLinkManager.Instance.TryGuildCreate(m_LabelGuildName.value, SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex, m_LabelIntroduction.value);
	}
	
	void OnBtnBack()
	{		
		IngamePlay.Instance.GameReturnBack();
	}

	void OnBtnGuildMarkSelect()
	{
		//식간입력 값 스테이트에 세팅
		m_State.m_GuildName = m_LabelGuildName.value;
		m_State.m_GuildIntroduction = m_LabelIntroduction.value;

		IngamePlay.Instance.GotoGuildMarkSelect();
	}

	void OnCreateGuildResult()
	{		
		var result = cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_CreateGuildResult)) as PKT_CreateGuildResult;

        // Any code other than OK and the daily rejoin limit shows the generic result message.
        if (result.ResultCode != (int)cPacket.CoreResultCode.OK
            && result.ResultCode != (int)PKT_CreateGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
		}
        if (result.ResultCode == (int)PKT_CreateGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            // The rejoin limit message also shows the remaining wait, formatted from
            // RejoinLeftSec.
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, GameUtil.GetTimeStr(result.RejoinLeftSec)));
            return;
        }

        // On success the message includes the guild name, and OK moves on through
        // GuildManager.GotoGuild.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(PacketResultMessageTable.Msg(result), m_LabelGuildName.value), SingletonMonoBehaviour<GuildManager>.Instance.GotoGuild);
		
	}

}
