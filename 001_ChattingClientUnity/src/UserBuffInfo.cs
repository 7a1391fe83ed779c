/*
 * Keeps a user's timed buffs in four groups (the ExpC, event, guild and manage fields) and answers
 * which buff of a group is active and how it changes a point value. PROTOUnmarshall copies each
 * group's buff id and remaining time from the packet, stamps every group with the current
 * Time.realtimeSinceStartup, then calls SetData, which rebuilds m_BuffList from the groups whose
 * time has not yet run out. GetBuff, GetBuffTime and GetBuffPoint read only that list, so changes
 * made through the setters reach them only after SetData runs again. SetOldBuff copies the raw
 * fields of another instance into a separate snapshot object.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// User Info about Packets used in Buffs
/// </summary>
[AddComponentMenu("")]
public class UserBuffInfo
{
    /// <summary>
    /// Each group keeps a buff id, the remaining time as received, and the realtime stamp taken on
    /// receipt; the time left now is that remaining time minus the seconds elapsed since the stamp.
    /// </summary>
    int m_ExpC = 0;//캐시 BUFF
    long m_ExpCLeftTime = 0;
    double m_ExpCLeftSceneTime = 0;

    int m_EventBuff = 0;//이벤트 BUFF
    long m_EventBuffLeftTime = 0;
    double m_EventBuffLeftSceneTime = 0;
    /// <summary>
    /// The cool-time pair is copied and stamped like the others but is not read by SetData or by
    /// any lookup in this class.
    /// </summary>
    long m_EventBuffCoolTime = 0;
    double m_EventBuffCoolSceneTime = 0;

    int m_GuildBuff = 0;//길드 BUFF
    long m_GuildBuffLeftTime = 0;
    double m_GuildBuffLeftSceneTime = 0;
    long m_GuildBuffCoolTime = 0;
    double m_GuildBuffCoolSceneTime = 0;

	int m_ManageBuff = 0;//영지 BUFF
    long m_ManageBuffLeftTime = 0;
    double m_ManageBuffLeftSceneTime = 0;

    /// <summary>
    /// Rebuilt by SetData: at most one entry per group, added in the order event, cash, guild,
    /// manage, and only for groups with time left at that moment.
    /// </summary>
    List<BuffInfo> m_BuffList = new List<BuffInfo>();
	
	/// <summary>
	/// Snapshot filled by SetOldBuff; stays null until its first call.
	/// </summary>
	UserBuffInfo m_OldBuffInfo;
    public UserBuffInfo()
    {
        Clear();
    }
    /// <summary>
    /// Resets the cash and event fields and empties the list; the guild and manage fields keep
    /// their values until PROTOUnmarshall or a setter overwrites them.
    /// </summary>
    public void Clear()
    {
        m_ExpC = 0;
        m_ExpCLeftTime = 0;

        m_EventBuff = 0;
        m_EventBuffLeftTime = 0;
        m_EventBuffCoolTime = 0;
        m_EventBuffCoolSceneTime = 0;

        m_EventBuffLeftSceneTime = 0;
        m_ExpCLeftSceneTime = 0;

        m_BuffList.Clear();
    }
    
    //Begin - Mobile App
#region Protobuf
    /// <summary>
    /// Unmarshals protobuf packet data.
    /// </summary>
    public void PROTOUnmarshall(net.fenreto.dreamc.proto.UserInfoBuff protoinfo)
    {
        Clear();

        m_ExpC = protoinfo.expC;
        m_ExpCLeftTime = protoinfo.expCLeftTime;

        m_EventBuff = protoinfo.eventBuff;
        m_EventBuffLeftTime = protoinfo.eventBuffLeftTime;
        m_EventBuffCoolTime = protoinfo.eventBuffCooltime;

        m_GuildBuff = protoinfo.guildBuff;
        m_GuildBuffLeftTime = protoinfo.guildBuffLeftTime;
        m_GuildBuffCoolTime = protoinfo.guildBuffCooltime;
		
		m_ManageBuff = protoinfo.manageBuff;
        m_ManageBuffLeftTime = protoinfo.manageBuffLeftTime;

        // All stamps take the same receipt moment, so elapsed time for every group is counted from
        // when this packet was read.
        m_ExpCLeftSceneTime = Time.realtimeSinceStartup;
        m_EventBuffLeftSceneTime = Time.realtimeSinceStartup;
        m_EventBuffCoolSceneTime = Time.realtimeSinceStartup;

        m_GuildBuffLeftSceneTime = Time.realtimeSinceStartup;
        m_GuildBuffCoolSceneTime = Time.realtimeSinceStartup;
		
		m_ManageBuffLeftSceneTime = Time.realtimeSinceStartup;

        // Builds the active list right away so lookups see the new data.
        SetData();
    }
#endregion
    //End - Mobile App   

    public void SetData()
    {
        m_BuffList.Clear();

        // Seconds left now: a remaining time of 600 stamped at 100 s and read at 250 s gives 600 -
        // 150 = 450, so the buff is kept; read at 700 s it gives 0 and the group is skipped.
        double sec = (m_EventBuffLeftTime - (Time.realtimeSinceStartup - m_EventBuffLeftSceneTime));
        if (sec > 0)
        {
            BuffInfo info = new BuffInfo(m_EventBuff, m_EventBuffLeftTime, m_EventBuffLeftSceneTime, EventBuffGroupType.Event);
            m_BuffList.Add(info);
        }

        sec = (m_ExpCLeftTime - (Time.realtimeSinceStartup - m_ExpCLeftSceneTime));
        if (sec > 0)
        {
            BuffInfo info = new BuffInfo(m_ExpC, m_ExpCLeftTime, m_ExpCLeftSceneTime, EventBuffGroupType.Cash);
            m_BuffList.Add(info);
        }
        sec = (m_GuildBuffLeftTime - (Time.realtimeSinceStartup - m_GuildBuffLeftSceneTime));
        if (sec > 0)
        {
            BuffInfo info = new BuffInfo(m_GuildBuff, m_GuildBuffLeftTime, m_GuildBuffLeftSceneTime, EventBuffGroupType.Guild);
            m_BuffList.Add(info);
        }
		
		sec = (m_ManageBuffLeftTime - (Time.realtimeSinceStartup - m_ManageBuffLeftSceneTime));
        if (sec > 0)
        {
            BuffInfo info = new BuffInfo(m_ManageBuff, m_ManageBuffLeftTime, m_ManageBuffLeftSceneTime, EventBuffGroupType.Manage);
            m_BuffList.Add(info);
        }
		
    }
    //캐시 BUFF
    public int ExpC { get { return m_ExpC; } set { m_ExpC = value; } }
    public long ExpCLeftTime { get { return m_ExpCLeftTime; } set { m_ExpCLeftTime = value; } }
    public double ExpCLeftSceneTime { get { return m_ExpCLeftSceneTime; } set { m_ExpCLeftSceneTime = value; } }

    //이벤트 BUFF
    public int EventBuff { get { return m_EventBuff; } set { m_EventBuff = value; } }
    public long EventBuffLeftTime { get { return m_EventBuffLeftTime; } set { m_EventBuffLeftTime = value; } }
    public double EventBuffLeftSceneTime { get { return m_EventBuffLeftSceneTime; } set { m_EventBuffLeftSceneTime = value; } }
    public long EventBuffCoolTime { get { return m_EventBuffCoolTime; } set { m_EventBuffCoolTime = value; } }
    public double EventBuffCoolSceneTime { get { return m_EventBuffCoolSceneTime; } set { m_EventBuffCoolSceneTime = value; } }

    //길드 BUFF
    public int GuildBuff { get { return m_GuildBuff; } set { m_GuildBuff = value; } }
    public long GuildBuffLeftTime { get { return m_GuildBuffLeftTime; } set { m_GuildBuffLeftTime = value; } }
    public double GuildBuffLeftSceneTime { get { return m_GuildBuffLeftSceneTime; } set { m_GuildBuffLeftSceneTime = value; } }
    public long GuildBuffCoolTime { get { return m_GuildBuffCoolTime; } set { m_GuildBuffCoolTime = value; } }
    public double GuildBuffCoolSceneTime { get { return m_GuildBuffCoolSceneTime; } set { m_GuildBuffCoolSceneTime = value; } }
	
    //영지 BUFF
    public int ManageBuff { get { return m_ManageBuff; } set { m_ManageBuff = value; } }
    public long ManageBuffLeftTime { get { return m_ManageBuffLeftTime; } set { m_ManageBuffLeftTime = value; } }
    public double ManageBuffLeftSceneTime { get { return m_ManageBuffLeftSceneTime; } set { m_ManageBuffLeftSceneTime = value; } }

    public List<BuffInfo> BuffList { get { return m_BuffList; } set { m_BuffList = value; } }

    public UserBuffInfo OldBuffInfo
    {
        get
        {
            return m_OldBuffInfo;
        }
    }

    /// <summary>
    /// Returns the table property of the group's listed buff only when the entry exists, the
    /// property is found, its BuffType shares at least one flag bit with buffType, and
    /// GameUtil.GetLeftTime still reports time left; any failed step returns null.
    /// </summary>
    public EventBuffProperty GetBuff(EventBuffGroupType groupType, EventBuffType buffType)
    {
        BuffInfo info = m_BuffList.Find((rx) => rx.BuffGroup == groupType);
        if (info == null)
        {
            return null;
        }

        EventBuffProperty prop = Table<EventBuffTable, EventBuffProperty>.GetProperty(info.buffID);
        if (prop == null)
        {
            return null;
        }

        if ((prop.BuffType & buffType) == 0)
        {
            return null;
        }

        double t = GameUtil.GetLeftTime(info.LeftTime, info.SceneTime);
        if (t <= 0)
        {
            return null;
        }
        return prop;
    }

    /// <summary>
    /// Time left for the group's listed buff as given by GameUtil.GetLeftTime, truncated toward
    /// zero by the cast; a group absent from the list gives 0.
    /// </summary>
    public long GetBuffTime(EventBuffGroupType groupType)
    {
        BuffInfo info = m_BuffList.Find((rx) => rx.BuffGroup == groupType);
        if (info == null)
        {
            return 0;
        }

        return (long)GameUtil.GetLeftTime(info.LeftTime, info.SceneTime);
    }

	/// <summary>
	/// Copies every scalar field of buff, stamps included, into the snapshot, creating it on first
	/// use; the snapshot's BuffList is not rebuilt, so it stays empty unless SetData is called on
	/// it. A null buff throws NullReferenceException.
	/// </summary>
	public void SetOldBuff(UserBuffInfo buff)
	{
        if (m_OldBuffInfo == null)
        {
            m_OldBuffInfo = new UserBuffInfo();            
        }

        m_OldBuffInfo.ExpC = buff.ExpC;
        m_OldBuffInfo.ExpCLeftTime = buff.ExpCLeftTime;

        m_OldBuffInfo.EventBuff = buff.EventBuff;
        m_OldBuffInfo.EventBuffLeftTime = buff.EventBuffLeftTime;
        m_OldBuffInfo.EventBuffCoolTime = buff.EventBuffCoolTime;

        m_OldBuffInfo.GuildBuff = buff.GuildBuff;
        m_OldBuffInfo.GuildBuffLeftTime = buff.GuildBuffLeftTime;
        m_OldBuffInfo.GuildBuffCoolTime = buff.GuildBuffCoolTime;

        m_OldBuffInfo.ManageBuff = buff.ManageBuff;
        m_OldBuffInfo.ManageBuffLeftTime = buff.ManageBuffLeftTime;

        m_OldBuffInfo.ExpCLeftSceneTime = buff.ExpCLeftSceneTime;
        m_OldBuffInfo.EventBuffLeftSceneTime = buff.EventBuffLeftSceneTime;
        m_OldBuffInfo.EventBuffCoolSceneTime = buff.EventBuffCoolSceneTime;

        m_OldBuffInfo.GuildBuffLeftSceneTime = buff.GuildBuffLeftSceneTime;
        m_OldBuffInfo.GuildBuffCoolSceneTime = buff.GuildBuffCoolSceneTime;
        m_OldBuffInfo.ManageBuffLeftSceneTime = buff.ManageBuffLeftSceneTime;
	}

    /// <summary>
    /// Applies the active buff's percentage from EventBuffTable.GetPoint to BasePoint; with no
    /// matching active buff, or a bufftype other than the two cases below, BasePoint comes back
    /// unchanged.
    /// </summary>
    public int GetBuffPoint(EventBuffGroupType groupType, EventBuffType bufftype, int BasePoint)
    {
        EventBuffProperty prop = GetBuff(groupType, bufftype);
        if (prop == null)
        {
            return BasePoint;
        }

        int point = EventBuffTable.GetPoint(prop);

        int ret = BasePoint;
        switch (bufftype)
        {
            case EventBuffType.ENCHANT_POINT_UP:
                // With BasePoint 200 and point 10 this gives 200 * 1.1 = 220, and ENCHANT_SALE
                // gives 200 * 0.9 = 180; the int cast truncates toward zero.
                ret = (int)(BasePoint * (1.0f + ((float)point / 100.0f)));
                break;
            case EventBuffType.ENCHANT_SALE:
                ret = (int)(BasePoint * (1.0f - ((float)point / 100.0f)));
                break;
        }

        return ret;
    }

};
