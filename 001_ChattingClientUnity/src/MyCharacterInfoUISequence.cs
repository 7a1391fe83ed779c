/*
 * Shows the player's name, level and class image on activation. The memo field serves both as a
 * profile memo and as a set of text commands. OnEditMemo checks the text against commands for
 * smart popups, reviews, achievements, quests and leaderboards, and sends a PKT_SetMemo request
 * only when none match. OnSubmit separately checks the memo's UTF-8 byte length.
 */
using UnityEngine;

public class MyCharacterInfoUISequence: GameSeqence
{
	// Use this for initialization
	void Awake()
	{
	}
	
	void OnActivateWindow()
	{
		m_CharName.text = Main.Instance.KakaoKey;
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();		
		// Level is shown one higher than the stored value; for example, 4 displays "Lv. 5".
		m_Level.text = "Lv. " + (userInfo.Level+1).ToString();

		int Index = cPacketManager.Instance.LeaderCharacterDataInfo().Index;		
		// Integer division by 100 selects the class; for example, index 305 gives "class3_image".
		m_sprClassImage.spriteName = "class" + ((Index/100).ToString()) + "_image";
	}
	
	int Handler1(cPacket packet, string jsonpack)
	{
		return 0;
	}
	
	public UILabel m_Level;
	public UILabel m_Memo;
	public UILabel m_CharName;
	public UILabel m_RankingVote;

	public UISprite m_sprClassImage;

	void OnEditMemo()
	{
		string SmartPopupCmd = string.Format("/smartpopup");

		string text = m_Memo.text;

		// Text starting with the smartpopup prefix is never saved as a memo. Only the prefix, one
		// separator character and "clear" resets the popup test state: 17 characters minus the 12
		// removed leaves "clear".
		if(text.StartsWith(SmartPopupCmd))
		{
			if(text.Length > SmartPopupCmd.Length + 1)
			{
				text = text.Remove(0,SmartPopupCmd.Length+1);
				if(text.CompareTo("clear") == 0)
				{
					SingletonMonoBehaviour< SmartPopupManager >.Instance.ResetTestCode();
					ChattingUI.Instance.recvNoticeChat.Add("SmartPopup Clear!");
				}
			}
			return;
		}

		if("review" == m_Memo.text)
		{
			PlatformHelper.Instance.OpenGameReviewView(null);
			return;
		}
		else if("ga01" == m_Memo.text)
		{
			PlatformHelper.Instance.UnlockAchievement("ACHIEVEMENT_ID_1", 1d, null);
			return;
		}
		else if("ga02" == m_Memo.text)
		{
			PlatformHelper.Instance.UnlockAchievement("ACHIEVEMENT_ID_2", 1d, null);
			return;
		}
		else if("ga03" == m_Memo.text)
		{
			PlatformHelper.Instance.UnlockAchievement("ACHIEVEMENT_ID_3", 1d, null);
			return;
		}
		else if("gq01" == m_Memo.text)
		{
			GameCenterManager.Instance.UpdateQuest("QUEST_ID_1", 1);
			return;
		}
		else if("gq02" == m_Memo.text)
		{
			GameCenterManager.Instance.UpdateQuest("QUEST_ID_2", 1);
			return;
		}
		else if("gq03" == m_Memo.text)
		{
			GameCenterManager.Instance.UpdateQuest("QUEST_ID_3", 1);
			return;
		}
		else if("gq04" == m_Memo.text)
		{
			GameCenterManager.Instance.UpdateQuest("QUEST_ID_4", 1);
			return;
		}
		else if(IsMemoCommand(m_Memo.text, "leader", true))
        {
            //google 리더보드 적립.
            string msg = m_Memo.text;
            // IsMemoCommand has already required three tokens with a whole-number third token, so
            // the parse here cannot fail. The score goes to the given leaderboard ID.
            string[] splitMSg = msg.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);

            if (splitMSg.Length != 3)
				return;
           


            string leaderid     = splitMSg[1];
            long count          = long.Parse(splitMSg[2]);

			PlatformHelper.Instance.SubmitScoreOnLeaderboard(count,leaderid, null);


            return;
        }
        else if (IsMemoCommand(m_Memo.text, "achieve", false))
        {
            //google 업적 달성.
            string msg = m_Memo.text;
            // Same pattern with a decimal third token, which is passed as the unlock percentage.
            string[] splitMSg = msg.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);

            if (splitMSg.Length != 3)
                return;
            
           

            string achieveid    = splitMSg[1];
            double persent      = double.Parse(splitMSg[2]);

			PlatformHelper.Instance.UnlockAchievement(achieveid, persent, null);

			return;
        }

        // Any text that matched no command is sent to the server as the memo.
        PKT_SetMemo req = (PKT_SetMemo)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetMemo);
		net.fenreto.dreamc.proto.Proto_SetMemo pMemoData = (net.fenreto.dreamc.proto.Proto_SetMemo)req.getPayload();
        pMemoData.memo = m_Memo.text;

		cPacketManager.Instance.SendProto(req);


	}

	public void CallbackSubmitScoreLeaderboard(bool bResult_)
	{ 
	}

	/// <summary>
	/// True only for exactly three space-separated tokens whose first equals cmd and whose third
	/// parses as a long (wholeNumber) or as a double. For example, "leader board1 x" fails.
	/// </summary>
	private static bool IsMemoCommand(string text, string cmd, bool wholeNumber)
	{
		string[] parts = text.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
		long l;
		double d;
		return parts.Length == 3 && parts[0] == cmd
			&& (wholeNumber ? long.TryParse(parts[2], out l) : double.TryParse(parts[2], out d));
	}

	public static int Handler2(cPacket packet, string jsonstring)
	{
		PKT_SetMemoResult ack = (PKT_SetMemoResult)packet;
		
		return 0;
	}
	
	void OnSubmit()
	{
		// Length is measured in UTF-8 bytes, so multi-byte characters count several times; ten
		// Hangul characters take 30 bytes, the upper limit. Under 2 or over 30 bytes shows a
		// message, and within range nothing happens here.
		int chatlen = System.Text.Encoding.UTF8.GetByteCount(m_Memo.text);
		
		if(chatlen < 2)
		{
			WindowManager.Instance.MessageBox("SEND_MSG_CHAR_NUM", null, null);
		}
		else if (chatlen > 30)
		{
			WindowManager.Instance.MessageBox("SEND_MSG_CHAR_NUM_30OVER", null, null);
		}
	}
	
	void OnDeactivateWindow()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
