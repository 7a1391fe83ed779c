/*
 * Shows the "battle starting" window for PvP, then counts down and starts the match. When the
 * window activates, it fills the opponent's slot and starts the StartPVPCount coroutine. The
 * opponent's name, snapshot and win streak come from the PKT_GetPvpBattleListResult packet. The
 * pets come from the Opponent of PKT_StartPvpExResult. InitPlayerInfo writes into a BattleUserInfo
 * slot, skipping the nickname and medal widgets when they are unassigned. The countdown ticks once
 * per second from the PVP_START_TIME global value. Below zero, it waits until cLinkManager no
 * longer reports FocusOut, then enters kill mode or pet battle play depending on PartyManager.
 */
using UnityEngine;
using System.Collections;
using System;

public class PvpBattleInfoSequence : GameSeqence
{

    [Serializable]
    public class BattleUserInfo
    {
        public UISprite              m_SeizerIcon;
        public UILabel               m_currentWinLabel;

        public UILabel               m_NickNameLabel;
        public PetIconItemBase[]     m_PetIcon;
    }

    public BattleUserInfo            m_myUserInfo;
    public BattleUserInfo            m_otherUserInfo;
    public UILabel                   m_CountLabel;

    private long                     m_opponentUID;

    private void OnActivateWindow()
    {
        InitMyInfo();
        InitOtherInfo();
    }

    /**
    전투 시작하겠습니다의 창을 띄웠을때의 내정보.
    */
    protected virtual void InitMyInfo()
    {
   
    }

    /**
    전투 시작하겠습니다의 창을 띄웠을때의 상대정보
    */
    protected virtual void InitOtherInfo()
    {
        PKT_GetPvpBattleListResult store = (PKT_GetPvpBattleListResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPvpBattleListResult);

        PKT_StartPvpExResult battleStart = (PKT_StartPvpExResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartPvpExResult);
        PvpInfo opponentInfo = battleStart.Opponent;

        // The opponent is passed with sethero false, so the win label shows "?" rather than the
        // streak, and seizer mark 0 selects the first medal entry.
        InitPlayerInfo(false, ref m_otherUserInfo,
            store.m_BattleInfo.CharacterName,
            store.m_BattleInfo.Snapshot,
            store.m_BattleInfo.WinningStreak,
            0,
            opponentInfo.GetPetInfo(0), opponentInfo.GetPetInfo(1)
            );

        // Stopping all coroutines first keeps a re-activated window from running two countdowns at
        // once.
        StopAllCoroutines();

        StartCoroutine("StartPVPCount");
    }

    /// <summary>
    /// list needs at least as many entries as m_PetIcon, because each icon i reads list[i]. The
    /// opponent call passes two pets.
    /// </summary>
    protected void InitPlayerInfo(bool sethero, ref BattleUserInfo info, string name, string url, 
        int count, int seizermark, params PetInfo[] list)
    {
        if (info.m_NickNameLabel != null)
        {
            info.m_NickNameLabel.text = GameUtil.GetNameLimited(name, 0);
        }

        // 시저이미지
        if (info.m_SeizerIcon != null)
        {
            info.m_SeizerIcon.spriteName = SeizerMedalTable.MedalList[seizermark].IconName;
        }

        if (sethero == true)
        {
            info.m_currentWinLabel.text = string.Format("{0}", count);
        }
        else
        {
            info.m_currentWinLabel.text = string.Format("?");
        }
        // 이미지 초기화
        for (int i = 0; i < info.m_PetIcon.Length; i++)
        {
            PetInfo item = list[i];
            info.m_PetIcon[i].SetUI(item);
        }
    }

    IEnumerator StartPVPCount()
    {
        // Trace with a start time of 5: the ticks show 4, 3, 2, 1 and 0, and the next tick drops
        // below zero and ends the countdown.
        int playcount = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_START_TIME);

        m_CountLabel.text = string.Format("{0}", playcount);

		float time = Time.time + 1;
        while (true)
        {
            if (time > Time.time)
            {
                yield return new WaitForSeconds(0.1f);

                continue;
            }

			// count is the number of whole extra seconds past the deadline. A stall that resumes
			// 2.4 s late gives count 2, and playcount drops by 3.
			int count = (int)(Time.time - time);
            playcount -= (count + 1);

            if (playcount < 0)
            {
                // The mode switch is held while the app is out of focus, so the battle does not
                // start in the background.
                while(cLinkManager.Instance.FocusOut)
                {
                    yield return new WaitForSeconds(0.1f);
                }

                m_CountLabel.text = "0";

                if (PartyManager.Instance.IsPvpMode() == true)
                {
                    IngamePlay.Instance.GotoPvpKillMode();
                }
                else
                {
                    IngamePlay.Instance.GotoPetBattlePlay();
                }

                yield break;
            }
            else
            {
                SoundManager.Instance.PlaySound(SOUND_FILE_ID.COUNT_DOWN);
            }

            // The fractional overshoot is subtracted so ticks stay on whole-second boundaries. For
            // example, a deadline of 1.0 reached at 3.4 with count 2 sets the next deadline to
            // 4.0.
            time = Time.time + 1 - (Time.time - time - count);

            m_CountLabel.text = string.Format("{0}", playcount);

            yield return new WaitForSeconds(0.1f);
        }
    }
}
