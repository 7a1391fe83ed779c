/*
 * Answer to the pet PvP finish request. PROTOUnmarshall copies the result code from the protobuf
 * payload, and only on success also copies the win flag, season totals, ranking, ratio,
 * season-clear flag and join reward items into fields read through properties. PROTOClear empties
 * the notify list and both reward lists; it has to run before each unmarshal, because the reward
 * lists are appended to. SetMarbleLog turns a successful result into a flat key/value log, mixing
 * these fields with cached user, pet PvP and seizer info from cPacketManager.
 */
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using System.Linq;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_FinishPetPvpResult : cPacket
{
    #region MarbleLog 필드

    /// <summary>
    /// Point total before this match, set by the caller. SetMarbleLog subtracts it from TotalPoint,
    /// so if it is left at 0 the logged gain equals the whole total.
    /// </summary>
    public long OldPoint { get; set; }

    #endregion

    public enum e_ResultCode
    {
        SUCCESS                 = 0,
        FAILURE_MAX_POINT_ERROR = 1,
        FAILURE_SESSION_FINISH  = 2,		// 결과보낼 때 PVP가 시즌이 끓김!
        FAILURE_ALREADY_RESULT  = 3

    }
	
    public byte m_ResultCode = 0;

    Proto_FinishPetPvpResult m_PayLoad = new Proto_FinishPetPvpResult();

    public bool m_bWin = false;
    private int m_totalCount = 0;
    private long m_totalPoint = 0L;
    private int m_totalRanking = 0;
    private int m_totalRatio = 0;

    private bool m_IsSeasonClear = false;

	List<int> m_ItemIndex = new List<int>();
	List<int> m_ItemCount = new List<int>();
	
    /// <summary>
    /// Matches towers whose TowerID is not 1 and whose State is 100; SetMarbleLog counts these for
    /// territoryCount.
    /// </summary>
    private static Predicate<SeizerTower> isNotFreeTower = (SeizerTower rx) => { return (rx.TowerID != 1 && rx.State == 100); };

    public PKT_FinishPetPvpResult()
    {
        PacketID = (ushort)ePacketID.PKT_FinishPetPvpResult;
        m_MarbleLogID = e_MarbleLog.GameEnd;
    }

    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }

		// The reward lists are cleared here and not in PROTOUnmarshall, so skipping this step
		// would append a second response's items after the first's.
		m_PayLoad.joinRewardItemCount.Clear();
		m_PayLoad.joinRewardItemId.Clear();
		m_ItemIndex.Clear();
		m_ItemCount.Clear();
	}
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;

        // On failure the earlier win flag, totals and reward items stay as they were, so callers
        // should check ResultCode first.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }


        m_bWin = m_PayLoad.win;

        m_totalCount = m_PayLoad.totalCount;

        m_totalPoint = m_PayLoad.totalPoint;

        m_totalRanking = m_PayLoad.totalRanking;

        m_totalRatio = m_PayLoad.totalRatio;

        m_IsSeasonClear = m_PayLoad.isSeasonClear;

        // Ids and counts are copied as two parallel lists: entry i of ItemIndex goes with entry i
        // of ItemCount.
        for (int i = 0; i < m_PayLoad.joinRewardItemId.Count; i++)
        {
            m_ItemIndex.Add(m_PayLoad.joinRewardItemId[i]);
        }

        for (int i = 0; i < m_PayLoad.joinRewardItemCount.Count; i++)
        {
            m_ItemCount.Add(m_PayLoad.joinRewardItemCount[i]);
        }
    }

    public override object getPayload()
    {
        return m_PayLoad;	
	}

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    public int TotalCount
    {
        get { return m_totalCount; }
        set { m_totalCount = value; }
    }
    public long TotalPoint
    {
        get { return m_totalPoint; }
    }
    public int TotalRanking
    {
        get { return m_totalRanking; }
    }
    public int TotalRatio
    {
        get { return m_totalRatio; }
    }
    public bool IsSeasonClear
    {
        get { return m_IsSeasonClear; }
    }
    public List<int> ItemIndex
    {
        get { return m_ItemIndex; }

    }
    public List<int> ItemCount
    {
        get { return m_ItemCount; }
    }
    /// <summary>
    /// Sums the counts of every reward entry whose id equals the first entry's id. With ids [7, 9,
    /// 7] and counts [2, 1, 3] it returns 2 + 3 = 5. It needs at least one item, since reading
    /// index 0 of an empty list throws, and ItemCount must be at least as long as ItemIndex.
    /// </summary>
    public int GetItemCount()
    {
        int first = m_ItemIndex[0];
        int totalCount = 0;
        for (int i = 0; i < m_ItemIndex.Count; i++)
        {
            if (m_ItemIndex[i] != first)
            {
                continue;
            }
            totalCount += m_ItemCount[i];
        }
        return totalCount;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        // Returning false means nothing was added to list; the same holds when the user has no
        // leader character.
        if (ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return false;
        }

        // UserInfo 가져오기
        PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
        // PvPInfo 가져오기
        PKT_GetPetPvpInfoResult petPvpInfo = cPacketManager.Instance.GetPetPvpInfoResult();

        // 캐릭터 정보 가져오기
        CharacterDataInfo character = userInfo.GetLeaderCharacterDataInfo();

        if(character == null)
        {
            return false;
        }

        // 펫 정보 구하기
        string petStrIndex = string.Empty;
        // Joins the pet PvP pets into one comma-separated string with no trailing comma: pets 11,
        // 22, 33 give "11,22,33", and no pets leave it empty.
        for (int i = 0; i < userInfo.PetPvpPet.Count; i++)
        {
            petStrIndex = string.Format("{0}{1}", petStrIndex, userInfo.PetPvpPet[i]);

            if ((i + 1) == userInfo.PetPvpPet.Count)
            {
                break;
            }
            petStrIndex = string.Format("{0}{1}", petStrIndex, ",");
        }

        // 획득 포인트 계산
        int getPoint = (int)(TotalPoint - OldPoint);

        // Dictionary.Add throws on a key that is already present, so list has to arrive without
        // any of these keys.
        list.Add("PlayMode", "E");              // PlayMode, 펫 대전 E
        list.Add("StageIdx", 0);                // StageIdx, 스테이지 인덱스 / 없음 0
        list.Add("CharacterIdx", character.Index);            // 사용한 캐릭터 인덱스
        list.Add("CharacterLevel", character.CharLevel);      // 사용한 캐릭터 레벨
        list.Add("UseEquipItemIdx", string.Empty);  // 사용한 아이템 인덱스들, 없음 빈칸(펫 대전 시즌제이동 100540501)
        list.Add("UsePetIdx", petStrIndex);                  // 사용한 펫인덱스들, "354646,12332,5356" 형식(지금 펫 인덱스로 기록하였으나, 펫이 ㅈㅜ복해서 할당될 경우 문제가 생길 수 있음. 나중에 PetUID로 변경 필요)
        list.Add("Result", (m_bWin ? "W" : "L"));              // Result, 승리했을 경우: "W", 패배했을 경우: "L" 값
        list.Add("RewardItem", string.Empty);       // RewardItem...
        list.Add("GetPoint", getPoint);             // GetPotin, 이번판을 통해 얻은 포인트
        list.Add("MyPoint", m_totalPoint);          // MyPoint, 펫 대전 누적 포인트
        list.Add("BeforeRanking", petPvpInfo.Rank);       // BeforeRanking
        list.Add("AfterRanking", m_totalRanking);       // AfterRanking
        list.Add("FirstYN", string.Empty);          // FirstYN 포인트 대전을 통해, 처음으로 한방에 점령지를 완성했을 경우 그 정보.. ***수집 보류 (게임 기획에 없음)
        list.Add("TowerID", 0);             // TowerID...
        list.Add("UseCharacter", string.Empty);       // UseCharacter...
        list.Add("UseCharacterEquip", string.Empty);       // UseCharacterEquip...

        // 무한던전 로그
        list.Add("UnlimitedFinish", 0);       // UnlimitedFinish...
        list.Add("UnlimitedGetPoint", 0);       // UnlimitedGetPoint...
        list.Add("UnlimitedBeforeRanking", 0);       // UnlimitedBeforeRanking...
        list.Add("UnlimitedAfterRanking", 0);       // UnlimitedAfterRanking...

        // territoryCount comes from the cached seizer tower info, not from this packet.
        PKT_GetSeizerInfoResult seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
        List<SeizerTower> notFreeTowers = seizerInfo.TowerInfoList.Values.ToList().FindAll(isNotFreeTower);   // 자유타워가 아닌 타워들
            
        list.Add("territoryCount", notFreeTowers.Count); //territoryCount, 매일 전투가 끝날 때 점령지 개수

        return true;

    }

}
