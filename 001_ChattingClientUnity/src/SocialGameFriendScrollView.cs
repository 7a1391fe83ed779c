/*
 * Lists SocialUserInfo game friends in a recycling scroll view. DataNum comes from SocialFriend's
 * count. Each in-range row gets its entry through SetUI, which also sets its lock and invite
 * markers, before the row is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialGameFriendScrollView : CustomInfiniteScrollViewMono<SocialGameFriendItem>
{
    private List<SocialUserInfo> m_SocialFriend = new List<SocialUserInfo>();
    public List<SocialUserInfo> SocialFriend
    {
        get { return m_SocialFriend; }
        set { m_SocialFriend = value; }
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
        ScrollView.DataNum = m_SocialFriend.Count;
        ScrollView.Init();
    }

    protected override SocialGameFriendItem InitObject(GameObject obj, int datapos)
    {
        SocialGameFriendItem comp = base.InitObject(obj, datapos);

        // Rows past the end of the list are hidden and return null.
        if (comp == null || m_SocialFriend.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }

        comp.SetUI(m_SocialFriend[datapos]);

        obj.SetActive(true);
        return comp;
    }

}
