/*
 * Keeps the player's friend data for the UI. It holds game buddies keyed by user uid, a
 * string-keyed social friend list, and in-game strings loaded at Start. Loading buddies is a
 * sequence: SendGetGameList records the step and asks the link manager for the list,
 * GetGameBuddySucceess rebuilds BuddyList from the result packet, and InitDummyBuddy then adds
 * promotional entries from the global table and resets the step. GetGameBuddySucceess clears the
 * list first, so dummies only survive if they are added after it. Helpers derive names, photos,
 * friend type, reuse time and last-login text from these collections.
 */
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 0108, 0168, 0219, 0414
public class FriendManager : SingletonMonoBehaviour<FriendManager> {
    private const int MAX_DUMMY = 5;

    /// <summary>
    /// Keyed by the decimal string of a uid, so a numeric uid of 42 is looked up as "42" by
    /// GetBuddyName, GetBuddyURL and GetFriendType.
    /// </summary>
    Dictionary<string, SocialUserInfo> m_SocialFriendList = new Dictionary<string, SocialUserInfo>();
    /// <summary>
    /// Only its keys matter here: GetSocialID tests membership and SocialIDCount reports its size.
    /// </summary>
    Dictionary<string, int> m_SocialIDList = new Dictionary<string, int>();
    /// <summary>
    /// Keyed by BuddyInfo.UserUID; it holds real game buddies and promotional dummies side by side.
    /// </summary>
    Dictionary<long, BuddyInfo> m_BuddyList = new Dictionary<long, BuddyInfo>();

    //언어
    Dictionary<STRTYPE, string> m_IngameStr = new Dictionary<STRTYPE, string>();
    
    /// <summary>
    /// Sprite name shown by SetKaoPicture when there is no snapshot to download.
    /// </summary>
    static string m_KaoEmpty = "pic_kakao";
    public static string KaoEmpty
    {
        get
        {
            return m_KaoEmpty;
        }
    }


    public Dictionary<string, SocialUserInfo> SocialFriendList
    {
        get { return m_SocialFriendList; }
    }

    public int SocialIDCount
    {
        get { return m_SocialIDList.Count; }
    }

    /// <summary>
    /// Filled from the global variable table in Start, so it reads 0 before Start has run.
    /// </summary>
    public int GAME_FRIEND_MAX
    {
        get;
        set;
    }

    public Dictionary<long, BuddyInfo> BuddyList
    {
        get { return m_BuddyList; }
        set { m_BuddyList = value; }
    }

    /// <summary>
    /// Builds m_IngameStr by walking every STRTYPE value below MAX and looking up its name in the
    /// message table. Dictionary.Add throws on a repeated key, so this fill must happen only once.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < (int)STRTYPE.MAX; ++i )
        {
            STRTYPE type = (STRTYPE)i;
            string key = type.ToString();
            m_IngameStr.Add(type, Table<InGameMessageTable, GameMessage>.GetProperty(key).text);
        }

        GAME_FRIEND_MAX = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.GAME_FRIEND_MAX);
    }
    
    public void InitBuddy()
    {
        SendGetGameList();
    }

   

    /// <summary>
    /// The step is set before the request goes out, so GetBuddyStep shows a pending game-friend
    /// fetch until InitDummyBuddy sets it back to NONE.
    /// </summary>
    public void SendGetGameList()
    {
        GetBuddyStep = e_GetBuddyStep.GETGAMEFRIEND;
        cLinkManager.Instance.TryGetGameBuddyList();
    }


    /// <summary>
    /// Reads the game buddy list result packet from the packet manager and replaces BuddyList with
    /// deep copies of its entries. Because the buddies are copied, later changes to the list do not
    /// touch the packet. UserUIDs in the packet must be distinct, because Dictionary.Add throws on
    /// a repeat.
    /// </summary>
    public void GetGameBuddySucceess()
    {
        PKT_GetGameBuddyListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGameBuddyListResult) as PKT_GetGameBuddyListResult;
        BuddyList.Clear();
        foreach (BuddyInfo buddy in packet.GameBuddyList)
        {
            BuddyInfo tmpBuddy = new BuddyInfo();
            GameUtil.DeepCopy(buddy, tmpBuddy);
            SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Add(tmpBuddy.UserUID, tmpBuddy);
        }
    }

    /// <summary>
    /// Adds up to MAX_DUMMY promotional friends from consecutive table entries starting at
    /// PROMOTION_PET_INDEX1 (the promotional pet index is the dummy uid). An id of 0 leaves that slot out.
    /// </summary>
    public void InitDummyBuddy()
    {
        // The pending fetch is confirmed and the step cleared before the dummies are built. The
        // user info result packet supplies each dummy's remaining reuse times by uid.
        cLinkManager.Instance.SucceedConfirm();
        GetBuddyStep = e_GetBuddyStep.NONE;

        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();

        for (int i = 0; i < MAX_DUMMY; ++i )
        {
            int index = (int)GrobalVariableTable.ValueType.PROMOTION_PET_INDEX1 + i;
            long uid = GrobalVariableTable.GetGrobalVariableToLong((GrobalVariableTable.ValueType)index);

            if (uid == 0)
                continue;

            BuddyInfo dummyBuddy = new BuddyInfo();
            dummyBuddy.Name = Table<InGameMessageTable, GameMessage>.GetProperty("DUMMY_FRIEND_NAME").text;
            dummyBuddy.UserUID = uid;
            // Setting PetIndex equal to UserUID is what GetFriendReuseTime uses to tell a
            // promotional entry from a real buddy.
            dummyBuddy.PetIndex = (int)uid;
            dummyBuddy.PetEnchantLevel = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_PET_ENCHANT);
            dummyBuddy.PetLevel = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_PET_LEVEL);
                        
            dummyBuddy.QuestReuseLeftTime = packet.GetUpdateFriendUseLeftTime(dummyBuddy.UserUID);
            dummyBuddy.UseLeftSceneTime = packet.GetUpdateFriendUseLeftSceneTime(dummyBuddy.UserUID);

            // A uid already in the list wins over the dummy, so a real buddy with the same uid is
            // kept unchanged.
            if (SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(dummyBuddy.UserUID))
            {
                continue;
            }
            SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Add(dummyBuddy.UserUID, dummyBuddy);
        }
    }
    /// <summary>
    /// Walks the same table slots as InitDummyBuddy and removes whatever entry holds each non-zero
    /// uid. Dictionary.Remove on an absent key does nothing, so calling this twice is harmless.
    /// </summary>
    public void RemoveDummy()
    {
        for (int i = 0; i < MAX_DUMMY; ++i)
        {
            int index = (int)GrobalVariableTable.ValueType.PROMOTION_PET_INDEX1 + i;
            long uid = GrobalVariableTable.GetGrobalVariableToLong((GrobalVariableTable.ValueType)index);

            if (uid == 0)
                continue;

            SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Remove(uid);
        }
    }

    /// <summary>
    /// Returns the uid as a decimal string when that string is a key in m_SocialIDList, and an
    /// empty string otherwise; uid 7 gives "7" or "".
    /// </summary>
    public string GetSocialID(long uuid)
    {
        long TmpID = uuid;
        string StrID = TmpID.ToString();

        if (!m_SocialIDList.ContainsKey(StrID))
        {
            return string.Empty;
        }
        return StrID;

    }

    public enum e_GetBuddyStep
    {
        NONE,
        GETKAKAOFRIEND,
        GETGAMEFRIEND,
    }
    public e_GetBuddyStep GetBuddyStep;

    float m_SendGetBuddyTime;

    public float SendGetBuddyTime
    {
        get { return m_SendGetBuddyTime; }
        set { m_SendGetBuddyTime = value; }
    }

    /// <summary>
    /// Both lookups return string.Empty, not null, for a uid missing from the social list.
    /// </summary>
    public string GetBuddyName(long uuid)
    {
        long TmpID = uuid;
        if (m_SocialFriendList.ContainsKey(TmpID.ToString()))
        {
            return m_SocialFriendList[TmpID.ToString()].NickName;
        }
        return string.Empty;
    }

    public string GetBuddyURL(long uuid)
    {
        long TmpID = uuid;
        if (m_SocialFriendList.ContainsKey(TmpID.ToString()))
        {
            return m_SocialFriendList[TmpID.ToString()].PhotoURL;
        }
        return string.Empty;
    }

    /// <summary>
    /// Social membership is checked first, so a uid present in both collections reports SOCIAL. The
    /// game check scans the buddy list result packet, not BuddyList, so promotional dummies report
    /// NONE. Comparing the ToString forms gives the same result as comparing the numbers.
    /// </summary>
    public e_FriendType GetFriendType(long uuid)
    {
        PKT_GetGameBuddyListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGameBuddyListResult) as PKT_GetGameBuddyListResult;
        long TmpID = uuid;

        if (m_SocialFriendList.ContainsKey(TmpID.ToString()))
        {
            return e_FriendType.SOCIAL;
        }
        if (packet.GameBuddyList.Exists(delegate(BuddyInfo rx)
        {
            return (rx.UserUID.ToString() == TmpID.ToString());
        }))
        {
            return e_FriendType.GAME;
        }

        return e_FriendType.NONE;
    }

    /// <summary>
    /// Shows only the largest non-zero unit. For example, 1 day 3 hours formats the day text with
    /// 1, and 2 hours 30 minutes formats the hour text with 2. Anything under an hour uses minutes,
    /// so 40 seconds shows 0 minutes.
    /// </summary>
    public void SetFriendLastLoginLabel(UILabel label, System.TimeSpan Interval)
    {
        if (Interval.Days > 0)
        {
            label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("LASTLOGINTIME_DAY").text, Interval.Days);
        }
        else if (Interval.Hours > 0)
        {
            label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("LASTLOGINTIME_HOUR").text, Interval.Hours);
        }
        else
        {
            label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("LASTLOGINTIME_MIN").text, Interval.Minutes);
        }
    }

    //TEXTURE 스냅샷 
    public void SetKaoPicture(UITexture texture, UISprite Empty, string SnapShot, Vector2 size)
    {
        // A DownloadTexture component already on the texture is reused, and one is added only when
        // it is missing. The download itself is handed to PartyManager.WaitForTexture together
        // with the fallback sprite and size.
        if (!string.IsNullOrEmpty(SnapShot))
        {
            DownloadTexture download = texture.GetComponent<DownloadTexture>();
            if (download == null)
            {
                download = texture.gameObject.AddComponent<DownloadTexture>();
            }
            PartyManager.Instance.WaitForTexture(download, Empty, SnapShot, size);
        }
        else
        {
            Empty.spriteName = KaoEmpty;
        }
    }

    /// <summary>
    /// MAX is a count sentinel for Start's loop. Each name before it must exist as a key in the
    /// in-game message table.
    /// </summary>
    private enum STRTYPE
    {
        LASTLOGINTime,
        DAY, 
        HOUR, 
        MINUTE,
        AGO,
        MAX,
    }

    /// <summary>
    /// Remaining time is the stored seconds minus the real time elapsed since the send. Returns
    /// false while time remains and true once it has run out. For example, 60 seconds stored at 100
    /// s gives 30 left at 130 s (false) and -10 at 170 s (true).
    /// </summary>
    public static bool IsEnergyMailCoolTime(BuddyInfo buddy)
    {
        var time = buddy.SendEnergyMailLeftSec - (Time.realtimeSinceStartup - buddy.SendEnergyMailSceneTime);
        if (time > 0)
            return false;
        return true;
    }

    /// <summary>
    /// Returns 0 for uid 0 and for a listed buddy whose UserUID differs from its PetIndex. Every
    /// other uid, including dummies and uids not in BuddyList, gets the promotion reuse time from
    /// the global table.
    /// </summary>
    public int GetFriendReuseTime(long friendUID)
    {
        int time = 0;

        if (friendUID != 0)
        {
            BuddyInfo valueBuddy = null;

            if (BuddyList.ContainsKey(friendUID))
            {
                valueBuddy = BuddyList[friendUID];
            }

            if (valueBuddy != null && valueBuddy.UserUID != valueBuddy.PetIndex)
            {
                time = 0;
            }
            else
            {
                time = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_REUSETIME);
            }
        }

        return time;
    }
}
