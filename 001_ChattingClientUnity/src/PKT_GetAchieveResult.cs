/*
 * Decodes the achievement reply into mission entries for the UI. PROTOUnmarshall fills AchieveList
 * from the payload, stores the daily and weekly clear left times with a Time.realtimeSinceStartup
 * snapshot, and restarts the SetData coroutine. SetData matches each achievement to its
 * MissionTable row and adds or updates an entry in the mission list. IsRecevive turns true only
 * when that pass ends. PROTOClear must run before each decode, because AchieveList rejects
 * repeated IDs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetAchieveResult : cPacket
{
    byte m_ResultCode;
    long m_DaliyClearLeftTime;
    long m_WeeklyClearLeftTime;
    double m_DaliyCLeftSceneTime;
    double m_WeeklyCLeftSceneTime;
    Dictionary<int, List<MissionProperty>> m_MissionPropertyList;
    /// <summary>
    /// Stays false until SetData finishes its pass; while false, MissionList returns m_emptyList
    /// instead of the entries being built.
    /// </summary>
    public bool IsRecevive { get; set; }

    private Proto_GetAchieveResult m_PayLoad = new Proto_GetAchieveResult();

    List<MissionItemInfo> m_emptyList = new List<MissionItemInfo>();
    /// <summary>
    /// PROTOClear does not empty this list, so it is kept across responses, and SetData updates an
    /// entry whose mission ID is already present instead of adding another.
    /// </summary>
    List<MissionItemInfo> m_missionList = new List<MissionItemInfo>();
    public List<MissionItemInfo> MissionList
    {
        get
        {
            if (IsRecevive == false)
                return m_emptyList;
            return m_missionList;
        }
    }
    Dictionary<int, AchieveInfo> m_AchieveList = new Dictionary<int, AchieveInfo>();
    List<int> m_EndList = new List<int>();

    public PKT_GetAchieveResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetAchieveResult;
    }

    /// <summary>
    /// Without this step, a second PROTOUnmarshall would call Dictionary.Add with IDs that are
    /// already present and throw.
    /// </summary>
    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
            m_PayLoad.notifyList.Clear();

        m_PayLoad.achieveList.Clear();    
        
        m_AchieveList.Clear();
        m_EndList.Clear();
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;
        // A non-zero result code stops here, so AchieveList, the left times and the mission list
        // keep the state that PROTOClear and earlier passes left.
        if (m_ResultCode != 0)
            return;

        for (int i = 0; i < m_PayLoad.achieveList.Count; i ++)
        {
            AchieveInfo tInfo = new AchieveInfo();
            tInfo.PROTOUnmarshall(m_PayLoad.achieveList[i]);
            // Keyed by AchiedvID; two entries with the same ID in one payload make Dictionary.Add
            // throw ArgumentException.
            m_AchieveList.Add(tInfo.AchiedvID, tInfo);
        }

		m_DaliyClearLeftTime = m_PayLoad.daliyClearLeftTime;
		m_WeeklyClearLeftTime = m_PayLoad.weeklyClearLeftTime;
        m_DaliyCLeftSceneTime = Time.realtimeSinceStartup;
        m_WeeklyCLeftSceneTime = Time.realtimeSinceStartup;

        // SetData is stopped by name before it restarts, so two passes never walk the mission list
        // at once; StartCoroutine runs it synchronously up to its first yield.
        StopCoroutine("SetData");
        StartCoroutine("SetData");

        // Runs right after the coroutine starts and sums whatever m_missionList holds at this
        // point.
        SendLeaderBoardPoint();
    }

    bool StopAddMission()
    {
        if (m_missionList.Count != 0 && m_missionList.Count % 200 == 0)
            return true;

        return false;
    }

    IEnumerator SetData()
    {
        foreach (AchieveInfo tMission in m_AchieveList.Values)
        {
            MissionProperty mProperty = Table<MissionTable, MissionProperty>.GetProperty(tMission.MissionID);
            if (mProperty != null)
            {
                // Non-quest missions have their progress capped at the table's target: a count of
                // 12 against a Count of 10 becomes 10. Quest rows keep the raw value.
                if (mProperty.Category != MissionTable.Category[(int)eMissionSubCategory.Quest]) 
                {
                    if (tMission.Count >= mProperty.Count)
                        tMission.Count = mProperty.Count;
                }

                // If an entry with the same mission ID exists, its count and R1 are overwritten;
                // otherwise a new entry is built from the table row.
                MissionItemInfo item = m_missionList.Find(rx => rx.m_MissionID == mProperty.ID);
                if (item != null)
                {                    
                    item.m_Count = tMission.Count;
                    item.R1 = tMission.R1;
                    m_missionList[m_missionList.FindIndex(rx => rx.m_MissionID == mProperty.ID)] = item;
                }
                else
                {
                    item = new MissionItemInfo();
                    item.m_Count = tMission.Count;
                    item.m_Property = mProperty;
                    item.m_MissionID = mProperty.ID;
                    item.R1 = tMission.R1;
                    m_missionList.Add(item);
                }
                // Pauses one frame whenever the list size is a non-zero multiple of 200, such as
                // 200 or 400, which spreads large lists over several frames.
                if (m_missionList.Count != 0 && m_missionList.Count % 200 == 0)
                    yield return null;
            }
        }

        IsRecevive = true;
    }


    //UI갱신
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        // Raises the AchieveResult panel event for this packet ID and always returns 0.
        cPacket.ActionEventPanel(packet.PacketID, "AchieveResult");

        return 0;
    }

    public override System.Object getPayload()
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

    public Dictionary<int, AchieveInfo> AchieveList
    {
        get { return m_AchieveList; }
        set { m_AchieveList = value; }
    }

    public List<int> EndList
    {
        get { return m_EndList; }
        set { m_EndList = value; }
    }

    public long DaliyClearLeftTime
    {
        get { return m_DaliyClearLeftTime; }
        set { m_DaliyClearLeftTime = value; }
    }

    public long WeeklyClearLeftTime
    {
        get { return m_WeeklyClearLeftTime; }
        set { m_WeeklyClearLeftTime = value; }
    }

    public double DaliyCLeftSceneTime
    {
        get { return m_DaliyCLeftSceneTime; }
        set { m_DaliyCLeftSceneTime = value; }
    }

    public double WeeklyCLeftSceneTime
    {
        get { return m_WeeklyCLeftSceneTime; }
        set { m_WeeklyCLeftSceneTime = value; }
    }

    public Dictionary<int, List<MissionProperty>> MissionPropertyList
    {
        get
        {
            // Built on first read and then cached. Each row of MissionTable.StepList[1] starts a
            // group, numbered from 1, that takes that row and the rows with the following
            // consecutive IDs until GetProperty returns null. Example: starting IDs 100 and 200,
            // with rows 100 to 102 present, give group 1 = 100, 101, 102, and group 2 then starts
            // at 200.
            if (m_MissionPropertyList == null)
            {
                m_MissionPropertyList = new Dictionary<int, List<MissionProperty>>();

                // 테이블을 이용하여 그룹화
                List<MissionProperty> list = MissionTable.StepList[1];
                int grIdx = 1;
                foreach (MissionProperty info in list)
                {
                    int id = info.ID;
                    while (true)
                    {
                        MissionProperty result = Table<MissionTable, MissionProperty>.GetProperty(id);
                        if (result == null)
                            break;

                        result.Group = grIdx;

                        if (m_MissionPropertyList.ContainsKey(grIdx))
                        {
                            List<MissionProperty> _list = m_MissionPropertyList[grIdx];
                            _list.Add(result);
                            m_MissionPropertyList[grIdx] = _list;
                        }
                        else
                        {
                            List<MissionProperty> _list = new List<MissionProperty>();
                            _list.Add(result);
                            m_MissionPropertyList.Add(grIdx, _list);
                        }

                        id++;
                    }
                    grIdx++;
                }
            }

            return m_MissionPropertyList;
        }
    }

    void SendLeaderBoardPoint()
    {
        // Adds up mission counts for each non-empty leaderboard ID and submits one score per ID:
        // two missions on the same board with counts 3 and 5 submit 8.
        Dictionary<string, int> sendList = new Dictionary<string, int>();
        foreach (MissionItemInfo missionItem in m_missionList)
        {
            if (string.IsNullOrEmpty(missionItem.m_Property.A_LeaderBoardID) == true)
                continue;

            if (sendList.ContainsKey(missionItem.m_Property.A_LeaderBoardID))
                sendList[missionItem.m_Property.A_LeaderBoardID] += missionItem.m_Count;
            else
                sendList.Add(missionItem.m_Property.A_LeaderBoardID, missionItem.m_Count);
        }

        foreach (string id in sendList.Keys)
        {
            PlatformHelper.Instance.SubmitScoreOnLeaderboard(sendList[id], id);
        }

        sendList = null;
    }
}
