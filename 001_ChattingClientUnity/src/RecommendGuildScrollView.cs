/*
 * Infinite scroll view over GuildRecommendList. GuildNonMemberSequence replaces that list before
 * calling Initialize. Each recycled cell is bound to the entry at its data position.
 */
using UnityEngine;
using System.Collections.Generic;

public class RecommendGuildScrollView : CustomInfiniteScrollViewMono<RecommendGuildItem>{


    private List<GuildSimpleInfo> m_GuildRecommendList = new List<GuildSimpleInfo>();
    public List<GuildSimpleInfo> GuildRecommendList { get { return m_GuildRecommendList; } set { m_GuildRecommendList = value; } }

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
        // Skips setup while the scroll view reference is not set.
        if (null == ScrollView) return;
        ScrollView.DataNum = m_GuildRecommendList.Count;
        ScrollView.Init();
    }

    protected override RecommendGuildItem InitObject(GameObject obj, int datapos)
    {
        RecommendGuildItem objectinfo = base.InitObject(obj, datapos);
        // Cells past the end of the list are hidden, so an empty list hides every cell.
        if (null == objectinfo || m_GuildRecommendList.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }        
        obj.SetActive(true);
        objectinfo.SetUI(GuildRecommendList[datapos]);
        return objectinfo;
    }	
}
