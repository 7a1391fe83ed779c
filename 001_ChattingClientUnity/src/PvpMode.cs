/*
 * Sets up the PvP mode selection window. On activation it hides both mode objects and then shows
 * one of them, chosen by the CDN config flag. It then fills the pet battle panel from the cached
 * user and pet-PvP packets: button state from the leader's level, points, a rank label, and a lock
 * object. The same ModeLimitedTable check both shows the lock and blocks OnGotoPetMode.
 */
using System;
using Mathf = UnityEngine.Mathf;

public class PvpMode : GameSeqence
{
	[Serializable]
	public class PETBATTLE_OBJECT
	{
		public UnityEngine.GameObject Parent;
		public UIButton Button;
		public UILabel ExplainLabel;
		public UILabel InfoLabel;
		public UILabel RankLabel;
        public UnityEngine.GameObject m_LockObj;
	}
    

    /// <summary>
    /// MAX equals 2, so m_modeObject needs at least two entries.
    /// </summary>
    private enum BUTTON_TYPE
    {
        ADROID = 0, 
        IOS = 1,
        MAX
    }

    public PETBATTLE_OBJECT m_petbattleObject;
    public UnityEngine.GameObject[] m_modeObject;

    public UnityEngine.GameObject m_ModeParent;
    

    void OnActivateWindow()
    {
        for (int i = 0; i < (int)BUTTON_TYPE.MAX; ++i)
            m_modeObject[i].SetActive(false);

        InitInfo();
    }

    void InitInfo()
    {
        PetBattleObject();

        bool isAndroid = true;

        // A CDN IOS_Unlimited_On value of 0 selects the IOS object; any other value selects the
        // ADROID one.
        if (LoadCDNConfigJSON.Instance.GetData().IOS_Unlimited_On == 0)
            isAndroid = false;

		if( isAndroid ) 		
			m_modeObject[(int)BUTTON_TYPE.ADROID].SetActive(true);
		else
			m_modeObject[(int)BUTTON_TYPE.IOS].SetActive(true);
	}

    void PetBattleObject()
    {
		PKT_GetUserInfoResult resultPkt = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo leader = resultPkt.GetLeaderCharacterDataInfo();
		PETBATTLE_OBJECT parent = m_petbattleObject;

        parent.Parent.SetActive(true);


        int Limit = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETBATTLE_LIMIT_LEVEL);
        // With a limit of 20 and a leader at level 15, the button is disabled and the limit is
        // shown.
        if (Limit > leader.CharLevel)
        {
            parent.Button.isEnabled = false;
            parent.ExplainLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_START_LIMIT").text,
                Limit);
        }
        else
        {
            parent.Button.isEnabled =true;
            parent.ExplainLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_START").text;
        }

		PKT_GetPetPvpInfoResult pkt = cPacketManager.Instance.GetPetPvpInfoResult();
        parent.InfoLabel.text = string.Format(
            Table<InGameMessageTable, GameMessage>.GetProperty("MAX_POINT").text, pkt.PetPvpPoint);

		// A rank of -1 shows "-", ranks 1 to 100 show the rank number, and anything higher shows
		// RankRate instead.
		if( -1 == pkt.Rank )		
        {
            parent.RankLabel.text = "-";
        }
		else if( pkt.Rank <= 100)		
		{
			parent.RankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MYRANK_COUNT").text, pkt.Rank);
		}
		else
		{
			parent.RankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MYRANK_PER").text, pkt.RankRate);
		}

        // When IsLimited returns false, the lock object is shown, and OnGotoPetMode shows the
        // mode-limited modal instead of entering.
        if (ModeLimitedTable.IsLimited(WorldManager.BattleMod.BattleMod_PetBattle) == false)
        {
            parent.m_LockObj.SetActive(true);
        }
        else
            parent.m_LockObj.SetActive(false);
	}

    protected override void OnReturnBack()
    {
        IngamePlay.Instance.GameReturnBack();
    }

    void OnGotoPetMode()
    {
        if (ModeLimitedTable.IsLimited(WorldManager.BattleMod.BattleMod_PetBattle) == false)
        {
            ModeLimitedTable.DoModal(WorldManager.BattleMod.BattleMod_PetBattle);
            return;
        }

        IngamePlay.Instance.GotoPetBattleMode();
    }
}
