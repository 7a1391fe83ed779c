/*
 * A party-screen row for a friend. It shows the friend's name and profile picture, a selection
 * sprite and a mercenary cooldown. Assigning Buddy runs DataInit, which loads the picture, falling
 * back to an empty-face sprite when it cannot. DataInit then sets the selection sprite and calls
 * SetFriendUsePossible. That method switches between the usable and cooling-down layouts. While
 * cooling down, it starts CheckLeftTime, which counts down and flips the row back to usable at
 * zero. Subclasses replace DataInit, OnReady and GetNickName.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class PartyFriendInfo : InfiniteObjectInfo
{
    protected const string SELECTBUTTON = "Friend_Off";
    protected const string NONEBUTTON = "Friend_On";
    /// <summary>
    /// While the select sprite shows this name, OnReady ignores clicks.
    /// </summary>
    protected const string NOTBUTTON = "Friend_Time";

    public UILabel m_RankLabel;
    public UILabel m_NameLabel;
    public UISprite m_CharacterFaceSprite;
    public GameObject m_CharacterFaceKakao;
    public UISprite m_CharacterClassSprite;
    public UISprite m_CharacterSelectSprite;

    public GameObject m_AccessObject;
    public UILabel m_AccessTime;

    public UILabel m_LeftTimeLabel;
    public GameObject m_DirectUseObject;
    public UILabel m_DirectUseLabel;

    int m_index = 0;
    BuddyInfo m_buddyInfo;
    /// <summary>
    /// DataInit also reads this flag, so a row redrawn for a new buddy keeps its selection sprite.
    /// </summary>
    bool m_isselect = false;
    bool m_isbot = false;
    /// <summary>
    /// Kept so DestoryDownLoadTexture can reach the downloader added in DataInit.
    /// </summary>
    DownloadTexture m_downloadTexture;

    public int Index
    {
        get
        {
            return m_index;
        }

        set
        {
            m_index = value;
        }
    }


    public BuddyInfo Buddy
    {
        get
        {
            return m_buddyInfo;
        }

        set
        {
            m_buddyInfo = value;
            // Assigning a buddy redraws the whole row immediately through DataInit.
            DataInit();
        }
    }

    public bool IsSelect
    {
        get
        {
            return m_isselect;
        }

        set
        {
            m_isselect = value;
            if (value)
            {
                m_CharacterSelectSprite.spriteName = SELECTBUTTON;
            }
            else
            {
                m_CharacterSelectSprite.spriteName = NONEBUTTON;
            }
        }
    }

    public bool IsBot
    {
        get
        {
            return m_isbot;
        }

        set
        {
            m_isbot = value;
        }
    }

    public void DestoryDownLoadTexture()
    {
        if(m_downloadTexture == null)
            return;

        // Sends "OnDestroy" as a message rather than destroying the component; DontRequireReceiver
        // avoids an error when nothing handles it.
        m_downloadTexture.SendMessage("OnDestroy", SendMessageOptions.DontRequireReceiver);
    }

    public virtual string GetNickName()
    {
        return m_buddyInfo.Name;
    }

    /// <summary>
    /// Used both when the buddy has no snapshot and as the failure callback for the texture
    /// download.
    /// </summary>
    void LoadFailWWW()
    {
        m_CharacterFaceSprite.gameObject.SetActive(true);
        m_CharacterFaceSprite.spriteName = FriendManager.KaoEmpty;
        m_CharacterFaceKakao.SetActive(false);
    }

    protected virtual void DataInit()
    {
        m_NameLabel.text = string.Format("{0}", m_buddyInfo.Name);

        if (string.IsNullOrEmpty(m_buddyInfo.Snapshot))
        {
            LoadFailWWW();
        } else
        {
            m_CharacterFaceSprite.gameObject.SetActive(false);
            m_CharacterFaceKakao.SetActive(true);
            m_downloadTexture = m_CharacterFaceKakao.GetComponent<DownloadTexture>();
            // Reuses an existing downloader, so repeated redraws of a recycled row do not stack
            // components.
            if (m_downloadTexture == null)
                m_downloadTexture = m_CharacterFaceKakao.AddComponent<DownloadTexture>();
            PartyManager.Instance.WaitForTexture(m_downloadTexture, m_CharacterFaceSprite, m_buddyInfo.Snapshot, null, LoadFailWWW);
        }
        

        m_CharacterClassSprite.gameObject.SetActive(false);

        // Rows without a select sprite return here and never reach SetFriendUsePossible, so they
        // show no cooldown.
        if (m_CharacterSelectSprite == null)
        {
            return;
        }

        if (m_isselect)
        {
            m_CharacterSelectSprite.spriteName = SELECTBUTTON;
        }
        else
        {
            m_CharacterSelectSprite.spriteName = NONEBUTTON;
        }

        SetFriendUsePossible();
    }

    public void SetFriendUsePossible()
    {
        SetFriendUsePossible(m_buddyInfo);
    }

    void SetFriendUsePossible(BuddyInfo info)
    {
		// Runs before the null check, so a countdown started for a previous buddy always stops
		// when the row is redrawn.
		StopAllCoroutines ();
        if (info == null)
        {
            return;
        }

        // A buddy is usable only when no mercenary seconds remain.
        FriendUsePossible(info.LeftMercenarySec == 0);

        if( info.LeftMercenarySec == 0 )
        {
            m_LeftTimeLabel.text = string.Format("00:00");
        }
        else
        {
            StartCoroutine("CheckLeftTime");
        }

        uint GEM = cPacketManager.Instance.GetUserInfoResult().Gem;
        // The label is built by GetColorLabel from the reset cost and the player's current gem
        // count.
        m_DirectUseLabel.text = GameUtil.GetColorLabel<float>(GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MERCENARY_RESET_MONEY), GEM);
    }


    //// 사용 여부
    void FriendUsePossible(bool possible)
    {
        // 사용 가능
        if (possible)
        {
            m_AccessObject.SetActive(true);

            m_NameLabel.gameObject.SetActive(true);

            m_CharacterSelectSprite.gameObject.SetActive(true);
            m_LeftTimeLabel.gameObject.SetActive(false);

            m_DirectUseObject.SetActive(false);
        }
        else
        {
            m_AccessObject.SetActive(false);

            m_NameLabel.gameObject.SetActive(false);

            m_CharacterSelectSprite.gameObject.SetActive(false);
            m_LeftTimeLabel.gameObject.SetActive(true);

            m_DirectUseObject.SetActive(true);
        }
    }

    IEnumerator CheckLeftTime()
    {
        while (true)
        {
            // Remaining = stored seconds minus real time elapsed since StartLeftTime. For example,
            // 600 s stored and 130 s elapsed gives 470 s, shown as "00:07:50".
            // realtimeSinceStartup is not affected by time scale.
            double remaintime = m_buddyInfo.LeftMercenarySec - (Time.realtimeSinceStartup - m_buddyInfo.StartLeftTime);

            if (remaintime <= 0)
            {
                FriendUsePossible(true);
                m_CharacterSelectSprite.spriteName = NONEBUTTON;
                // Writing 0 back makes later SetFriendUsePossible calls on this info take the
                // usable branch without restarting the countdown.
                m_buddyInfo.LeftMercenarySec = 0;
                m_LeftTimeLabel.text = string.Format("00:00");
                yield break;
            }

            TimeSpan remainSpan = TimeSpan.FromSeconds(remaintime);

            // TimeSpan.Hours is only the hour component (0 to 23), so whole days are not shown.
            m_LeftTimeLabel.text = string.Format("{0:D2}:{1:D2}:{2:D2}", remainSpan.Hours, remainSpan.Minutes, remainSpan.Seconds);

            yield return new WaitForSeconds(0.5f);
        }
    }

    protected virtual void OnReady()
    {
        if (m_CharacterSelectSprite.spriteName == NOTBUTTON)
        {
            return;
        }

        // Passes this row to "OnClick" handlers on this object and its ancestors.
        SendMessageUpwards("OnClick", this, SendMessageOptions.DontRequireReceiver);
    }

    void ClickUseMember()
    {
        uint GEM = cPacketManager.Instance.GetUserInfoResult().Gem;
        uint needgem = (uint)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MERCENARY_RESET_MONEY);
        // Too few gems opens the gem shop. Otherwise an OK/NO modal shows the needed gem count,
        // with null callbacks.
        if (GEM < needgem)
        {
            IngamePlay.Instance.PopupGemShop(null);
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MERCENARY_REFRESH").text, needgem), null, null, null);
        }
    }

    public void DirectUseObjectEnable(bool enable)
    {
        // Disabling the collider stops clicks on the direct-use button while it stays visible.
        m_DirectUseObject.collider.enabled = enable;
    }
}
