/*
 * Turns a take-achievement-reward response into client state. PROTOUnmarshall resets the reward
 * dictionary and wallet snapshot, then reads the result code. Only on success does it record the
 * returned achievement IDs and the Gem, Gold and Heart values held by the user-info result packet.
 * HTTPHandle then runs SetAddReward to total the rewards per reward type for missions still marked
 * complete, and only afterwards marks those missions as rewarded. SetMarbleLog turns the IDs and
 * reward totals into comma-separated log strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


[AddComponentMenu("")]
public class PKT_TakeAchieveRewardResult : cPacket
{
    public enum e_ResultCode {
        SUCCESS = 0,

        FAILURE_NOT_FOUND_BE_PLAYING_ACHIEVE_INFO , //플레이 되고 있는 업적 정보를 찾을 수 없음
        FAILURE_NOT_FOUND_BE_ACHIEVE_DATA_INFO , //업적 데이터 정보를 찾을 수 없음
        FAILURE_ALREADY_TIME_OUT_FOR_REWARD , //보상을 받을 수 있는 시간이 초과되었음
        FAILURE_NOT_COMPLETED_PURPOSE_COUNT, // 성공 조건 미달성
    }

	byte		    m_ResultCode;
	    
	net.fenreto.dreamc.proto.Proto_TakeAchieveRewardResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_TakeAchieveRewardResult();

    WalletInfo      m_OldWallet = new WalletInfo();
    /// <summary>
    /// Maps a reward type to its summed reward count; SetAddReward fills it.
    /// </summary>
    Dictionary<int,int> m_RewardDic = new Dictionary<int, int>();

    /// <summary>
    /// Holds the IDs from the payload's achieveId list, appended by PROTOUnmarshall; Clear does not
    /// empty this list.
    /// </summary>
    List<int> m_CompleteIDList = new List<int>();
    public PKT_TakeAchieveRewardResult()
    {
        PacketID = (uint)ePacketID.PKT_TakeAchieveRewardResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

    void Clear()
    {
        m_OldWallet.Clear();
        m_RewardDic.Clear();
    }

    public override void PROTOClear()
    {
        // Empties the payload's lists; notifyList is checked for null first, but achieveId is
        // cleared without a check.
        if (null != m_PayLoad.notifyList)
        {
            m_PayLoad.notifyList.Clear();
        }

        m_PayLoad.achieveId.Clear();
    }
    
    public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
        Clear();

        // Any nonzero value is one of the e_ResultCode failures, and the reward data is left as
        // Clear left it.
        m_ResultCode = (byte)m_PayLoad.resultCode;
        if (0 != m_ResultCode)
        { //에러코드
            return;
        }

        PKT_GetUserInfoResult UserInfoRes = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        
        for(int i = 0; i < m_PayLoad.achieveId.Count; ++i)
        {
			int achieveID = m_PayLoad.achieveId[i];    
            m_CompleteIDList.Add(achieveID);
        }

        // Snapshot of the user-info packet's currency at unmarshall time, exposed through Wallet.
        m_OldWallet.Gem = UserInfoRes.Gem;
        m_OldWallet.Gold = UserInfoRes.Gold;
		m_OldWallet.Heart = UserInfoRes.Heart;
    }

    protected override e_MarbleLog GetMarbleLogID()
    {
        // Always reports MissionTakeReward, whatever the result code.
        m_MarbleLogID = e_MarbleLog.MissionTakeReward;
        return m_MarbleLogID;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        // Joins the IDs in payload order with commas and no trailing comma, e.g. [101, 102] gives
        // "101,102"; an empty list gives an empty string.
        string MissionIdx = string.Empty;
        for (int i = 0; i < m_PayLoad.achieveId.Count; ++i)
        {
            MissionIdx = string.Format("{0}{1}", MissionIdx, m_PayLoad.achieveId[i]);
            if (i + 1 == m_PayLoad.achieveId.Count)
                break;
            MissionIdx = string.Format("{0}{1}", MissionIdx, ",");
        }
        // Dictionary.Add throws if the key already exists, so the caller's dictionary must not
        // already hold these keys.
        list.Add("MissionIdx", MissionIdx);

        // Writes "type-count" pairs joined by commas in the dictionary's enumeration order. The
        // loop stops after the last key or once Count reaches 10, so at most 11 pairs are written,
        // e.g. {1:150, 3:2} gives "1-150,3-2".
        int Count = 0;
        string RewardItem = string.Empty;
        foreach (int Key in m_RewardDic.Keys)
        {
            RewardItem = string.Format("{0}{1}", RewardItem, string.Format("{0}-{1}", Key, m_RewardDic[Key]));
            if (Count + 1 == m_RewardDic.Count)
                break;
            if (Count == 10)
                break;
            RewardItem = string.Format("{0}{1}", RewardItem, ",");
            ++Count;
        }
        list.Add("GetRewardItem", RewardItem);
        list.Add("TakeCount", m_PayLoad.achieveId.Count);

        return true;
    }

    private void	SetAddReward()
    {
        // Keeps only the IDs whose mission entry exists in the achieve-result packet and is still
        // flagged complete.
        List<int> CompleteIDList = new List<int>();
        PKT_GetAchieveResult AchieveRes = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

        //미션 획득 개수 이용 체크
        foreach (int Id in m_CompleteIDList)
        {
            MissionItemInfo SingleAchieveInfo = AchieveRes.MissionList.Find(rx => rx.m_MissionID == Id);
            if (null == SingleAchieveInfo) continue;

            if (true == SingleAchieveInfo.m_IsComplete)
            {    //임무 완료 상태
                CompleteIDList.Add(Id);
            }
        }

        //Reward 테이블에서 ID 빼오기
        foreach (int AddId in CompleteIDList)
        {
            // Missions with no table row are skipped, and rewards of the same type are summed,
            // e.g. two type-1 missions worth 100 and 50 give {1:150}.
            MissionProperty ItemProp = Table<MissionTable,MissionProperty>.GetProperty(AddId);
            if(null == ItemProp) continue;

            if (m_RewardDic.ContainsKey(ItemProp.RewardType))
            {
                m_RewardDic[ItemProp.RewardType] += ItemProp.RewardCount;
            }
            else
            {
                int Count = ItemProp.RewardCount;
                m_RewardDic.Add(ItemProp.RewardType, Count);
            }
        }

        m_RewardDic.Keys.ToList<int>().Sort();
    }

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Works on the instances the packet manager returns for these IDs, not on the packet
		// argument.
		PKT_TakeAchieveRewardResult TakeRewardRes = (PKT_TakeAchieveRewardResult)cPacketManager.Instance.Allocate((uint) ePacketID.PKT_TakeAchieveRewardResult);
        PKT_GetAchieveResult AchieveRes = (PKT_GetAchieveResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetAchieveResult);

        if(0 == TakeRewardRes.m_ResultCode)
        {
            // Must run before the loop below: SetAddReward only counts missions whose m_IsComplete
            // is still true, and the loop sets it to false.
            TakeRewardRes.SetAddReward();

            //받은 보상 정보 가져와서 초기화
            foreach (int Id in TakeRewardRes.m_CompleteIDList)
            {
                MissionItemInfo SingleAchieveInfo = AchieveRes.MissionList.Find(rx => rx.m_MissionID == Id);
                SingleAchieveInfo.m_IsComplete = false;
                SingleAchieveInfo.m_IsGetReward = true;
                // Sets the mission's progress to the table's MaxCount once the reward is taken.
                SingleAchieveInfo.m_Count = SingleAchieveInfo.m_Property.MaxCount;
            }
        }

		// The panel event fires for failures too, so handlers must check ResultCode.
		cPacket.ActionEventPanel(packet.PacketID,"TakeAchieveRewardResult");

		return 0;
	}

	public override object getPayload() { return m_PayLoad;	}

	public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public WalletInfo Wallet
    {
        get { return m_OldWallet; }
    }

    /// <summary>
    /// These setters replace the collection itself, so later Clear and SetAddReward calls act on
    /// the new object.
    /// </summary>
    public Dictionary<int,int> RewardDic
    {
        get { return m_RewardDic; }
        set { m_RewardDic = value; }
    }

    public List<int> CompleteIDList
    {
        get { return m_CompleteIDList; }
        set { m_CompleteIDList = value; }
    }
}
