/*
 * Shows one friend row: when a BuddyInfo is assigned, the row fills its labels, picture and medal,
 * and it runs a coroutine that keeps the energy-send button locked until the buddy's send cooldown
 * runs out. The checkbox state lives in a UID list held by the friend list sequence's first tab,
 * not in the row, and Check copies it back onto the sprite. Button handlers confirm through modal
 * dialogs, then pass the buddy's UID to the link manager for sending energy, visiting a home or
 * removing a friend.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FriendListItem : InfiniteObjectInfo
{
    private FriendListSequence m_Sequence;

    /// <summary>
    /// Looked up once from the game state machine and cached; the FriendListUIState must already be
    /// registered when any row first needs it.
    /// </summary>
    private FriendListSequence Sequence
    {
        get
        {
            if (m_Sequence == null)
            {
                FriendListUIState state = Main.Instance.Machine.GetState2<FriendListUIState>(StateGroupType.Game, StateType.Game_FriendListUIState);
                m_Sequence = state.GetUISequence<FriendListSequence>();
            }

            return m_Sequence;
        }
    }

    private BuddyInfo m_Buddy = null;

    /// <summary>
    /// Assigning a buddy rebuilds the whole row at once, so the row is only ready after a set.
    /// </summary>
    public BuddyInfo Buddy
    {
        get
        {
            return m_Buddy;
        }
        set
        {
            m_Buddy = null;
            m_Buddy = value;
            UISetting();
        }
    }

    public UISprite m_SpriteMark;
    public UILabel m_LabelTrophy;
    public UISprite m_KakaoEmpty;
	public UITexture m_KakaoPicture;
    public UISprite m_PetMedal;
    public UILabel m_LabelName;
    public UILabel m_LabelLoginDate;
    public UILabel m_BtnLabelOff;
    public GameObject m_BtnSendOff;
    public UILabel m_BtnLabelSend;
    public UIButton m_BtnSend;
    public CheckBox m_Check;

    Dictionary<STRTYPE, string> m_IngameStr = new Dictionary<STRTYPE, string>();

    [System.Serializable]
    public class CheckBox
    {
        public GameObject m_Object;
        public UISprite m_BackSprite;
        public UISprite m_EnableSprite;
        TweenAlpha m_EnableAlpha;

        private bool m_Value;
        public bool value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_EnableSprite.gameObject.SetActive(value);
                m_Value = value;
            }
        }

        public bool isEnabled
        {
            get
            {
                Collider col = m_Object.collider;
                return col && col.enabled;
            }
            set
            {
                Collider col = m_Object.collider;
                if (value) //활성화
                {
                    m_BackSprite.color = Color.white;
                }
                else
                {
                    // An alpha below one dims the backing sprite to show the box can't be clicked
                    // right now.
                    m_BackSprite.color = new Color(1f, 1f, 1f, 0.48039215686f);
                }

                if(col != null)
                col.enabled = value;
            }
        }
    };

    enum STRTYPE
    {
        SEND = 0,
        ACTIVITY_ENERGYSEND,
        ACTIVITY_SENDKAKAO,
        ALREADYSEND,
        KAOMESSAGEREJEC,
        REOMOVE_FRIEND,
        MAX,
    };

    /// <summary>
    /// Each enum name is used as the message table key, and MAX only bounds the loop, so it gets no
    /// entry; the button handlers read these strings, so they need Start to have run.
    /// </summary>
    void Start()
    {
        //Table에서 불러오려함                
        for (int i = 0; i < (int)STRTYPE.MAX; ++i)
        {
            string str = ((STRTYPE)i).ToString();
            m_IngameStr.Add((STRTYPE)i, Table<InGameMessageTable, GameMessage>.GetProperty(str).text);
        }
    }

    void LoadFailWWW()
    {
        m_KakaoEmpty.gameObject.SetActive(true);
        m_KakaoEmpty.spriteName = FriendManager.KaoEmpty;
        m_KakaoPicture.gameObject.SetActive(false);
    }

    #region UI Setting
    void UISetting()
    {
        this.gameObject.SetActive(true);
        m_Check.value = false;

        // Other friend types leave the picture as it was.
        if (m_Buddy.FriendType == e_FriendType.SOCIAL) //캐릭터가 없을수 있으니까
        {
            SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, m_Buddy.Snapshot, new Vector2(75, 75));
        }
        else if (m_Buddy.FriendType == e_FriendType.GAME)
        {
            SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, string.Empty, new Vector2(75, 75));
        }
		
        m_LabelTrophy.text = string.Format("{0}", m_Buddy.SeizerTrophy);

        // SeizerMarkGrade indexes the medal list directly, so it must be within that list's range.
        m_SpriteMark.spriteName = SeizerMedalTable.MedalList[m_Buddy.SeizerMarkGrade].IconName;

        TimeSpan ts = TimeSpan.FromSeconds(m_Buddy.LastLoginPassSec);
        SingletonMonoBehaviour<FriendManager>.Instance.SetFriendLastLoginLabel(m_LabelLoginDate, ts);
        m_LabelName.text = GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID);

        Check();

        // Stopping by name first keeps at most one countdown running when the buddy is set again.
        StopCoroutine("SendTime");
        StartCoroutine("SendTime");
    }
    #endregion

    void OnDisable()
    {
        StopCoroutine("SendTime");
    }

    #region Btn Event
    /// <summary>
    /// Re-syncs the visible checkbox from the shared list; it is also the callback of the
    /// already-sent dialog.
    /// </summary>
    void Check()
    {
        if (Sequence.m_Tab1.m_CheckList.Contains(m_Buddy.UserUID))
        {
            m_Check.value = true;
        }
        else
        {
            m_Check.value = false;
        }
    }

    /// <summary>
    /// Remaining cooldown is the server's seconds left minus the time passed since it was recorded:
    /// with 3600 left, recorded at 100 and now at 160, 3540 seconds remain. The label updates once
    /// a second, and the loop exits after unlocking the button and checkbox.
    /// </summary>
    IEnumerator SendTime()
    {
        yield return new WaitForSeconds(0.1f);

        while (true)
        {
            //활성화
            double LeftTime = m_Buddy.SendEnergyMailLeftSec - (Time.realtimeSinceStartup - m_Buddy.SendEnergyMailSceneTime);
            if (LeftTime <= 0)
            {
                m_BtnLabelSend.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEND").text;
                m_BtnSendOff.SetActive(false);
                m_BtnSend.gameObject.SetActive(true);
                m_Check.isEnabled = true;
                break;
            }

            TimeSpan ts = TimeSpan.FromSeconds(LeftTime);

            //비활성
            m_Check.isEnabled = false;
            m_BtnSendOff.gameObject.SetActive(true);
            m_BtnSend.gameObject.SetActive(false);
            // The cast drops the fraction, so 3540.7 shows as 3540 seconds.
            m_BtnLabelOff.text = GameUtil.GetTimeStr((long)LeftTime);

            yield return new WaitForSeconds(1f);
        }

        yield break;
    }


    /// <summary>
    /// Uses the same cooldown formula; while it is positive the buddy can't be selected, and
    /// otherwise each click adds or removes the UID from the shared list.
    /// </summary>
    void OnBtnCheck()
    {
        double leftTime = m_Buddy.SendEnergyMailLeftSec - (Time.realtimeSinceStartup - m_Buddy.SendEnergyMailSceneTime);
        if(leftTime > 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, m_IngameStr[STRTYPE.ALREADYSEND], Check);
            return;
        }

        if (!Sequence.m_Tab1.m_CheckList.Contains(m_Buddy.UserUID))
        {
            Sequence.m_Tab1.m_CheckList.Add(m_Buddy.UserUID);
        }
        else
        {
            Sequence.m_Tab1.m_CheckList.Remove(m_Buddy.UserUID);
        }
        Check();
    }

    void OnBtnActivityEnergy()
    {
        // Nothing happens if the manager no longer holds this UID, and social friends get one more
        // message line in the confirmation.
        if (SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(m_Buddy.UserUID))
        {
            BuddyInfo info = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[m_Buddy.UserUID];

            if(info.FriendType == e_FriendType.SOCIAL)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID) + "\n" + m_IngameStr[STRTYPE.ACTIVITY_ENERGYSEND] + "\n" + m_IngameStr[STRTYPE.ACTIVITY_SENDKAKAO], OnBtnActivitySend);
            }
            else if(info.FriendType == e_FriendType.GAME)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID) + "\n" + m_IngameStr[STRTYPE.ACTIVITY_ENERGYSEND], OnBtnActivitySend);
            }
        }
    }

    void OnBtnActivitySend()
    {
        // Sends as a one-element list, so a single send goes through the same call as a batch.
        List<long> list = new List<long>();
        list.Add(m_Buddy.UserUID);
        cLinkManager.Instance.TrySendEnergyMail(list);
    }

    void OnBtnHome()
    {
        cLinkManager.Instance.TryGetBuddyHomeUserInfo(m_Buddy.UserUID, m_Buddy.Name);
    }

    void OnBtnDelete()
    {
        // The removal message takes the buddy's name as its first format argument.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(m_IngameStr[STRTYPE.REOMOVE_FRIEND], m_Buddy.Name), RemoveBuddy);
    }

    void RemoveBuddy()
    {
        cLinkManager.Instance.TryRemoveBuddy(m_Buddy.UserUID, m_Buddy.Name);
    }
    #endregion
}
