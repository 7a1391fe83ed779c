/*
 * Shows a scrollable friend list for PvP. Each time the window activates, a coroutine copies the
 * FriendManager buddies, adds the player's own entry last and numbers every entry by its 1-based
 * position. After that it initializes the infinite scroll, whose InitObject binds rows to entries
 * by index. A boast list records user ids without duplicates. A start-info-clear result returns to
 * the PvP mode state when it succeeds and shows an error otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PvpLastWeekSequence : InfiniteScrollViewMono<PvpFriendInfo>
{
    //보스트 해준 대상들...
    List<long> m_boastList = new List<long>();
    List<BuddyInfo> m_buddyList = new List<BuddyInfo>();
    Dictionary<BuddyInfo, int> m_ranklist = new Dictionary<BuddyInfo, int>();

    /// <summary>
    /// Duplicate ids are ignored, so IsBoast lookups see each id at most once.
    /// </summary>
    public void AddBoast(long uid)
    {
        if (IsBoast(uid))
        {
            return;
        }
        m_boastList.Add(uid);
    }

    public bool IsBoast(long uid)
    {
        return m_boastList.Contains(uid);
    }

    private void Awake()
    {
        AwakeInfinite();
    }

    void Start()
    {
        if (IngamePlay.Instance == null)
        {
            return;
        }
        cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_PvpStartInfoClearResult, new HTTPPacketExecute(PvpStartInfoClearResult));

        AddPacketAction((uint)ePacketID.PKT_PvpStartInfoClear, (uint)ePacketID.PKT_PvpStartInfoClearResult);
    }

    private void OnActivateWindow()
    {
        // Restarting the loader stops a previous run that would otherwise add to the same
        // m_buddyList.
        StopCoroutine("LoadBuddyList");
        StartCoroutine("LoadBuddyList");
    }

    IEnumerator LoadBuddyList()
    {
        StartKakaoWait();

        m_buddyList.Clear();
        int count = 0;
        foreach (BuddyInfo info in SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values)
        {
            m_buddyList.Add(info);

            count++;
            // Pauses 0.1 seconds after every 50 buddies copied, e.g. after the 50th and the 100th.
            if( count % 50 == 0)
            {
                yield return new WaitForSeconds(0.1f);
            }
        }

        // The player's own entry is appended after all friends, so its rank index equals the list
        // count.
        BuddyInfo mybuddy = cLinkManager.Instance.GetMyBuddy(Main.Instance.GetRealOrSubNickName(), Main.Instance.MySocialInfo.PhotoURL);
        m_buddyList.Add(mybuddy);

        m_ranklist.Clear();
        // Each entry maps to its 1-based position in the list; Add throws on a duplicate
        // BuddyInfo key.
        int rankindex = 0;
        foreach (BuddyInfo info in m_buddyList)
        {
            rankindex++;
            m_ranklist.Add(info, rankindex);
        }

        StopKakaoWait();

        InitInfinite();
        InitDataInfinite();
        yield break;
    }

    protected override void InitDataInfinite()
    {
        ScrollView.DataNum = m_buddyList.Count;
        ScrollView.InitData();
    }

    protected override PvpFriendInfo InitObject(GameObject obj, int datapos)
    {
        PvpFriendInfo rankobj = base.InitObject(obj, datapos);
        if (rankobj == null)
        {
            return null;
        }

        // Returns null when the base gives no component or datapos is past the list end; otherwise
        // rank lookup succeeds because m_ranklist was built from the same list.
        if (m_buddyList.Count <= datapos)
        {
            return null;
        }
        rankobj.Buddy = m_buddyList[datapos];
        rankobj.RankIndex = m_ranklist[rankobj.Buddy];

        return rankobj;
    }

    private void OnDeactivateWindow()
    {
        StopAllCoroutines();
    }

    private void OnBtnReturn()
    {
        IngamePlay.Instance.OnReturnBackToGo(StateType.Game_PvpModeState, StateType.Game_PvpBattleModeState);
    }

    private int PvpStartInfoClearResult(cPacket packet, string jsonpacket)
    {
        PKT_PvpStartInfoClearResult buddyinfo = (PKT_PvpStartInfoClearResult)packet;
        // On a nonzero result code it shows an OK box, returns -1 and stays on this screen.
        if (buddyinfo.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(ModalType.ModalType_OK, PacketResultMessageTable.Msg(buddyinfo), null);
            return -1;
        }


        IngamePlay.Instance.OnReturnBackToGo(StateType.Game_PvpModeState, StateType.Game_PvpBattleModeState);

        return 0;
    }
}
