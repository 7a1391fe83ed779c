/*
 * Shows recommended SimpleBuddyInfo entries in a recycling scroll view. DataNum is set from the
 * list count, and each reused row is filled with the entry at its data position. The list starts
 * empty, and ResetInitialize re-reads its count after the base reset.
 */
using UnityEngine;
using System.Collections.Generic;

public class RecommendScrollView : CustomInfiniteScrollViewMono<RecommendListItem>
{
    List<SimpleBuddyInfo> m_BuddyList = new List<SimpleBuddyInfo>();
    public List<SimpleBuddyInfo> BuddyList
    {
        get { return m_BuddyList; }
        set { m_BuddyList = value; }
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
        ScrollView.DataNum = m_BuddyList.Count;
        ScrollView.Init();
    }

    public override void ResetInitialize()
    {
        base.ResetInitialize();
        InitDataInfinite();
    }

    protected override RecommendListItem InitObject(GameObject obj, int datapos)
    {
        RecommendListItem comp = base.InitObject(obj, datapos);

        // Positions past the last entry hide the row and return null.
        if (comp == null || BuddyList.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }

        obj.SetActive(true);
        comp.Buddy = m_BuddyList[datapos];
        return comp;
    }

}
