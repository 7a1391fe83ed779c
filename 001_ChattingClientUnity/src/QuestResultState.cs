/*
 * Two game states in the quest result flow. The intrusion-kill state opens its result prefab as a
 * popup and halts fighting. The result UI state loads the reward sequence, hides the top info
 * panel while it is active and shows it again on Exit. PreAction advances the sequence's queued
 * steps one per call. The back button either closes a running result animation or returns to the
 * in-game state.
 */
using UnityEngine;

//침입몹 처치 완료
public class QuestResultIntrusionKillState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_QuestResultIntrusionKillState;
		UIPrefabsName = "GameSquence/IntrudeResultUI";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<QuestResultIntrusionKillSequence>();
	
		WorldManager.Instance.StopFight = true;
		
		ChangeWindowFocus();
	}
	
	public void showwindow()
	{
		
	}
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();

		RemoveUIPrefabs();
	}
}

//보상 출력
public class QuestResultUIState : GameState
{
	/// <summary>
	/// Assigned in Enter. PreAction and ActionBackButton dereference it, so both depend on Enter
	/// having run first.
	/// </summary>
	private QuestResultUISequence m_Sequence;

	/// <summary>
	/// The sequence queues its presentation steps only while this is false, then sets it true.
	/// Later activations therefore refresh the panels without queuing the steps again.
	/// </summary>
	private bool m_IsAnimation = false;

	public bool IsAnimation
	{
		get
		{
			return m_IsAnimation;
		}
		set
		{
			m_IsAnimation = value;
		}
	}
	
	private void Awake()
	{
		Statetype = StateType.Game_QuestResultUIState;
		UIPrefabsName = "GameSquence/QuestResultUI";
	}

	public override void DataReset()
	{
		base.DataReset();

		TopinfoPanel.Instance.gameObject.SetActive(false);
	}
	
	public override void Enter()
	{
		// The main camera is turned off only when a home object exists.
		if(InGameState.HomeObject != null)
		{
			MainBackground.Instance.MainCameraEnable(false);
		}

		m_Sequence = SetUIPrefabs<QuestResultUISequence>();
		
		TopinfoPanel.Instance.gameObject.SetActive(false);
		
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;
		
		WorldManager.Instance.StopFight = true;

		AddWindowFocus();
	}

	//스킬 연출후에 다음 step 진행
	public override void PreAction()
	{
		// Runs the next callback in the sequence's step queue. The order of those steps is set in
		// QuestResultUISequence.Initialize.
		m_Sequence.NextStep();

		RepeatQuestManager.Instance.InitParty();
	}


	public override void Exit()
	{
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;

		WindowManager.Instance.FallBack();
		
		RemoveUIPrefabs();

		TopinfoPanel.Instance.gameObject.SetActive(true);

	}
	//리트라이 버튼
	public void GoToParty()
	{
		// Forwards to the sequence's OnBtnRetry. DontRequireReceiver avoids an error if nothing
		// handles the message.
		MySequence.SendMessage("OnBtnRetry",SendMessageOptions.DontRequireReceiver);
		
	}

	//퀘스트 결과 에니메이션이 끄는중에는 백버튼 실행안한다.
	public override void ActionBackButton ()
	{
		// With no result animation, or an inactive one, the back button leaves to the in-game
		// state. Otherwise it only closes the animation.
		if(m_Sequence.ResultAnimation == null || m_Sequence.ResultAnimation.gameObject.activeInHierarchy == false)
		{
			IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
		}
		else
		{
			//QuestResultAnimation 애니매이션이 끝날때까지
			m_Sequence.ResultAnimation.OnBtnClose();
		}
	}
}
