/*
 * One row of the friend ranking list. SetUserInfo marks the local user's row, chosen by comparing
 * the UID with cLinkManager's user UID: it gets the "my" sprites and text and its home button is
 * hidden. Clicking a row asks cLinkManager for the PvP pet info of the buddy set through Init.
 */
using UnityEngine;
using System;

public class RankFriendInfo : InfiniteObjectInfo
{
    private enum Type
    {
        BG_NONE,
        BG_MY,

        RANK_NONE,
        RANK_MY,

        MAX
    }

    public UILabel      m_RankLabel;
    public UILabel      m_NameLabel;
    public UILabel      m_WinLabel;

    public UISprite     m_BGSprite;
    public UISprite     m_RankSprite;

    BuddyInfo           m_mybuddyInfo;
    public GameObject   m_HomeBtn;

    /// <summary>
    /// Sprite names indexed by Type, so the array needs the four entries in enum order: BG_NONE,
    /// BG_MY, RANK_NONE, RANK_MY.
    /// </summary>
    public string[] BGName = new string[(int)Type.MAX];

    protected void SetUserInfo(long UID, string name, int rank, int wincount)
    {
        if (UID.CompareTo(cLinkManager.Instance._UserUID) == 0)
        {
            m_BGSprite.spriteName = BGName[(int)Type.BG_MY];
            m_RankSprite.spriteName = BGName[(int)Type.RANK_MY];
            m_RankLabel.text = string.Format("my");
            m_HomeBtn.SetActive(false);
        }
        else
        {
            m_BGSprite.spriteName = BGName[(int)Type.BG_NONE];
            m_RankSprite.spriteName = BGName[(int)Type.RANK_NONE];
            m_RankLabel.text = string.Format("{0}", rank);
            m_HomeBtn.SetActive(true);
        }

        m_NameLabel.text = GameUtil.GetNameLimited(name, 0);
        m_WinLabel.text = string.Format("{0}pt", wincount);
    }

    public void Init(BuddyInfo buddyinfo)
    {
        // Passing the same instance again, by reference, leaves the row unchanged.
        if ((object)m_mybuddyInfo == (object)buddyinfo)
        {
            return;
        }

        m_mybuddyInfo = buddyinfo;
    }

    private void OnBtnHome()
    {
    }

    protected virtual void OnClick()
    {
		// m_mybuddyInfo must have been set by Init before the row is clicked.
		cLinkManager.Instance.GetPvpPetInfo(m_mybuddyInfo.UserUID, true);
    }
}
