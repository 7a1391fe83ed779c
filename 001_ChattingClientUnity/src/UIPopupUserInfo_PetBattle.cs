using UnityEngine;

/******************************************************************************
 * [ Desc ]         Popup to see the information of user in petBattle mode
 * [ Creat ]        2013-12-03
******************************************************************************/
public class UIPopupUserInfo_PetBattle : UIPopupUserInfo {

    #region MemberVariable

    public UILabel m_totalpointLabel;       // 랭킹 포인트 (현재)
    public UILabel m_wintimeLabel;          // 이긴 시각 (현재)
    public UILabel m_rankLabel;             // 랭킹 (현재)

    public UILabel m_oldpointLabel;         // 랭킹 포인트 (전)
    public UILabel m_oldrankLabel;          // 랭킹 (전)

    public GameObject m_BtnGoHome;          // 친구 집에 놀러가기 버튼

    string m_Nick = string.Empty;

	#endregion

	#region ProtocolFunction

    /// <summary>
    /// The other fields come from the last GetPvpPetInfoResult packet, so that result must already
    /// be in the packet manager before this runs.
    /// </summary>
    public virtual void Init(RankerInfo rankderinfo, params object[] list)
    {
        PKT_GetPvpPetInfoResult data = (PKT_GetPvpPetInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPvpPetInfoResult);
        //이 유저의 uid가 내 uid와 같다면 홈갈수 없다. 
        m_BtnGoHome.SetActive((cLinkManager.Instance._UserUID == data.UserUID) ? false : true);
        // Kept for OnGotoHome, which needs the nickname next to the packet's UID.
        m_Nick = rankderinfo.Nick;
        m_defaultInfo.Initialize(rankderinfo.Nick, rankderinfo.URL);

        // 랭킹포인트(현재)
        m_totalpointLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("POINT").text, rankderinfo.Point);
        // 이긴 시각(현재)
        m_wintimeLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RECV_TIME_SUCCESS").text, GameUtil.GetTimeStr(rankderinfo.RankTime));
        // 순위(현재)
        m_rankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RANK").text, rankderinfo.Rank);
        InitPetIcon(list);

        // An OldRank of -1 means there is no previous season record, so both old fields show a
        // dash.
        if (data.OldRank == -1)                 // 전기록이 존재가 없을경우
        {
            m_oldpointLabel.text = "-";
            m_oldrankLabel.text = "-";
        }
        else
		{
            // Ranks 1 to 100 show the exact position; beyond 100 show the percentage rate, e.g.
            // rank 250 shows OldRankRate instead.
            if (data.OldRank  <= 100)
            {
                m_oldrankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RANK_COUNT").text, data.OldRank);      //이전 순위(100위 이내)
            }
            else
            {
                m_oldrankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RANK_PER").text, data.OldRankRate);    //이전 순위 비율(100위 밖)
            }
            m_oldpointLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("POINT").text, data.OldPetPvpPoint);       // 이전 랭킹포인트
        }
    }

	#endregion

	#region ...

    void OnGotoHome()
    {
        // Reads the same cached packet as Init, so the UID matches the popup only while that
        // packet is unchanged.
        PKT_GetPvpPetInfoResult data = (PKT_GetPvpPetInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPvpPetInfoResult);
        cLinkManager.Instance.TryGetBuddyHomeUserInfo(new object[] { data.UserUID, m_Nick });
    }

	#endregion
}
