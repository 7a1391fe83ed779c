/*
 * Fills a ranker's profile popup. Current point, first-place time and rank come from the
 * UnlimitedRankerInfo passed to Init, while previous point, previous rank and equipped characters
 * come from the unlimited character info result packet. Init ends by calling InitEquipCharacter,
 * and the back button returns through WindowManager.FallBack.
 */
using UnityEngine;

public class PopupUnlimitedUserInfo : MonoBehaviour
{
    public DefaultUserInfo m_DefaultUserInfo;

    public UILabel m_totalpointLabel;
    public UILabel m_wintimeLabel;
    public UILabel m_rankLabel;

    public UILabel m_oldpointLabel;
    public UILabel m_oldrankLabel;

    public AdminUnlimitedIconInfo[] m_AdminIconList;

    public void Init(UnlimitedRankerInfo info)
    {
        //프로필 초기화
        m_DefaultUserInfo.Initialize(info.Nick, info.URL);

        //통합전투력
        m_totalpointLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("POINT").text, info.Point);

        //일등 시각
        string strTime = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_WIN_TIME").text, GameUtil.GetTimeStr(info.RankTime));
        m_wintimeLabel.text = strTime;

        //순위
        m_rankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RANK_COUNT").text, info.Rank);

        //이전 캐릭터 전투력
        PKT_GetUnlimitedCharInfoResult packet =
            cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_GetUnlimitedCharInfoResult)) as PKT_GetUnlimitedCharInfoResult;

        m_oldpointLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("POINT").text, packet.OldPoint);

        //이전 랭킹
        if (packet.OldRank == -1)
        {
            m_oldrankLabel.text = "-";
        }
        else if (packet.OldRank <= 100)
        {
            m_oldrankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RANK_COUNT").text, packet.OldRank);
        }
        else
        {
            m_oldrankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RANK_PER").text, packet.OldRankRate);
        }

        //장착한 캐릭터
        InitEquipCharacter();
    }

    private void InitEquipCharacter()
    {
        PKT_GetUnlimitedCharInfoResult packet =
            cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_GetUnlimitedCharInfoResult)) as PKT_GetUnlimitedCharInfoResult;

        // Icons are shown for the first ArrayCount entries and hidden after that; with five icons
        // and ArrayCount 3, icons 0 to 2 get a character index and level, and icons 3 and 4 are
        // hidden.
        for (int i = 0; i < m_AdminIconList.Length; i++)
        {
            if (i < packet.ArrayCount)
            {
                m_AdminIconList[i].gameObject.SetActive(true);
                m_AdminIconList[i].Init(packet.CharacterIndexList[i], packet.CharacterLevelList[i]);
            }
            else
            {
                m_AdminIconList[i].gameObject.SetActive(false);
            }
        }
    }

    private void OnClickBack()
    {
        WindowManager.Instance.FallBack();
    }
}
