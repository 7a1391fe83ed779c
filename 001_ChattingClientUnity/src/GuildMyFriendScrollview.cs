using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Scroll list of the player's friends. A friend counts as invited when their UID appears in
/// GuildInviteList.
/// </summary>
public class GuildMyFriendScrollview : CustomInfiniteScrollViewMono <GuildMyFriendItem>
{
    #region buddyinfo

    /// <summary>
    /// 내 친구 정보
    /// </summary>
    List<BuddyInfo> m_BuddyList = new List<BuddyInfo>();

    /// <summary>
    /// Gets or sets the buddy list.
    /// </summary>
    /// <value>The buddy list.</value>
    public List<BuddyInfo> BuddyList
    {
        get { return m_BuddyList; }
        set { m_BuddyList = value; }
    }
    #endregion

    #region GuildInviteInfo

    /// <summary>
    /// 초대한 길드원 리스트
    /// </summary>
    List<GuildInviteInfoForMember> m_GuildInviteList = new List<GuildInviteInfoForMember>();

    /// <summary>
    /// Gets or sets the guild invite list.
    /// </summary>
    /// <value>The guild invite list.</value>
    public List<GuildInviteInfoForMember> GuildInviteList
    {
        get { return m_GuildInviteList; }
        set { m_GuildInviteList = value; }
    }
    #endregion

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
        ScrollView.DataNum = m_BuddyList.Count;
        ScrollView.Init();
    }

    /// <summary>
    /// Inits the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="obj">Object.</param>
    /// <param name="datapos">Datapos.</param>
    protected override GuildMyFriendItem InitObject(GameObject obj, int datapos)
    {
        
        GuildMyFriendItem item = base.InitObject(obj, datapos);
        if (item == null || m_BuddyList.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }
        obj.SetActive(true);
        item.SetUI(m_BuddyList[datapos], m_GuildInviteList.Exists(rx => rx.UserUid == m_BuddyList[datapos].UserUID));
        return item;
    }
}
