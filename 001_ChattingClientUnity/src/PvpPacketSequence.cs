/*
 * Handles the server's finish results for pet PvP, seizer ranking battles and regular PvP. Start
 * registers one handler per result packet and pairs each request with its result. On failure, a
 * handler shows the server message with a follow-up action and returns -1. On success, it moves to
 * the matching result screen and returns 0.
 */
using UnityEngine;
using System;

public class PvpPacketSequence : GameSeqence
{
    public PvpPacketSequence()
    {
    }

    void OnActivateWindow()
    {
    }

    void OnDeactivateWindow()
    {
    }

    void Start()
    {
        // Without a packet manager, no handlers are registered at all.
        if (cPacketManager.Instance == null)
        {
            return;
        }
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishPetPvpResult, GetFinishPetPvpResult);
        AddPacketAction((uint)ePacketID.PKT_FinishPetPvp, (uint)ePacketID.PKT_FinishPetPvpResult);
        
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishRankBattleSeizerResult, FinishRankBattleSeizerResult); 
		AddPacketAction((uint)ePacketID.PKT_FinishRankBattleSeizer, (uint)ePacketID.PKT_FinishRankBattleSeizerResult);

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishPvpResult, FinishPvpResult);
		AddPacketAction((uint)ePacketID.PKT_FinishPvp, (uint)ePacketID.PKT_FinishPvpResult);
    }


    int GetFinishPetPvpResult(cPacket packet, string jsonpack)
    {
        PKT_FinishPetPvpResult pkt = (PKT_FinishPetPvpResult)packet;

        if(pkt.m_ResultCode != (int)PKT_FinishPetPvpResult.e_ResultCode.SUCCESS)
        {
            // A session-finished failure goes through GotoResult, which lets a winner still reach
            // the reward screen; any other failure returns to in-game.
            if(pkt.ResultCode == (int)PKT_FinishPetPvpResult.e_ResultCode.FAILURE_SESSION_FINISH)
            {
                WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt), GotoResult);
            }
            else
            {
                WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt), GotoIngame);
            }

            return -1;
        }

        PKT_GetPetPvpInfoResult petpvpinfo = cPacketManager.Instance.GetPetPvpInfoResult();
        // Stored before the victory check, so SendFinishMode's point calculation sees it even when
        // this result is ignored.
        petpvpinfo.IsLastGameWin = pkt.m_bWin;

        PetBattlePlayState state = Main.Instance.Machine.GetState2<PetBattlePlayState>(StateGroupType.Game, StateType.Game_PetBattlePlayState);
        // A result that arrives while the local battle has no outcome is ignored.
        if (state.VictoryState == PvpKillState.eVictoryState.None)
        {
            return -1;
        }
        

        if(pkt.m_bWin == true)
        {
            int MaxWin = (int)PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.PETBATTLE_MAX_WIN);
            // When total points reach the cap, for example a cap of 10 with TotalPoint 10, a
            // message formatted with the cap is shown first and the result info opens when it is
            // dismissed.
            if(MaxWin <= pkt.TotalPoint)
            {

                string StringText = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_WINAMX").text, MaxWin);
                WindowManager.Instance.MessageBox(StringText, IngamePlay.Instance.GotoPetBattleResultInfo);
                    return 0;
            }
        }

        IngamePlay.Instance.GotoPetBattleResultInfo();            
        return 0;
    }
    
    /// <summary>
    /// 승자는 보상 화면으로 이동이 가능하다.
    /// </summary>
    void GotoResult()
    {
        // The win flag is read from the finish request packet, not from the failed result.
        PKT_FinishPetPvp pack = (PKT_FinishPetPvp)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPetPvp);

        if (pack.m_bWin)
        {
            IngamePlay.Instance.GotoPetBattleResult();
        }

        else
        {
            GotoIngame();
        }
    }
  
    int GetRewardPetPvpResult(cPacket packet, string jsonpack)
    {
        return 0;
    }

    void GotoIngame()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }

    void GotoSeizerMain()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_SeizerMainState);
    }

	private int FinishPvpResult(cPacket packet, string jsonpack)
	{
		PKT_FinishPvpResult pkt = (PKT_FinishPvpResult)packet;

		if(pkt.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt), GotoIngame);
			return -1;
		}

		IngamePlay.Instance.GotoPVPResult();
		return 0;
	}

	private int FinishRankBattleSeizerResult(cPacket packet, string jsonpack)
    {
		// Results are ignored unless the current battle mode is seizer ranking.
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking) == false)
		{
			return -1;
		}
        
		PKT_FinishRankBattleSeizerResult pkt = (PKT_FinishRankBattleSeizerResult)packet;

        if(pkt.ResultCode != 0)
        {
			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(pkt), GotoSeizerMain);
            return -1;
        }

		IngamePlay.Instance.GotoSeizerResult(SeizerResultState.FINISH_TYPE.SEIZER);
        return 0;
    }
}
