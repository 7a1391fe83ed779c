/*
 * Manages the guild leader window. Enter builds the GuildLeaderSequence prefab and adds focus,
 * DataReset rebuilds the sequence's current tab, and Exit records in GuildManager what has been
 * seen.
 */
using UnityEngine;
using System.Linq;

public class GuildLeaderState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_GuildLeaderState;	
		UIPrefabsName = "GameSquence/Guild_Leader";
	}
	public enum TABTYPE
	{
		MYGUILD,
		GUILDMEMBER,
		FRIENDINVITE,
		GUILDREQUEST
	}
	public TABTYPE tabType;
	// 상태 진입시 처리 함수
	public override void Enter()
	{		
		GuildLeaderSequence sequence = SetUIPrefabs<GuildLeaderSequence>();
		AddWindowFocus();
	}
	public void showwindow()
	{
	}
	public override void DataReset()
	{
		GuildLeaderSequence sequence = (GuildLeaderSequence)MySequence;
		sequence.InitTab(sequence.CurrentTab);
	}
	// 상태 탈출시 처리 함수
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
		// The Count check is needed because Max throws on an empty list. NewTime becomes the
		// latest JoinTime, which MyGuildMemberItem compares against to decide the new-member
		// marker.
		PKT_GetGuildMemberListResult recv = (PKT_GetGuildMemberListResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult);
		if (recv.GuildMemberList.Count > 0)
		{
			SingletonMonoBehaviour<GuildManager>.Instance.NewTime = recv.GuildMemberList.Max(rx => rx.JoinTime);
		}
		// Also stores the notice and member update times from the cached notify result.
		PKT_GetNotifyNewResult result = (PKT_GetNotifyNewResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetNotifyNewResult);
		SingletonMonoBehaviour<GuildManager>.Instance.NoticeUpdateTime = result.GuildNoticeUpdateTime;
		SingletonMonoBehaviour<GuildManager>.Instance.MemberUpdateTime = result.GuildMemberUpdateTime;
	}
}
