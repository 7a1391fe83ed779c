/*
 * Feeds a sorted guild member list into an infinite scroll view and labels each row's info button
 * according to the mode.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class MyGuildMemberScrollView : CustomInfiniteScrollViewMono <MyGuildMemberItem>
{
    #region GuildMemberInfo

    /// <summary>
    /// 길드원 정보
    /// </summary>
    List<GuildMemberInfo> m_GuildMemberList = new List<GuildMemberInfo>();

    /// <summary>
    /// Gets or sets the guild member list.
    /// </summary>
    /// <value>The guild member list.</value>
    public List<GuildMemberInfo> GuildMemberList
    {
        get { return m_GuildMemberList; }
        // The setter sorts the assigned list in place, which also reorders the caller's list: the
        // viewer's own entry comes first, then ascending JoinTime. For example, others joining at
        // 5 and 2 with the viewer at 9 gives viewer, 2, 5. Changes made later through the getter
        // are not resorted.
        set { m_GuildMemberList = value;
        m_GuildMemberList.Sort(delegate(GuildMemberInfo MemberX, GuildMemberInfo MemberY)
        {
            bool isMyX = MemberX.UserUid == cLinkManager.Instance._UserUID;
            bool isMyY = MemberY.UserUid == cLinkManager.Instance._UserUID;
            if (isMyX != isMyY)
            {
                return isMyX ? -1 : 1;
            }
            return MemberX.JoinTime.CompareTo(MemberY.JoinTime);
        });    
        }
    }
    #endregion
    bool m_IsManagement;

    public bool IsManagement
    {
        get { return m_IsManagement; }
        set { m_IsManagement = value; }
    }
    
    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        AwakeInfinite();
    }

    /// <summary>
    /// Initialize this instance.
    /// </summary>
    public override void Initialize()
    {
    
        InitInfinite();
        InitDataInfinite();
    }


    /// <summary>
    /// Inits the data infinite.
    /// </summary>
    protected override void InitDataInfinite()
    {        
        // DataNum is read from the list count at this call, so GuildMemberList should be set
        // before Initialize.
        ScrollView.DataNum = m_GuildMemberList.Count;
        ScrollView.Init();
    }

    /// <summary>
    /// Inits the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="obj">Object.</param>
    /// <param name="datapos">Datapos.</param>
    protected override MyGuildMemberItem InitObject(GameObject obj, int datapos)
    {
        MyGuildMemberItem item = base.InitObject(obj, datapos);
        // Pooled objects beyond the data, or lacking the item component, are hidden and yield
        // null.
        if (item == null || m_GuildMemberList.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }
        obj.SetActive(true);
        // IsManagement only switches the row's info label between the management and information
        // texts.
        if (m_IsManagement)
        {
            item.m_LabelInfo.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MANAGERMENT").text;
        }
        else
        {
            item.m_LabelInfo.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INFORMATION").text;
        }
        item.SetUI(m_GuildMemberList[datapos]);
        return item;

    }
}
