/*
 * Lets the player pick a guild mark from a scroll view and stores the choice in
 * GuildManager.SelectGuildMarkIndex. If the previous state was the leader, joint leader or elder
 * state, leaving sends the mark to the server. On success it writes the mark into the cached guild
 * info. From any other previous state, such as guild creation, it just returns, and the index is
 * read there.
 */
using UnityEngine;

public class GuildMarkSelectSequence : GameSeqence {

	public GuildMarkScrollView m_GuildMarkScrollView;
	public GameObject	m_CheckPrefab;
	private UISprite	m_CheckMark;

	/// <summary>
	/// The check sprite is created on first use and then reused, so only one mark is shown as
	/// checked at a time.
	/// </summary>
	UISprite CheckMark
	{
		get
		{
			if(m_CheckMark == null)
			{
				m_CheckMark = NGUITools.AddChild(gameObject, m_CheckPrefab).GetComponent<UISprite>();
			}
			return m_CheckMark;
		}
	}

	void Awake()
	{
		// Points the scroll view's messages at this object.
		m_GuildMarkScrollView.m_MessageTargetObject = this.gameObject;
	}

	// Use this for initialization
	void Start ()
    {
		if (cPacketManager.Instance != null)
		{
            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildMarkResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_UpdateGuildMark, (uint)ePacketID.PKT_UpdateGuildMarkResult);
		}
	}

	void OnActivateWindow()
	{		
		Initialize();
	}

	void Initialize()
	{
		m_GuildMarkScrollView.Initialize();
	}
	
	void OnSelectMark(GuildMarkItem item)
	{
		item.Check(CheckMark);
		SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex = item.MarkProperty.ID;
	}
	
	void OnBtnBack()
	{	
		// Only these three previous states send the mark to the server; every other state returns
		// without a request.
		if(Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_GuildLeaderState
			|| Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_GuildJoIntLeaderState
			|| Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_GuildElderState)
		{
			cLinkManager.Instance.TryUpdateGuildMark(SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex);
		}
		else
		{
			OnReturnBack();
		}
	}

    void OnUpdateGuildMarkResult()
    {
        var result = cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_UpdateGuildMarkResult)) as PKT_UpdateGuildMarkResult;

        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }

        // Writes the new mark into the guild-info-for-member result that GuildMemberMainTab reads,
        // so the guild screen shows it without fetching again.
        var packetinfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        packetinfo.GuildInfo.GuildMark = result.GuildMark;

        // OK on the success message returns to the previous screen.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(PacketResultMessageTable.Msg(result)), OnReturnBack);

    }
}
