using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Recycled scroll list of guild join requests. Assigning a new list takes effect only after
/// Initialize.
/// </summary>
public class GuildJoinRequestScrollView : CustomInfiniteScrollViewMono<GuildJoinRequestItem>
{
    #region GuildJoinRequestInfo

    /// <summary>
    /// 내 친구 길드 요청 정보
    /// </summary>
    List<GuildJoinRequestInfo> m_GuildJoinRequestInfo = new List<GuildJoinRequestInfo>();

    /// <summary>
    /// Gets or sets the guild join request list.
    /// </summary>
    /// <value>The guild join request list.</value>
    public List<GuildJoinRequestInfo> GuildJoinRequestInfo
    {
        get { return m_GuildJoinRequestInfo; }
        set { m_GuildJoinRequestInfo = value; }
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
        ScrollView.DataNum = m_GuildJoinRequestInfo.Count;
        ScrollView.Init();
    }

    /// <summary>
    /// Inits the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="obj">Object.</param>
    /// <param name="datapos">Datapos.</param>
    protected override GuildJoinRequestItem InitObject(GameObject obj, int datapos)
    {
        GuildJoinRequestItem item = base.InitObject(obj, datapos);
        if (item == null || m_GuildJoinRequestInfo.Count - 1 < datapos)
        {
            obj.SetActive(false);
            return null;
        }

        obj.SetActive(true);
        item.SetUI(m_GuildJoinRequestInfo[datapos]);
        return item;
    }
}
