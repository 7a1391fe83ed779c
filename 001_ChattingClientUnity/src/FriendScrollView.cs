/*
 * Shows a BuddyInfo list in a recycling scroll view. The list's count becomes DataNum, and each
 * reused row is filled with the buddy at its data position. BuddyList has no default value, so it
 * must be set before Initialize or Reset.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendScrollView : CustomInfiniteScrollViewMono<FriendListItem>
{
    List<BuddyInfo> m_BuddyList;
    public List<BuddyInfo> BuddyList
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
        ScrollView.scroll.Scroll(0.01f);
        InitInfinite();
        InitDataInfinite();
    }

    protected override void InitDataInfinite()
    {
        ScrollView.DataNum = m_BuddyList.Count;
        ScrollView.Init();
    }

    public override void Reset()
    {
        ScrollView.DataNum = m_BuddyList.Count;
        base.Reset();
    }

    protected override FriendListItem InitObject(GameObject obj, int datapos)
    {
        FriendListItem comp = base.InitObject(obj, datapos);

        // With 5 buddies, datapos 5 gives 4 < 5, so the row is hidden and yields null.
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
