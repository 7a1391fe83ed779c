/*
 * Runs the PVP result screen. On activation it reads the finish result packet and shows either the
 * win panel, with the current and best winning streak, or the lose panel, with the streak. Buttons
 * return to the game or party screens, retry, or continue a winning run. Continuing sends a
 * start-info clear, and its handler asks whether to play again. Both that path and retry lead to a
 * confirm dialog that quotes the start energy for 1v1 or 3v3. Its OK checks and starts play; its
 * Cancel returns to the game screen.
 */
using System;
using System.Collections;
using UnityEngine;

public class PVPResultUISequence : GameSeqence
{
	public enum RESULT_TYPE
	{
		NONE,
		WIN1VS1,
		LOSE1VS1,
		RESULT3VS3
	}

	[Serializable]
	public class WINOBJECTINFO
	{
		public GameObject m_Object;

		public UILabel m_WinLabel;

		public UILabel m_RewardLabel;

		public UILabel m_RankLabel;

		public UILabel m_MaxWinLabel;

		public GameObject m_RecordObject;
	}

	[Serializable]
	public class LOSEOBJECTINFO
	{
		public GameObject m_Object;

		public UILabel m_WinLabel;

		public UILabel m_GemLabel;
	}

	public PVPResultUISequence.WINOBJECTINFO m_WinObjectInfo;

	public PVPResultUISequence.LOSEOBJECTINFO m_LoseObjectInfo;

	private void Awake()
	{
		// Without the packet manager, no packet events or handlers are registered.
		if (cPacketManager.Instance == null)
		{
			return;
		}
		// Routes the start result to this object and pairs each request packet id with its result
		// id through the base class.
		cPacket.AddEventPanel((uint)ePacketID.PKT_StartPvpExResult, base.gameObject);
		base.AddPacketAction((uint)ePacketID.PKT_StartPvpEx, (uint)ePacketID.PKT_StartPvpExResult);
		base.AddPacketAction((uint)ePacketID.PKT_GetPvpBattleList, (uint)ePacketID.PKT_GetPvpBattleListResult);
		// The clear result gets its own handler, PvpStartInfoClearResult, in addition to its
		// request pairing below.
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PvpStartInfoClearResult, new HTTPPacketExecute(this.PvpStartInfoClearResult));
		base.AddPacketAction((uint)ePacketID.PKT_PvpStartInfoClear, (uint)ePacketID.PKT_PvpStartInfoClearResult);
	}

	private IEnumerator OnActivateWindow()
	{
		this.FinishPvpResult();
		// Holds the activation for one second after the panels are filled.
		yield return new WaitForSeconds(1f);
		yield break;
	}

	private void InitWinObject()
	{
	}

	private void InitLoseObject()
	{
	}

	private void StartRanking()
	{
	}

	private void OnDeactivateWindow()
	{
	}

	private void OnOK()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
	}

	private void OnClickPvpParty()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_partyui2state);
	}

	private void OnContinueWin()
	{
		// Sends the clear with true; the answer arrives in PvpStartInfoClearResult.
		cLinkManager.Instance.SendPvpStartInfoClear(new object[]
		{
			true
		});
	}

	private void OnRetry()
	{
		this.OnGameStart();
	}

	private void OnGameStart()
	{
		ModalType modaltype = ModalType.ModalType_NewOKNO;

		UIModal modal = WindowManager.Instance.DoModal(modaltype);
		string text = null;
		// Pvp mode uses the 1v1 message and energy value; any other mode uses the 3v3 ones.
		if (PartyManager.Instance.IsPvpMode())
		{
			text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PVP_1v1_Start").text, GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_1vs1_START_ENERGY));
		}
		else
		{
			text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PVP_3v3_Start").text, GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_3vs3_START_ENERGY));
		}

		modal.SetModalText(modaltype, text, null, null, null);
		// OK tries to start play, and Cancel goes back to the in-game screen.
		modal.callbackOnOk = new Callback(this.StartPvpPlay);
		modal.callbackOnCancel = new Callback(this.OnOK);
	}

	private void StartPvpPlay()
	{
		IngamePlay.Instance.CanGoBackMenu = true;
		// CanGoBackMenu is set before the check, so it stays true even when the check fails and
		// play does not start.
		if (!PartyManager.Instance.CheckPvpPlay())
		{
			return;
        }
		PartyManager.Instance.StartPvpPlay();
    }

	protected override void ActionWaitPacket()
	{
		base.ActionWaitPacket();
	}

	private void FinishPvpResult()
	{
		// The answer to the finish decides which of the two results is shown.
		PKT_FinishPvpResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPvpResult) as PKT_FinishPvpResult;
		this.m_WinObjectInfo.m_Object.SetActive(result.IsWin);
		this.m_LoseObjectInfo.m_Object.SetActive(!result.IsWin);
		// The same streak text fills whichever panel is shown; only the win panel adds the best
		// streak.
		string streak = string.Format("{0}", result.WinningStreak);
		if (result.IsWin)
		{
			this.m_WinObjectInfo.m_WinLabel.text = streak;
			this.m_WinObjectInfo.m_MaxWinLabel.text = string.Format("{0}", result.MaxWinningStreak);
		}
		else
		{
			this.m_LoseObjectInfo.m_WinLabel.text = streak;
		}
	}

	private void NeedGemCount()
	{
		IngamePlay.Instance.PopupGemShop(null);
	}

	private void StartPvpExResult()
	{
		PKT_StartPvpExResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartPvpExResult) as PKT_StartPvpExResult;
		// Confirm errors and unknown failures show the message with a game restart on close. Other
		// failures only show the message, and success moves to the PVP battle info state.
		if (result.ResultCode != (int)PKT_StartPvpExResult.e_ResultCode.SUCCESS)
		{
			if (result.ResultCode == (int)PKT_StartPvpExResult.e_ResultCode.FAILURE_CONFIRM_ERROR || result.ResultCode == (int)PKT_StartPvpExResult.e_ResultCode.FAILURE_UNKNOWN)
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null), new Callback(PlatformHelper.Instance.RestartGame));
			}
			else
			{
				WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
			}
			return;
		}
		IngamePlay.Instance.OnReturnBack(StateType.Game_PvpBattleInfoState);
	}

	private int PvpStartInfoClearResult(cPacket packet, string jsonpacket)
	{
		PKT_PvpStartInfoClearResult result = (PKT_PvpStartInfoClearResult)packet;
		// A nonzero code shows the message and returns -1; success opens the continue dialog and
		// returns 0.
		if (result.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(ModalType.ModalType_OK, PacketResultMessageTable.Msg(result, null), null);
			return -1;
		}
		ModalType modaltype = ModalType.ModalType_NewOKNO;

		UIModal modal = WindowManager.Instance.DoModal(modaltype);
		modal.SetModalText(modaltype, Table<InGameMessageTable, GameMessage>.GetProperty("PVP_CONTINUE_SUCCESS_MESSAGE").text, null, Table<InGameMessageTable, GameMessage>.GetProperty("PVP_CONTINUE_SUCCESS_OK").text, Table<InGameMessageTable, GameMessage>.GetProperty("PVP_CONTINUE_SUCCESS_CANCEL").text);
		// OK loops back to the energy confirm of OnGameStart.
		modal.callbackOnOk = new Callback(this.OnGameStart);
		modal.callbackOnCancel = new Callback(this.OnOK);
		return 0;
	}
}
