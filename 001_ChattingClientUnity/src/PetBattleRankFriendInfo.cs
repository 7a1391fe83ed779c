/*
 * Row widget for one entry of a pet battle ranking or an unlimited ranking. It fills the inherited
 * user display from the ranker record it was last given. Each Init overload keeps its record, and
 * OnBtnHome later forwards that stored record to MessageEventObject.
 */
using UnityEngine;

public class PetBattleRankFriendInfo : RankFriendInfo
{
    public UILabel m_TimeLabel;

    RankerInfo m_oldrankerInfo;
    UnlimitedRankerInfo m_oldunlimitedrankderInfo;

    public void Init(RankerInfo rankderinfo)
    {
        // Binding the same record instance again does nothing; the check compares references, not
        // contents.
        if (m_oldrankerInfo == rankderinfo)
            return;

        m_oldrankerInfo = rankderinfo;

        // A null or empty nick falls back to the UserUID as text, so UID 1024 shows as "1024".
        SetUserInfo(
            rankderinfo.UserUID,
            string.IsNullOrEmpty(rankderinfo.Nick) ? string.Format("{0}", rankderinfo.UserUID) : rankderinfo.Nick,
            rankderinfo.Rank,
            rankderinfo.Point);
    }

    public void Init(UnlimitedRankerInfo rankerinfo)
    {
        if (m_oldunlimitedrankderInfo == rankerinfo)
            return;

        m_oldunlimitedrankderInfo = rankerinfo;

        SetUserInfo(
            rankerinfo.UserUID,
            string.IsNullOrEmpty(rankerinfo.Nick) ? string.Format("{0}", rankerinfo.UserUID) : rankerinfo.Nick,
            rankerinfo.Rank,
            rankerinfo.Point);
    }

    protected void OnBtnHome()
    {
        if( MessageEventObject == null )
            return;

        // A bound pet battle record takes precedence. The unlimited record is sent only when no
        // pet battle record has been bound.
        if (m_oldrankerInfo != null)
            MessageEventObject.SendMessage("OnBtnPetRankHome",m_oldrankerInfo,SendMessageOptions.DontRequireReceiver);
        else if (m_oldunlimitedrankderInfo != null)
            MessageEventObject.SendMessage("OnBtnUnlimitedRankHome", m_oldunlimitedrankderInfo, SendMessageOptions.DontRequireReceiver);

    }

    protected override void OnClick()
    {

    }

}
