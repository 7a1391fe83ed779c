/*
 * Popup fight screen for plunder or ranking seizer battles, with a back button that can be
 * blocked.
 */
using UnityEngine;


public class SeizerFightState : GameState
{
	public enum SeizerType
	{
		Plunder,
		Ranking
	}

	public SeizerType SeizerRankType { get; set; }

	private void Awake()
	{
		Statetype = StateType.Game_SeizerFightState;
		UIPrefabsName = "GameSquence/SEIGER_Fight";
		PopupWindow = true;
		TransParentBack = false;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerFightSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}

	public override void ActionBackButton()
	{
		// The back button only works when the plunder search packet holds a revenge user id; with
		// 0 the press is ignored.
		PKT_FindPlunderSeizer plunderSeizer = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizer>((uint)ePacketID.PKT_FindPlunderSeizer);
		if (plunderSeizer.RevengeUserUid != 0L)
		{
			base.ActionBackButton();
		}
	}
}
