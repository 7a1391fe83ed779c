/*
 * Lists the pets of the player's friends in a recycling scroll view and lets the user re-sort them
 * by pet level or star grade. Awake registers ItemSetCall as the scroll view's per-row callback.
 * OnActivateWindow then collects the row components and restarts the LoadBuddyList coroutine. That
 * coroutine fills m_FriendBuddyList from the friend manager. This list is the shared state:
 * ItemSetCall reads it by scroll position, and the two sort handlers reorder it before calling
 * InitData to refresh the rows.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FriendSelectSequence : GameSeqence
{
    const string ActiveSpriteName = "BTN_Popup8";
    const string DeActiveSpriteName = "BTN_Popup9";

    public GameObject m_scrollObject;
    public GameObject m_listObject;
    /// <summary>
    /// Row components found under m_listObject, ordered by GameObject name with a culture-aware
    /// string comparison.
    /// </summary>
    List<PartyFriendPetInfo> m_FriendList;
    private InfiniteScrollView m_scrollView;

    public UILabel m_LabelFriendCount;
    /// <summary>
    /// Only buddies with a non-zero PetIndex, in the current sort order; ItemSetCall indexes it
    /// directly by scroll position.
    /// </summary>
    List<BuddyInfo> m_FriendBuddyList = new List<BuddyInfo>();

    private float m_sortTime;
    /// <summary>
    /// The direction flags are independent, so switching between level and grade sorting keeps each
    /// one's last direction.
    /// </summary>
    private bool m_levelsort = false;
    private bool m_gradesort = false;

    public UISprite m_GradeBtnSprite;
    public UISprite m_LevelBtnSprite;

    void Awake()
    {
        m_scrollView = m_scrollObject.GetComponent<InfiniteScrollView>();
        // Set in Awake so the callback is in place before any InitData call fills rows.
        m_scrollView.SetCall = ItemSetCall;
    }

    void OnActivateWindow()
    {
        Initialize();
        InitScrollView();
        InitFriendBuddy();
    }

    void Initialize()
    {

    }

    void InitScrollView()
    {
        PartyFriendPetInfo[] petinfos = m_listObject.GetComponentsInChildren<PartyFriendPetInfo>();
        m_FriendList = new List<PartyFriendPetInfo>(petinfos);
        m_FriendList.Sort((x, y) => { return x.gameObject.name.CompareTo(y.gameObject.name); });

        GameObject messageObject = this.gameObject;

        foreach (PartyFriendPetInfo partyinfo in m_FriendList)
        {
            partyinfo.MessageEventObject = messageObject;
        }
    }

    void InitFriendBuddy()
    {
        // Stopping by name first ends a load still in progress, so reopening the window never runs
        // two loops appending into the same list.
        StopCoroutine("LoadBuddyList");
        StartCoroutine("LoadBuddyList");
    }

    private IEnumerator LoadBuddyList()
    {
        StartKakaoWait();

        m_FriendBuddyList.Clear();
        int count = 0;
        foreach(long uid in SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Keys)
        {
            // Buddies without a pet are skipped and do not count toward the batch size below.
            if (SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[uid].PetIndex == 0)
                continue;

            m_FriendBuddyList.Add(SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[uid]);
            count++;
            // Yields 0.1 s after every 50 added entries; with 120 pet-owning buddies it pauses
            // after the 50th and 100th, 0.2 s in all.
            if (count%50 == 0)
            {
                yield return new WaitForSeconds(0.1f);
            }
        }
        StopKakaoWait();

        // DataNum must be set before InitData so the view knows how many positions exist.
        m_scrollView.DataNum = m_FriendBuddyList.Count;
        m_scrollView.InitData();

        m_LabelFriendCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_COUNT").text, m_FriendBuddyList.Count);
    }

    void OnClickSortLevel()
    {
        if (m_sortTime + 5 < Time.deltaTime)
        {
            return;
        }

        m_GradeBtnSprite.spriteName = DeActiveSpriteName;
        m_LevelBtnSprite.spriteName = ActiveSpriteName;

        // Each click flips the direction: the first click sorts descending (y compared with x),
        // the next ascending.
        m_levelsort = !m_levelsort;
        m_sortTime = Time.deltaTime;
        if (m_levelsort)
        {
            // List.Sort is not stable, so pets with equal levels may swap places between clicks.
            m_FriendBuddyList.Sort((x, y) => { return (y.PetLevel).CompareTo(x.PetLevel); });
        }
        else
        {
            m_FriendBuddyList.Sort((x, y) => { return (x.PetLevel).CompareTo(y.PetLevel); });
        }
        // The count is unchanged by sorting, so DataNum needs no update before refreshing.
        m_scrollView.InitData();        
    }

    void OnClickSortGrade()
    {
        if (m_sortTime + 5 < Time.deltaTime)
        {
            return;
        }

        m_GradeBtnSprite.spriteName = ActiveSpriteName;
        m_LevelBtnSprite.spriteName = DeActiveSpriteName;

        m_gradesort = !m_gradesort;
        m_sortTime = Time.deltaTime;
        if (m_gradesort)
        {
            m_FriendBuddyList.Sort((x, y) => 
            {
                // Star grade is looked up in the pet table on every comparison, not stored on the
                // buddy.
                PetProperty xprop = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
                PetProperty yprop = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
                 return (yprop.Star).CompareTo(xprop.Star); 
            });
        }
        else
        {
            m_FriendBuddyList.Sort((x, y) =>
            {
                PetProperty xprop = Table<PetTable, PetProperty>.GetProperty(x.PetIndex);
                PetProperty yprop = Table<PetTable, PetProperty>.GetProperty(y.PetIndex);
                return (xprop.Star).CompareTo(yprop.Star);
            });
        }
        m_scrollView.InitData();
    }

    void ItemSetCall(GameObject Obj, int DataPos)
    {
        // Positions past the end, such as 3 or more with three entries, hide the row instead of
        // indexing out of range.
        if (m_FriendBuddyList.Count <= DataPos)
        {
            Obj.SetActive(false);
            return;
        }

        Obj.SetActive(true);
        PartyFriendPetInfo friendswitch = Obj.GetComponent<PartyFriendPetInfo>();
        // Assigning MyBuddyInfo makes the row redraw itself from this buddy.
        friendswitch.MyBuddyInfo = m_FriendBuddyList[DataPos];
    }

    void OnClickBack()
    {
        IngamePlay.Instance.GameReturnBack();
    }
}
