/*
 * Lists SocialUserInfo invite candidates in a recycling scroll view. InitDataInfinite sets DataNum
 * from InviteList's count. InitObject passes each in-range entry to the row's SetUI before showing
 * it and hides rows past the list's end.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialFriendInviteScrollView : CustomInfiniteScrollViewMono<SocialFriendInviteItem>
{
    private List<SocialUserInfo> m_InviteList = new List<SocialUserInfo>();
    public List<SocialUserInfo> InviteList
    {
        get { return m_InviteList; }
        set { m_InviteList = value; }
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
        ScrollView.DataNum = m_InviteList.Count;
        ScrollView.Init();
    }

    protected override SocialFriendInviteItem InitObject(GameObject obj, int datapos)
    {
        SocialFriendInviteItem comp = base.InitObject(obj, datapos);

        if (comp == null || m_InviteList.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }

        // SetUI runs while the row may still be inactive; the row is activated only afterwards.
        comp.SetUI(m_InviteList[datapos]);

        obj.SetActive(true);
        return comp;
    }
}
