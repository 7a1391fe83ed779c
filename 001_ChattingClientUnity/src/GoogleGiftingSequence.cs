/*
 * Gifting choice popup that keeps an inbox badge in step with GameCenterManager's gift count. Its
 * buttons open GameCenterManager's request, send and inbox views. Start registers for GiftCount
 * observer events and for the gift-take result packet, and OnDestroy removes both registrations.
 * Keep the two methods paired if either one changes.
 */
using UnityEngine;

public class GoogleGiftingSequence : GameSeqence, ObserverEventListener
{
    public GameObject oGiftCountInInbox;
    
    void Awake()
    {
    }

    void Start()
    {
        // Observer에 등록.
        SingletonMonoBehaviour<GameCenterManager>.Instance.oObserverManager.RegisterObserver(ObserverEvent.GiftCount, this);

        if (null != cPacketManager.Instance)
        {
            // 탭 전환이 될 떄마다 AddEventPanel -> RemoveEventPanel을 하므로 OnEnable에서 AddEventPanel 할 필 요 없슴.
            cPacket.AddEventPanel((uint)ePacketID.PKT_Google_Take_GiftResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_Google_Take_Gift, (uint)ePacketID.PKT_Google_Take_GiftResult);
        }

        if (null != oGiftCountInInbox)
        {
            // The badge starts from the count GameCenterManager already holds; later changes
            // arrive through the GiftCount observer callback.
            oGiftCountInInbox.SetActive((SingletonMonoBehaviour<GameCenterManager>.Instance.nGiftCountInInbox > 0));
        }
    }

    void OnDestroy()
    {
        // Unregisters only while GameCenterManager is not quitting, so Instance is not touched
        // during application shutdown.
        if (SingletonMonoBehaviour<GameCenterManager>.IsQuitting() == false)
        {
            SingletonMonoBehaviour<GameCenterManager>.Instance.oObserverManager.UnregisterObserver(ObserverEvent.GiftCount, this);
        }

        if (null != cPacketManager.Instance)
        {
            // OnDestory에서 RemoveEventPanel을 하므로 OnDisable에서 RemoveEventPanel 할 필 요 없슴.
            cPacket.RemoveEventPanel((uint)ePacketID.PKT_Google_Take_GiftResult, gameObject);
        }
    }

    void OnActivateWindow()
    {
    }

    #region ObserverEventListener
    public void UpdatedByObjserverEventListener(ObserverEvent eEvent_, params object[] list_)
    {
        if (ObserverEvent.GiftCount == eEvent_)
        {
            if (null != oGiftCountInInbox)
            {
                // The first observer argument is read as the gift count. The badge shows only
                // above zero, so 3 shows it and 0 hides it.
                oGiftCountInInbox.SetActive( 0 < (int)list_[0] );
            }
        }
    }
    #endregion

    void OnBtnRequestWish()
    {
        SingletonMonoBehaviour<GameCenterManager>.Instance.OpenGiftRequestView();
    }

    void OnBtnRequestGift()
    {
        SingletonMonoBehaviour<GameCenterManager>.Instance.OpenGiftSendView();
    }
    void OnBtnInbox()
    {
        SingletonMonoBehaviour<GameCenterManager>.Instance.OpenGiftInboxView();
    }

    /// <summary>
    /// Hands handling of the accepted-gift result over to GameCenterManager.
    /// </summary>
    void OnPacketGiftRecieved()
    {
        SingletonMonoBehaviour<GameCenterManager>.Instance.OnPacketResultGiftAcceptRequests();
    }
}
