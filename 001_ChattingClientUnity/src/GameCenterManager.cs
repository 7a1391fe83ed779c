/*
 * Bridges the game to the platform's game-center features. It opens achievement, leaderboard,
 * quest and gift views through PlatformHelper, passing itself as the listener, and handles the
 * callbacks that come back. A quest reward callback is parsed into the PKT_Google_Take_QuestReward
 * packet and sent to the server, and the server's result is shown as an NPC alarm built from that
 * same packet. Gift acceptance asks the server first and records the received-count limit from its
 * reply in RecievedGiftCountInfo before the platform accepts; wishes are accepted on the platform
 * directly. Inbox count changes reach observers through oObserverManager as GiftCount events.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// Implements the quest and gift listener interfaces so PlatformHelper calls can pass this
/// singleton as their callback target.
/// </summary>
public class GameCenterManager : SingletonMonoBehaviour<GameCenterManager>, QuestGameCenterListener, GiftGameCenterListener
{
    public enum Feature
    {
        Achievement = 0,
        Leaderboard,
        Quest,
        Gifting,
        Max,
    }

    /// <summary>
    /// Values match the integer reward type in the quest JSON; GetRewardName casts to this enum, so
    /// reordering members changes which name is shown.
    /// </summary>
    public enum GoogleQuestRewardType
    {
        GOLD = 0,
        GEM,
        HEART,
        ACTIVITY,
        Max,
    }

    /// <summary>
    /// Positions of the '$'-separated fields in quest reward data; Max (2) is the exact number of
    /// fields the parser accepts.
    /// </summary>
    public enum GoogleQuestDataPart
    {
        JsonData = 0,
        QuestName,
        Max,
    }

    /// <summary>
    /// Member names are used through ToString as JSON keys, so renaming a member changes the key
    /// read from the quest data.
    /// </summary>
    public enum GoogleQuestJsonPart
    {
        QuestId = 0,
        RewardType,
        RewardCount
    }

    public delegate void DelGameCenterResult();
    private DelGameCenterResult onGameCenterResult;
    private GameSeqence oSequence;
    /// <summary>
    /// Gift count last reported by the platform, lowered by each accept callback but never below
    /// zero; every change is sent to observers.
    /// </summary>
    [HideInInspector]
    public int nGiftCountInInbox;

    /// <summary>
    /// Holds the server-reported limit state that decides whether a gift accept dialog is offered.
    /// </summary>
    private RecievedGiftCountInfo oRecievedGiftCountInfo = new RecievedGiftCountInfo();


    /// <summary>
    /// Tracks gifts accepted in the current reset window; lLeftTimeUntilReset is the remaining
    /// milliseconds at the moment fTimeStamp (realtimeSinceStartup, in seconds) was taken.
    /// </summary>
    public class RecievedGiftCountInfo
    {
        private const int MAX_GIFT_ACCEPT_COUNT = 5;

        public long lLeftTimeUntilReset;
        public long nRecievedCount;
        public float fTimeStamp;

        public RecievedGiftCountInfo()
        {
        }

        public bool IsEnableToAcceptGifts()
        {
            // Seconds elapsed since the snapshot are turned into milliseconds and subtracted, e.g.
            // 7,200,000 left with 1,800 s elapsed gives 5,400,000.
            long lLeftMiliSec_ = lLeftTimeUntilReset - (long)((Time.realtimeSinceStartup - fTimeStamp) * 1000);


            // While the window is open, accepting is allowed only below five received gifts; once
            // it has passed, the count no longer limits.
            if (lLeftMiliSec_ > 0)
            {
                return nRecievedCount < MAX_GIFT_ACCEPT_COUNT;
            }

            return true;
        }

        public void GetLeftTime(ref int rHour_, ref int rMin_)
        {
            long lLeftMiliSec_ = lLeftTimeUntilReset - (long)((Time.realtimeSinceStartup - fTimeStamp) * 1000);

            // A passed window reports zero hours and zero minutes.
            if (lLeftMiliSec_ < 0)
            {
                rHour_ = 0;
                rMin_ = 0;

                return;
            }

            // Example: 5,400,000 ms gives 1 hour with 1,800,000 ms remaining, which then becomes
            // 30 minutes.
            int nLeftHour_ = (int)(lLeftMiliSec_ / (long)(3600 * 1000));
            long nLeftMin_ = (int)(lLeftMiliSec_ % (long)(3600 * 1000));
            nLeftMin_ /= 60 * 1000;

            rHour_ = nLeftHour_;
            rMin_ = (int)nLeftMin_;
        }
    }

    /// <summary>
    /// Releases this object's references before the singleton base class runs its own teardown.
    /// </summary>
    protected override void OnDestroy()
    {
        Destroy();
        base.OnDestroy();
    }

    /// <summary>
    /// Clears registered observers and then drops the manager; the notify calls in this class use
    /// it, so this belongs at teardown.
    /// </summary>
    public void Destroy()
    {
        onGameCenterResult = null;
        oSequence = null;

        oObserverManager.Clear();
        oObserverManager = null;
    }

    /// <summary>
    /// Observers receive GoogleSignin, GoogleSignout and GiftCount events; GiftCount carries the
    /// current inbox count.
    /// </summary>
    public ObserverManager oObserverManager = new ObserverManager();

    public void OnSignin()
    {
        oObserverManager.NotifyObserver(ObserverEvent.GoogleSignin);
    }

    public void OnSignOut()
    {
        oObserverManager.NotifyObserver(ObserverEvent.GoogleSignout);
    }

    //Achievement
    public void OpenAchievementView()
    {
        PlatformHelper.Instance.OpenAchievementView();
    }

    //Leaderboard
    public void OpenLeaderboardView()
    {
        PlatformHelper.Instance.OpenLeaderboardView();
    }

    //quest    

    public void OpenQuestView()
    {
        PlatformHelper.Instance.OpenQuestView(this);
    }

    /// <summary>
    /// The platform records progress for the quest id and calls back on this object as its
    /// listener.
    /// </summary>
    public void UpdateQuest(string strID_, int nAmount_)
    {
        PlatformHelper.Instance.UpdateQuest(strID_, nAmount_, this);
    }

    /// <summary>
    /// Expects a JSON object and a quest name joined by '$'; RemoveEmptyEntries drops empty pieces,
    /// so "a$$b" still gives two parts.
    /// </summary>
    public void OnResultGameCenterQuestRewardListener(string strRewardData_)
    {
        if (string.IsNullOrEmpty(strRewardData_) == false)
        {
            try
            {
                string[] strSplit_ = strRewardData_.Split(new string[] { "$" }, StringSplitOptions.RemoveEmptyEntries);
                if (null == strSplit_ || 0 == strSplit_.Length)
                {
                    throw new ArgumentException("Split Error: Length 0");
                }

                //split validation
                if (strSplit_.Length != (int)GoogleQuestDataPart.Max)
                {
                    throw new ArgumentException("Split Error: Length " + strSplit_.Length);
                }

                // Keys are the GoogleQuestJsonPart names, e.g. questJson["RewardType"].
                JsonData questJson = JsonMapper.ToObject(strSplit_[(int)GoogleQuestDataPart.JsonData]);
                // The request packet from Allocate((uint)ePacketID.PKT_Google_Take_QuestReward) also serves as the store for the reward
                // details, which OnPacketResultQuestReward reads back to build its message.
                PKT_GoogleQuest req_ = (PKT_GoogleQuest)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Google_Take_QuestReward);

                req_.SetQuestID(int.Parse(questJson[GoogleQuestJsonPart.QuestId.ToString()].ToString()));
                req_.nRewardType = int.Parse(questJson[GoogleQuestJsonPart.RewardType.ToString()].ToString());
                req_.nRewardCount = int.Parse(questJson[GoogleQuestJsonPart.RewardCount.ToString()].ToString());
                req_.strQuestName = strSplit_[(int)GoogleQuestDataPart.QuestName];

                // Sent only after the packet is filled; the server reply arrives in
                // OnPacketResultQuestReward, which reads the same packet back.
                cLinkManager.Instance.SendTakeGoogleQuestReward();
            }
            catch (ArgumentException)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                    Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_QUEST_REWARD_ARGUMENT_ERROR").text,
                    new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
                    new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);
            }
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_QUEST_REWARD_ARGUMENT_ERROR").text,
                new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
                new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);
        }
    }

    /// <summary>
    /// Handles the server reply for the quest reward; ResultCode 0 means success, and any other
    /// code is shown through PacketResultMessageTable.
    /// </summary>
    public void OnPacketResultQuestReward()
    {
        PKT_GoogleQuestResult result_ = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Google_Take_QuestRewardResult) as PKT_GoogleQuestResult;
        if (result_.ResultCode == 0)
        {
            PKT_GoogleQuest googleQuestReward_ = (PKT_GoogleQuest)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Google_Take_QuestReward);

            string strMessage_ = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_QUEST_REWARD_REQUEST").text,
                googleQuestReward_.strQuestName,
                GetRewardName(googleQuestReward_.nRewardType),
                googleQuestReward_.nRewardCount);


            // Success is shown as an in-game NPC alarm rather than a modal, carrying the quest
            // name, the reward name and the count.
            AlramNpcInfo alram = new AlramNpcInfo();
            alram.Type = 9999;
            alram.Property.Text = strMessage_;
            alram.Property.NpcTableID = 1;
            alram.Property.Enable = 1;
            IngamePlay.Instance.AddAlramNcpInfo(alram);
        }
        else
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result_));
        }
    }

    //gifting    

    public void OpenGiftSendView()
    {
        PlatformHelper.Instance.OpenGiftSendView(this);
    }
    public void OpenGiftRequestView()
    {
        PlatformHelper.Instance.OpenGiftRequestView(this);
    }
    public void OpenGiftInboxView()
    {
        PlatformHelper.Instance.OpenGiftInbox(this);
    }

    /// <summary>
    /// The platform answers through OnGameCenterGiftCountListener, which replaces the stored count.
    /// </summary>
    public void UpdateGiftCountInInbox()
    {
        PlatformHelper.Instance.UpdateGiftCountInInbox(this);
    }

    /// <summary>
    /// Called after the platform accepts gifts: subtracts the accepted amount with a floor of zero
    /// (3 in inbox and 5 accepted leaves 0), then shows success and notifies observers.
    /// </summary>
    public void OnGameCenterGiftReceivedListener(int nAmount_)
    {
        nGiftCountInInbox -= nAmount_;

        if (nGiftCountInInbox < 0)
            nGiftCountInInbox = 0;

        WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
            Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_GIFT_GIFT_ACCEPT_SUCCESSED").text,
            new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
            new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);

        oObserverManager.NotifyObserver(ObserverEvent.GiftCount, nGiftCountInInbox);
    }

    /// <summary>
    /// Same bookkeeping as gift acceptance, but for wish requests, with its own success text.
    /// </summary>
    public void OnGameCenterRequestReceivedListener(int nAmount_)
    {
        nGiftCountInInbox -= nAmount_;

        if (nGiftCountInInbox < 0)
            nGiftCountInInbox = 0;

        WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_GIFT_WISH_ACCEPT_SUCCESSED").text,
            new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
            new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);

        oObserverManager.NotifyObserver(ObserverEvent.GiftCount, nGiftCountInInbox);
    }

    /// <summary>
    /// Overwrites rather than adjusts the count, so any value left by the accept callbacks is
    /// replaced.
    /// </summary>
    public void OnGameCenterGiftCountListener(int nCount_)
    {
        nGiftCountInInbox = nCount_;

        oObserverManager.NotifyObserver(ObserverEvent.GiftCount, nGiftCountInInbox);
    }

    /// <summary>
    /// Input is "type$nickname", e.g. "0$name": type 0 is a gift, type 1 a wish, and any other type
    /// shows nothing; a missing nickname stays empty.
    /// </summary>
    public void OnGameCenterShowMessageBox(string strData_)
    {
        string[] strSplit_ = strData_.Split(new string[] { "$" }, StringSplitOptions.RemoveEmptyEntries);
        if (null == strSplit_ || 0 == strSplit_.Length)
        {
            return;
        }

        int nType_ = int.Parse(strSplit_[0]);
        string strNickName_ = string.Empty;
        if (strSplit_.Length > 1)
            strNickName_ = strSplit_[1];
        switch (nType_)
        {
            case 0: //gift
                // The accept dialog is offered only while under the limit; otherwise the hours and
                // minutes until the window resets are shown.
                if (oRecievedGiftCountInfo.IsEnableToAcceptGifts())
                {
                    WindowManager.Instance.DoModal(ModalType.ModalType_Template,
                        string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_GIFT_GIFT_ACCEPT").text, strNickName_),
                        new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_YES").text, new Callback(OnBtnGiftsAcceptGifts)),
                        new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_NO").text, null),
                        null);
                }
                else
                {
                    int nLeftHour_ = 0;
                    int nLeftMin_ = 0;

                    oRecievedGiftCountInfo.GetLeftTime(ref nLeftHour_, ref nLeftMin_);

                    WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                        string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_GIFT_GIFT_ACCEPT_LIMITED").text, nLeftHour_, nLeftMin_),
                        new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
                        new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);
                }
                break;

            // Wishes have no accept limit here; Yes goes straight to the platform through
            // OnBtnGiftsAcceptWishs.
            case 1: //wish
                WindowManager.Instance.DoModal(ModalType.ModalType_Template,
                    string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_GIFT_WISH_ACCEPT").text, strNickName_),
                    new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_YES").text, new Callback(OnBtnGiftsAcceptWishs)),
                    new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_NO").text, null),
                    null);
                break;
        }
    }

    /// <summary>
    /// Gift acceptance goes to the server first; the platform accept happens in
    /// OnPacketResultGiftAcceptRequests.
    /// </summary>
    public void OnBtnGiftsAcceptGifts()
    {
        cLinkManager.Instance.SendTakeGoogleGift();
    }

    /// <summary>
    /// On success, stores the server's received count and remaining reset time, stamped with the
    /// current realtimeSinceStartup so RecievedGiftCountInfo can age the time locally, then asks
    /// the platform to accept.
    /// </summary>
    public void OnPacketResultGiftAcceptRequests()
    {
        PKT_GoogleGiftingResult result_ = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Google_Take_GiftResult) as PKT_GoogleGiftingResult;

        if (result_.ResultCode == 0)
        {
            oRecievedGiftCountInfo.nRecievedCount = result_.GetGiftRecievedCount();
            oRecievedGiftCountInfo.lLeftTimeUntilReset = result_.GetGiftLeftTimeOfRecievedCountUntilReset();
            oRecievedGiftCountInfo.fTimeStamp = Time.realtimeSinceStartup;

            PlatformHelper.Instance.AcceptGiftRequests(this);
        }
        else
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result_));
        }
    }

    public void OnBtnGiftsAcceptWishs()
    {
        PlatformHelper.Instance.AcceptGiftRequests(this);
    }

    /// <summary>
    /// Drops the sequence and the result callback without touching observers, unlike Destroy.
    /// </summary>
    private void ResetObject()
    {
        oSequence = null;

        onGameCenterResult = null;
    }

    /// <summary>
    /// Shows or hides the global loading indicator and, when a sequence is set, turns its UI camera
    /// off while loading and back on afterwards.
    /// </summary>
    private void EnableLoading(bool bEnable_)
    {
        WindowManager.SetLoading(bEnable_);

        if (null != oSequence)
        {
            oSequence.UICameraEnable(!bEnable_);
        }
    }

    /// <summary>
    /// Maps the packet's integer reward type to localized text, e.g. 1 becomes GEM and then the
    /// F_GEM text; unknown types give an empty string.
    /// </summary>
    private static string GetRewardName(int nType_)
    {
        switch ((GoogleQuestRewardType)nType_)
        {
            case GoogleQuestRewardType.GOLD: return Table<InGameMessageTable, GameMessage>.GetProperty("F_GOLD").text;
            case GoogleQuestRewardType.GEM: return Table<InGameMessageTable, GameMessage>.GetProperty("F_GEM").text;
            case GoogleQuestRewardType.HEART: return Table<InGameMessageTable, GameMessage>.GetProperty("F_HEART").text;
            case GoogleQuestRewardType.ACTIVITY: return Table<InGameMessageTable, GameMessage>.GetProperty("F_ACTIVITY").text;
        }

        return string.Empty;
    }
}
