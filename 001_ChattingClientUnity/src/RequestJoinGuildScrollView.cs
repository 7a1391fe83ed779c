/*
 * Infinite scroll view over the join list. Its setter sorts whatever list is assigned, in place.
 * Each recycled cell is bound to the entry at its data position.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RequestJoinGuildScrollView : CustomInfiniteScrollViewMono<RequestJoinGuildItem>{

    private List<GuildJoinInfoForUser> m_GuildJoinInfolist = new List<GuildJoinInfoForUser>();
    public List<GuildJoinInfoForUser> GuildJoinInfolist {
        get { return m_GuildJoinInfolist; }
        set { 
            m_GuildJoinInfolist = value;
            // Negating CompareTo sorts RequestType in descending order: types 1, 2, 1 become 2, 1,
            // 1. The assigned list object itself is reordered.
            m_GuildJoinInfolist.Sort((x, y) =>-x.RequestType.CompareTo(y.RequestType));
        }   
    }
    
    void Awake()
    {
        AwakeInfinite();
    }
    public override void Initialize()
    {        
        InitInfinite();
        InitDataInfinite();
    }

    protected override void InitDataInfinite()
    {
        if (null == ScrollView) return;
        ScrollView.DataNum = m_GuildJoinInfolist.Count;
        ScrollView.Init();
    }

    protected override RequestJoinGuildItem InitObject(GameObject obj, int datapos)
    {
        RequestJoinGuildItem objectinfo = base.InitObject(obj, datapos);
        // Data positions beyond the list hide the cell and return null.
        if (null == objectinfo || m_GuildJoinInfolist.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }
        obj.SetActive(true);
        objectinfo.SetUI(m_GuildJoinInfolist[datapos]);
        return objectinfo;
    }	
}
