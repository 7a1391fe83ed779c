/*
 * Game state for the guild member screen. It names the UI prefab, creates a GuildMemberSequence on
 * Enter and rebuilds the current tab on DataReset. On Exit it removes the UI and copies the latest
 * member join time and the notice and member update times into GuildManager.
 */
using UnityEngine;
using System.Linq;

public class GuildMemberState : GameState
{
	public enum TABTYPE
	{
		MYGUILD,
		GUILDMEMBER,
	}

	void Awake()
	{
		Statetype = StateType.Game_GuildMemberState;
		UIPrefabsName = "GameSquence/Guild_Member";
	}
	
	override public void Enter()
	{
		SetUIPrefabs<GuildMemberSequence>();
		AddWindowFocus();
	}

	public override void DataReset()
	{
		GuildMemberSequence seq = MySequence as GuildMemberSequence;
		// Rebuilds whichever tab is open instead of going back to the info tab.
		seq.InitTab(seq.CurrentTab);
	}
	
	override public void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();

        var packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		// Max throws on an empty list, so NewTime is set only when there is at least one member.
		if(packet.GuildMemberList.Count > 0)
			SingletonMonoBehaviour<GuildManager>.Instance.NewTime = packet.GuildMemberList.Max(rx => rx.JoinTime);

        var notifynewpacket = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetNotifyNewResult) as PKT_GetNotifyNewResult;
        SingletonMonoBehaviour<GuildManager>.Instance.NoticeUpdateTime = notifynewpacket.GuildNoticeUpdateTime;
        SingletonMonoBehaviour<GuildManager>.Instance.MemberUpdateTime = notifynewpacket.GuildMemberUpdateTime;
	}

}
