using UnityEngine;

public class AchieveInfo
{
    private int m_AchiedvID;
    private int m_Count;

    public AchieveInfo()
    {
        Clear();
    }

    public void Clear()
    {
        m_AchiedvID = 0;
        m_Count = 0;
    }

    public void HTTPUnmarshall(JSONObject jObject)
    {
        // A null reply leaves the current id and count as they are; it does not clear them.
        if (jObject == null)
        {
            return;
        }

        jObject.Read(ref m_AchiedvID, "AchieveId");
        jObject.Read(ref m_Count, "Count");
    }

    public void PROTOUnmarshall(net.fenreto.dreamc.proto.Achieve proto)
    {
        if (proto == null)
        {
            return;
        }

        m_AchiedvID = proto.achieveId;
        m_Count = proto.count;
    }

    /// <summary>
    /// A live update overwrites both fields, so the incoming count replaces the stored count and is
    /// not added to it.
    /// </summary>
    public void PROTOUnmarshall(net.fenreto.dreamc.proto.NotifyUpdateAchieve proto)
    {
        m_AchiedvID = proto.achieveId;
        m_Count = proto.count;
    }

    public int AchiedvID { get { return m_AchiedvID; } set { m_AchiedvID = value; } }
    public int Count { get { return m_Count; } set { m_Count = value; } }
    // The mission row of MissionTable this progress is for.
    public int MissionID { get { return m_AchiedvID; } }
    // Handed on to MissionItemInfo.R1; the protocol sends no value for it, so it stays 0.
    public int R1 { get; set; }
}
