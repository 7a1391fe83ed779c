/*
 * Runs the in-game high menu, a settings and exit popup. The menu holds sound and music toggles
 * backed by PlayerPrefs, and buttons to go back, exit or retry. Exit and retry both go through
 * SetDoModal. SetDoModal stores the retry flag, picks a confirm message for the current battle
 * mode and registers a mode-specific exit callback. Once confirmed, that callback sends the mode's
 * finish request and calls GotoState. GotoState clears the battle mode, closes the menu and
 * returns to the in-game state, or to the mode's own state on retry.
 */
using System;
using UnityEngine;

public class HighMenuUISequence : GameSeqence
{
	/// <summary>
	/// Only the first instance to wake is kept; later instances leave this reference unchanged.
	/// </summary>
	public static HighMenuUISequence Instance = null;

	private int m_nState = 0;

	public UIToggle m_BGMToggle;
	public UIToggle m_SoundToggle;

	private bool m_IsRetry;

	void Awake()
	{
		if (Instance != null)
			return;

		Instance = this;
	}

	void OnActivateWindow()
	{
		Initialize();
	}

	void Initialize()
	{
		int sound = PlayerPrefs.GetInt("Sound");
		int bgm = PlayerPrefs.GetInt("BGM");

		// A stored value of 1 means muted, so the toggle shows on for any other value, including 0
		// when the key was never saved.
		m_BGMToggle.value = (bgm == 1) ? false : true;
		m_SoundToggle.value = (sound == 1) ? false : true;
	}

	void OnBtnBGM()
	{
		int bgm = PlayerPrefs.GetInt("BGM");
		// Only 1 flips to 0; any other value, such as a missing key read as 0, becomes 1 (muted).
		if (bgm == 1)
		{
			PlayerPrefs.SetInt("BGM", 0);
		}
		else
		{
			PlayerPrefs.SetInt("BGM", 1);
		}
		// Saved right away so the choice survives a restart, then the sound manager re-reads the
		// setting.
		PlayerPrefs.Save();

		SoundManager.Instance.UpdateMusicOnOff();
	}

	void OnBtnSound()
	{
		int sound = PlayerPrefs.GetInt("Sound");
		if (sound == 1)
		{
			PlayerPrefs.SetInt("Sound", 0);
		}
		else
		{
			PlayerPrefs.SetInt("Sound", 1);
		}
		PlayerPrefs.Save();

		SoundManager.Instance.UpdateSoundOnOff();
	}

	void OnBtnGotoMain()
	{
		SetDoModal(false);
	}

	void OnBtnGotoRetry()
	{
		SetDoModal(true);
	}

	void OnBtnBack()
	{
		// 하이메뉴를 Close하는거랑 동일한 효과
		IngamePlay.Instance.GameReturnBack();
	}

	private void OnDeactivateWindow()
	{
	}

	private void SetDoModal(bool IsRetry)
	{
		var highstate = MyGameState as HighMenuUIState;
		// The flag goes both to the popup state and to this field, because GotoState reads
		// m_IsRetry later, after the confirm callback fires.
		highstate.IsRetry = m_IsRetry = IsRetry;

		// Modes are checked in this order and only the first match acts; if none match, no dialog
		// is shown and nothing happens.
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
		{
			ApplicationQuit();
		}
		else
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
		{
			string Message = m_IsRetry ? Table<InGameMessageTable, GameMessage>.GetProperty("RETRY_SEIZER").text : Table<InGameMessageTable, GameMessage>.GetProperty("EXIT_SEIZER").text;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Message, new Callback(ExitSeizer));
		}
		else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
		{
			string Message = m_IsRetry ? Table<InGameMessageTable, GameMessage>.GetProperty("RETRY_UNLIMITED").text : Table<InGameMessageTable, GameMessage>.GetProperty("EXIT_UNLIMITED").text;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Message, new Callback(ExitUnlimited));
		}
		else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
		{
			string Message = m_IsRetry ? Table<InGameMessageTable, GameMessage>.GetProperty("RETRY_QUEST").text : Table<InGameMessageTable, GameMessage>.GetProperty("EXIT_QUEST").text;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Message, new Callback(ExitQuest));
		}
		else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState))
		{
			string Message = m_IsRetry ? Table<InGameMessageTable, GameMessage>.GetProperty("RETRY_PVP").text : Table<InGameMessageTable, GameMessage>.GetProperty("EXIT_PVP").text;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Message, new Callback(ExitPvp));
		}
		else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle))
		{
			// The all-defeat score is filled into the message here, and ExitPetPvp sends the same
			// score negated.
			int score = (int)PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.PetBattle_AllDefeat_Score);
			string Message = m_IsRetry ? string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RETRY_PETBATTLE").text, score) : string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EXIT_PETBATTLE").text, score);
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Message, new Callback(ExitPetPvp));
		}		
	}

	void ApplicationQuit()
	{
		WindowManager.OpenExitView();		
	}

	void ExitSeizer()
	{
		// Sub-modes are checked before the general seizer mode; any other case falls back to the
		// rank battle finish request.
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack))
		{
			cLinkManager.Instance.FinishUnderAttackSeizer(false);
		}
		else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
		{
			cLinkManager.Instance.FinishPlunderSeizer(0, false);
		}
		else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
		{
			cLinkManager.Instance.FinishBattleSeizer(false, false);
		}
		else
		{
			cLinkManager.Instance.FinishRankBattleSeizer(0, false);
		}

		GotoState(StateType.Game_SeizerMainState);
	}

	void ExitQuest()
	{
		StateType state = StateType.Game_ingame;
		// In event mode nothing is reset and the target stays Game_ingame; otherwise the
		// accumulated rewards are zeroed, a non-clear quest result is sent and the target becomes
		// the party UI state.
		if (PartyManager.Instance.IsEventMode)
		{
			
		}
		else
		{
			QuestManager.Instance.AccumExp = 0f;
			QuestManager.Instance.AccumGold = 0;
			state = StateType.Game_partyui2state;
			cLinkManager.Instance.QuestClearReq(false);
		}

		// 강종시 알람은 제거		
		IngamePlay.Instance.AlramNpcList.RemoveAll(rx => (rx.Type == (int)AlramType.Intrusion));
		GotoState(state);
	}

	void ExitUnlimited()
	{
		cLinkManager.Instance.FinishUnlimited(0, 0);
		GotoState(StateType.Game_UnlimitedInfoState);
	}

	void ExitPvp()
	{
		// Unlike the other exit callbacks, this one does not call GotoState; the PvP state handles
		// the failure itself.
		PvpKillState pvpKillState = Main.Instance.Machine.GetState2<PvpKillState>(StateGroupType.Game, StateType.Game_PvpKillState);
		pvpKillState.SendPvpFail();
	}

	void ExitPetPvp()
	{
		int score = (int)PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.PetBattle_AllDefeat_Score);
		// Example: a score of 100 is sent as -100.
		cLinkManager.Instance.SendFinishPetPvp(false, -score);
		GotoState(StateType.Game_PetBattleModeState);
	}

	void GotoState(StateType type)
	{
		// 다음 스테이트로 넘어가기 전에 BattleField를 None으로 해야됨.
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;
		// 하이메뉴를 Close하는거랑 동일
		IngamePlay.Instance.GameReturnBack();
		// On exit the type argument is ignored and play returns to Game_ingame; only a retry
		// reopens the state passed in.
		if (m_IsRetry == false)
		{
			// 인게임으로 다시 돌아옴
			IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
		}
		else
		{
			// 해당 상태에서 다시 그림
			IngamePlay.Instance.OnReturnBack(type);
		}
	}
}
