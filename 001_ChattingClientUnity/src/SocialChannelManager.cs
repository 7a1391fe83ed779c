/*
 * Connects the game to social channels through PlatformHelper and turns the platform's results
 * into callbacks, dialogs and saved flags. Each public request stores a caller callback in a slot
 * for its channel group, records an optional GameSeqence and shows loading, then passes this
 * object to PlatformHelper as the listener. The listener methods report back through
 * InvokeChannelCallback, hide loading and call ResetObject, which empties the slot and the
 * sequence. A successful channel sign-in chains on: Facebook fetches the profile after one second
 * and then the inviters, while game-center channels fetch the gift count. Failed sign-ins can
 * start a dialog flow that chooses how to link the channel. Static helpers check first-time event
 * bits before reward requests.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Implements the platform listener interfaces, so PlatformHelper calls the On... methods below
/// with results; being a MonoBehaviour singleton lets it run the delay coroutines.
/// </summary>
public class SocialChannelManager : SingletonMonoBehaviour<SocialChannelManager>, SignInListener, SignInChannelListener, GiftGameCenterListener, GameReviewViewListener, CouponViewListener
    , SocialMyProfileListener, SocialFriendListener, SocialInviterListener, SocialPostListener
{
    /// <summary>
    /// One of these values is passed to the stored callback by each listener method, together with
    /// the raw NMResult and the channel.
    /// </summary>
    public enum SocialResult
    {
        Successed_SignIn,
        Successed_SignOut,
        Successed_MyProfile,
        Successed_Friends,
        Successed_Inviters,
        Successed_Delete_Inviters,
        Successed_GoogleGiftCount,
        Successed_SelectOption_OK,
        Successed_SelectOption_Cancel,
        Canceled,
        Failed,
    };

    /// <summary>
    /// Callbacks get the channel they concern. A sign-in callback gets EveryFenreto, which is the
    /// default.
    /// </summary>
    public delegate void DelSocialResult(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_ = NMChannel.EveryFenreto);
  
    /// <summary>
    /// Set by SignIn and consumed once by OnResultSignInListener; ResetObject also clears it when
    /// given a channel that is neither Facebook nor a game-center channel.
    /// </summary>
    private DelSocialResult onSigninResult;

    /// <summary>
    /// Single slot shared by GooglePlus and AppleGameCenter requests, so a new game-center request
    /// replaces any callback still waiting.
    /// </summary>
    private DelSocialResult onGameCenterResult;
    /// <summary>
    /// Single slot for Facebook requests; a new request, or ResetObject(Facebook) from any Facebook
    /// result, replaces or drops the waiting callback.
    /// </summary>
    private DelSocialResult onFacebookSocialResult;

    /// <summary>
    /// Shared by all requests: the last one set wins. EnableLoading switches its UI camera off
    /// while loading shows, and ResetObject sets it back to null.
    /// </summary>
    private GameSeqence      oSequence;

    /// <summary>
    /// Set by the connect calls and put back to EveryFenreto as soon as OnResultChannelSignIn
    /// arrives.
    /// </summary>
    private NMChannel           eConnectingChannel  = NMChannel.EveryFenreto;
    /// <summary>
    /// Becomes true after a successful friends result with a non-null list; while true,
    /// RequestFriends returns at once. Facebook sign-out and ClearAllData set it back to false.
    /// </summary>
    private bool                bRequestedFriendList = false;
    /// <summary>
    /// Player IDs of inviters, rebuilt by OnRequestInvitersListener and emptied by every inviter or
    /// delete-inviters result. GetInviters returns this same instance, so holders see later
    /// changes.
    /// </summary>
    private List<string>        conInviterPlayerID = new List<string>();

	/// <summary>
	/// Chooses whether a plain sign-in failure shows a modal before the failure callback. Only
	/// ConnectToChannel sets it, so ConnectToChannelWithDelay keeps the value from the last
	/// ConnectToChannel.
	/// </summary>
	private bool bShowChannelSignFailedPopup = false;

    // Log 관리
    private Dictionary<string, object> m_logList = new Dictionary<string, object>();

    // Event reward indices and their bits in the user's event flags
    private const int EVENTINDEX_FACEBOOK_LOGIN = 1;
    /// <summary>
    /// Event indices are passed to TryTakeEventRewardByEventIndex to claim the matching reward.
    /// </summary>
    private const int EVENTINDEX_FIRST_ENTER    = 2;

    /// <summary>
    /// Each bit constant has a single bit set, so it is tested with &amp; against a bit field. For
    /// example, a field of 6 has bits 2 and 4 set, which marks the Facebook login and first-enter
    /// rewards as taken.
    /// </summary>
    private const int EVENTBIT_FACEBOOK_LOGIN   = 2;
    private const int EVENTBIT_FIRST_ENTER      = 4;
    private const int EVENTBIT_FACEBOOK_SHARE   = 8;
    private const int EVENTBIT_FIRST_SEIZER     = 16;


    /////////////////////////////////////////////////////////////////
    /// Login / Useless
    /// ///////////////////////////////////////////////////////////

    public void ClearAllData()
    {
        // Drops all pending callbacks and the sequence without calling them, so results that
        // arrive later notify nobody; the loading state is left as it is.
        onSigninResult = null;

        onGameCenterResult = null;
        onFacebookSocialResult = null;

        oSequence = null;

        // With the flag false, the next RequestFriends goes to the platform again.
        conInviterPlayerID.Clear();
        bRequestedFriendList = false;
    }

    public void SignIn(DelSocialResult onCallback_ = null)
    {
        // A second SignIn before the result replaces this callback; the result handler calls it
        // once, then clears it.
        onSigninResult = onCallback_;

        PlatformHelper.Instance.SignIn(this);

        // Also registers ChannelSignInCallback with the session for channel sign-in results.
        NMSession.GetInstance().SetChannelSignIn(ChannelSignInCallback);
    }

    public void ChannelSignInCallback(NMResult result_, NMChannel eChannel_)
    {
        if (result_.IsSuccess())
        {
            if (eChannel_ == NMChannel.GooglePlus)
            {
            }
        }
        else
        {
        }
    }

    /////////////////////////////////////////////////////////////////
    /// Channe Connect/Disconnect.
    /// ///////////////////////////////////////////////////////////

    // Channel Connect
    public void ConnectToChannel(NMChannel eChannel_, DelSocialResult onCallback_ = null, bool bUseGameCenterURL_ = true, GameSeqence oSequence_ = null, bool bShowLoading_ = false)
    {
        // The callback and sequence are stored before the platform call, so a result delivered
        // during that call still finds them.
        SetChannelCallback(eChannel_, onCallback_);

        oSequence = oSequence_;

        eConnectingChannel = eChannel_;
		// The bUseGameCenterURL_ argument is only used here, as the failure-popup switch read in
		// OnResultChannelSignIn.
		bShowChannelSignFailedPopup = bUseGameCenterURL_;

		PlatformHelper.Instance.ConnectToChannel(eChannel_, this);
        // Loading is shown after the request is made; because oSequence is already set, its UI
        // camera is switched off too.
        EnableLoading(bShowLoading_);
    }
    /// <summary>
    /// Same setup as ConnectToChannel, but loading shows first and the platform call waits until
    /// the end of the frame.
    /// </summary>
    public void ConnectToChannelWithDelay(NMChannel eChannel_, DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null, bool bShowLoading_ = false)
    {
        SetChannelCallback(eChannel_, onCallback_);

        oSequence = oSequence_;

        eConnectingChannel = eChannel_;

        EnableLoading(bShowLoading_);

        StartCoroutine(ConnectToChannelCoroutine(eChannel_));
    }

    IEnumerator ConnectToChannelCoroutine(NMChannel eChannel_)
    {
        // Waiting for the end of the frame lets the current frame, including the loading
        // indicator, finish rendering before the platform call.
        yield return new WaitForEndOfFrame();

        PlatformHelper.Instance.ConnectToChannel(eChannel_, this);
    }

    // Channel Disconnect
    public void DisconnectFromChannel(NMChannel eChannel_, DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null)
    {
        // Disconnect always shows loading; OnResultChannelSignOut hides it and resets the slot on
        // success or failure.
        SetChannelCallback(eChannel_, onCallback_);

        oSequence = oSequence_;
        PlatformHelper.Instance.DisconnectFromChannel(eChannel_, this);

        EnableLoading(true);
    }

    public void DisconnectFromChannelWithDelay(NMChannel eChannel_, DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null)
    {
        // Same as DisconnectFromChannel, with the platform call moved to the end of the frame.
        SetChannelCallback(eChannel_, onCallback_);

        oSequence = oSequence_;

        EnableLoading(true);

        StartCoroutine(DisconnectFromChannelCoroutine(eChannel_));
    }

    IEnumerator DisconnectFromChannelCoroutine(NMChannel eChannel_)
    {
        yield return new WaitForEndOfFrame();

        PlatformHelper.Instance.DisconnectFromChannel(eChannel_, this);
    }

    /////////////////////////////////////////////////////////////////
    /// Channe Informaion.
    /// ///////////////////////////////////////////////////////////

    public void RequestMyProfile(DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null, bool bShowLoading_ = false)
    {
        // Profile requests always use the Facebook slot, whatever channel the caller has in mind.
        SetChannelCallback(NMChannel.Facebook, onCallback_);

        oSequence = oSequence_;
        
        // Loading turns on now, but the platform request is sent one second later by
        // FacebookCoroutine.
        RequestMyProfileWithDelay();
        EnableLoading(bShowLoading_);
    }

    public void RequestFriends(DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null)
    {
        // When the list is already loaded, this returns without calling the callback or changing
        // loading; RequestFriednsWithDelay covers that case by calling back itself.
        if (bRequestedFriendList == true)
        {
            return;
        }

        SetChannelCallback(NMChannel.Facebook, onCallback_);

        oSequence = oSequence_;

        // The result arrives in OnResultRequestFriends, which hides loading and resets the
        // Facebook slot.
        PlatformHelper.Instance.RequestFriends(this);
        EnableLoading(true);
    }
    /// <summary>
    /// Loading is shown before the delay; if the friend list was already loaded, loading is turned
    /// off and the callback gets the friends result at once.
    /// </summary>
    public void RequestFriednsWithDelay(DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null)
    {
        EnableLoading(true);

        StartCoroutine(RequestFriednsWithDelayCoroutine(onCallback_, oSequence_));
    }
    IEnumerator RequestFriednsWithDelayCoroutine(DelSocialResult onCallback_, GameSeqence oSequence_)
    {
        yield return new WaitForEndOfFrame();

        // The flag is checked only after the frame ends, so a friends result that lands in between
        // is seen here.
        if (bRequestedFriendList == true)
        {
            EnableLoading(false);
            if (onCallback_ != null)
            {
                // No platform call was made, so a new NMResult with empty strings and code 0 is
                // passed with the success value.
                onCallback_(SocialResult.Successed_Friends, new NMResult(string.Empty, 0, string.Empty), NMChannel.Facebook);
            }
            yield break;
        }

        // RequestFriends checks the flag again, then stores the callback and sends the request.
        RequestFriends(onCallback_, oSequence_);
    }

    /////////////////////////////////////////////////////////////////
    /// Channe Posting.
    /// ///////////////////////////////////////////////////////////

    // Invite Facebook Friends

    public void InviteFriends(string strTitle_, string strMessage_, DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null)
    {
        // OnResultInviteFriends shows a success or failure modal and then resets the Facebook
        // slot, so this callback is cleared there without being called.
        SetChannelCallback(NMChannel.Facebook, onCallback_);

        oSequence = oSequence_;
        PlatformHelper.Instance.InviteFriends(this, strTitle_, strMessage_);

        EnableLoading(true);
    }

    //  Facebook Rewardview Inviters

    public bool HasInviters()
    {
        return conInviterPlayerID.Count > 0;
    }

    public List<string> GetInviters()
    {
        // Returns the live list, not a copy; the next inviter or delete result empties it.
        return conInviterPlayerID;
    }

    /// <summary>
    /// Also called by OnRequestFacebookMyProfileListener with the current Facebook callback and
    /// sequence, so one caller receives the profile result and then the inviter result.
    /// </summary>
    public void RequestInviters(DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null, bool bShowLoading_ = false)
    {
        SetChannelCallback(NMChannel.Facebook, onCallback_);

        oSequence = oSequence_;
        PlatformHelper.Instance.RequestInviters(this);

        EnableLoading(bShowLoading_);
    }

    public void DeleteInviters(DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null, bool bShowLoading_ = false)
    {
        SetChannelCallback(NMChannel.Facebook, onCallback_);

        oSequence = oSequence_;
        // Sends the current inviter IDs; OnDeleteInvitersListener empties the list whether or not
        // the delete succeeded.
        PlatformHelper.Instance.DeleteInviters(this, conInviterPlayerID);

        EnableLoading(bShowLoading_);
    }

    // GameCenter Request Count in Request box.
    public void UpdateGiftCountInBox(DelSocialResult onCallback_ = null, GameSeqence oSequence_ = null, bool bShowLoading_ = false)
    {
        // GetGameCenterChannel picks the platform's game-center channel, so the callback lands in
        // the game-center slot; the request is sent one second later.
        SetChannelCallback(PlatformHelper.GetGameCenterChannel(), onCallback_);

        oSequence = oSequence_;

        RequestGiftCountWithDelay();
        EnableLoading(bShowLoading_);
    }

    /////////////////////////////////////////////////////////////////
    /// Channel Connection State.
    /// ///////////////////////////////////////////////////////////

    public bool IsConnectedToChannels()
    {
        // True when Facebook or the platform's game-center channel is connected.
        return PlatformHelper.Instance.IsConnectedToChannel(NMChannel.Facebook) || PlatformHelper.Instance.IsConnectedToGameCenterChannel();
    }

    public bool IsConnectedToChannel(NMChannel eChannel_)
    {
        return PlatformHelper.Instance.IsConnectedToChannel(eChannel_);
    }

    public bool IsConnectedToGameCenterChannel()
    {
        return PlatformHelper.Instance.IsConnectedToGameCenterChannel();
    }

    public bool IsConnectedToGameCenterOnly()
    {
        return PlatformHelper.Instance.IsConnectedToGameCenterOnly();
    }

    public void GetConnectedChannelList(List<NMChannel> conChannel_)
    {
        // The list is cleared and gets at most one channel: Facebook comes first, so when both are
        // connected only Facebook is added.
        conChannel_.Clear();

        if (PlatformHelper.Instance.IsConnectedToChannel(NMChannel.Facebook))
        {
            conChannel_.Add(NMChannel.Facebook);
        }
        else if (PlatformHelper.Instance.IsConnectedToGameCenterChannel())
        {
            conChannel_.Add(PlatformHelper.Instance.GetGameCenterChannelIndexByPlatform());
        }
    }

    public bool IsAutoConnectToChannel()
    {
        // Returns true in every case.
        return true;
    }

    public bool IsAutoConnectToFacebookChannel()
    {
        // The key is saved on a successful Facebook sign-in or option choice and deleted on
        // Facebook sign-out.
        return PlayerPrefs.HasKey(PlatformHelper.PPKEY_FACEBOOK_CHANNEL_CONNECTED);
    }

    public bool IsAutoConnectToGameCenterChannel()
    {
        return true;
    }

    // Facebook Stream Post

    public void ShareAchievement(string strMessage_, string strName_, string strPictureURL_, string strLink_, string strCaption_, string strDesc_)
    {
        // No callback or sequence is stored, but OnResultPostStatus still calls
        // ResetObject(Facebook), which drops any Facebook callback and sequence waiting at that
        // time.
        PlatformHelper.Instance.PostStatusUpdate(this, strMessage_, strName_, strPictureURL_, strLink_, strCaption_, strDesc_);

        EnableLoading(true);
    }

    /////////////////////////////////////////////////////////////////
    /// Utility.
    /// ///////////////////////////////////////////////////////////

    void SetChannelCallback(NMChannel eChannel_, DelSocialResult onCallback_)
    {
        // GooglePlus and AppleGameCenter share one slot and Facebook has the other; a callback for
        // any other channel, such as EveryFenreto, is ignored.
        if (IsGameCenter(eChannel_) == true)
        {
            onGameCenterResult = onCallback_;
        }
        else if (IsFacebook(eChannel_) == true)
        {
            onFacebookSocialResult = onCallback_;
        }
        else
        {
        }
    }
    void InvokeChannelCallback(NMChannel eChannel_, SocialResult eSocialResult_, NMResult fenretoResult_)
    {
        // The slot is chosen by the same channel test as SetChannelCallback. The slot is not
        // cleared here, so a callback can receive several results until ResetObject runs.
        if (IsGameCenter(eChannel_) == true)
        {
            if (onGameCenterResult != null)
            {
                onGameCenterResult(eSocialResult_, fenretoResult_, eChannel_);
            }
        }
        else if (IsFacebook(eChannel_) == true)
        {
            if (onFacebookSocialResult != null)
            {
                onFacebookSocialResult(eSocialResult_, fenretoResult_, eChannel_);
            }
        }
        else
        {
        }
    }
    /// <summary>
    /// Run EnableLoading(false) before this: once oSequence is null, EnableLoading can no longer
    /// switch the sequence's UI camera back on.
    /// </summary>
    void ResetObject(NMChannel eChannel_)
    {
        oSequence = null;

        if (IsGameCenter(eChannel_) == true)
        {
            onGameCenterResult = null;
        }
        else if (IsFacebook(eChannel_) == true)
        {
            onFacebookSocialResult = null;
        }
        else
        {
            // Any channel outside both groups clears the general sign-in callback instead.
            onSigninResult = null;
        }
    }

    void EnableLoading(bool bEnable_)
    {
        // Loading and the sequence's UI camera are opposite: the camera is off while loading shows
        // and back on when it hides.
        WindowManager.SetLoading(bEnable_);

        if (null != oSequence)
        {
            oSequence.UICameraEnable(!bEnable_);
        }
    }

    public void OnBtnSignInSelectOptionCancel()
    {
        // Cancel and create choices go to the platform, which answers in
        // OnResultChannelSelectOptionListener.
        PlatformHelper.Instance.SelectChannelOption(NMChannelConnectOptionType.Cancel, this);
    }
    public void OnBtnSignInSelectOptionNew()
    {
        PlatformHelper.Instance.SelectChannelOption(NMChannelConnectOptionType.CreateChannelConnection, this);
    }

    /// <summary>
    /// Set only when the platform reports the channel as already used; the two query dialogs read
    /// it to name the channel.
    /// </summary>
    NMChannel eChannelForSelectOption;

    /// <summary>
    /// Second-step dialog after choosing load: Yes sends the Load option, while No and the trailing
    /// handler both send Cancel.
    /// </summary>
    public void OnBtnQuerySignInSelectOptionLoad()
    {
        // The channel name starts as the Facebook text and is replaced for GooglePlus or
        // AppleGameCenter; any other channel keeps the Facebook text.
        string strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_FACEBOOK").text;
        if (NMChannel.GooglePlus == eChannelForSelectOption)
            strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_GOOGLEPLAY").text;
        if (NMChannel.AppleGameCenter == eChannelForSelectOption)
            strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_GAMECENTER").text;

        string strData = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_QEURY_LOAD_DESC").text, strChannel);
        WindowManager.Instance.DoSystemModal(ModalType.ModalType_Template, strData,
            new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_YES").text, OnBtnSignInSelectOptionLoad),
            new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_CANCEL").text, OnBtnSignInSelectOptionCancel),
                OnBtnSignInSelectOptionCancel);
    }

    /// <summary>
    /// Same confirmation as the load query, but Yes sends the Update option.
    /// </summary>
    public void OnBtnQuerySignInSelectOptionUpdate()
    {
        string strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_FACEBOOK").text;
        if (NMChannel.GooglePlus == eChannelForSelectOption)
            strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_GOOGLEPLAY").text;
        if (NMChannel.AppleGameCenter == eChannelForSelectOption)
            strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_GAMECENTER").text;

        string strData =  string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_QUERY_UPDATE_DESC").text, strChannel);
        WindowManager.Instance.DoSystemModal(ModalType.ModalType_Template, strData, 
            new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_YES").text, OnBtnSignInSelectOptionUpdate),
            new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_CANCEL").text, OnBtnSignInSelectOptionCancel),
                OnBtnSignInSelectOptionCancel);
    }
    public void OnBtnSignInSelectOptionUpdate()
    {
        PlatformHelper.Instance.SelectChannelOption(NMChannelConnectOptionType.UpdateChannelConnection, this);
    }
    public void OnBtnSignInSelectOptionLoad()
    {
        PlatformHelper.Instance.SelectChannelOption(NMChannelConnectOptionType.LoadChannelConnection, this);
    }
    public bool ProcessSignInSelectOption(NMResult result_, NMChannel eChannel_, List<NMChannelConnectOption> conChannelConnectOption_)
    {
        // Returns true whenever the platform sent any connect options, even if the result code
        // matches neither case below and no dialog opens. False tells OnResultChannelSignIn to
        // treat the result as a plain failure.
        if (conChannelConnectOption_ != null && conChannelConnectOption_.Count > 0)
        {
            string strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_FACEBOOK").text;
            if (NMChannel.GooglePlus == eChannel_)
                strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_GOOGLEPLAY").text;
            if (NMChannel.AppleGameCenter == eChannel_)
                strChannel = Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_GAMECENTER").text;

            if (result_.Code == (int)NMErrorCodeCommon.NO_ERROR_CHANNEL_NEW)
            {
                string strData = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_NEW_DESC").text, strChannel);

				// A new AppleGameCenter link gets a one-button dialog whose only outcome is
				// create; other channels can also cancel.
				if (eChannel_ == NMChannel.AppleGameCenter)
				{
					WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, strData,
					                                     new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, OnBtnSignInSelectOptionNew),
					                                     new WindowManager.ModalParameter(string.Empty, string.Empty, null),
					                                     OnBtnSignInSelectOptionNew);
				}
				else
				{
					WindowManager.Instance.DoSystemModal(ModalType.ModalType_Template, strData,
					                                     new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_NEW_BUTTON").text, OnBtnSignInSelectOptionNew),
					                                     new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_CANCEL").text, OnBtnSignInSelectOptionCancel),
					                                     OnBtnSignInSelectOptionCancel);
				}
            }
            else if (result_.Code == (int)NMErrorCodeCommon.NO_ERROR_CHANNEL_USED)
            {
                // Already-used channel: the first dialog offers load or update, and each opens a
                // confirmation query that reads this stored channel.
                eChannelForSelectOption = eChannel_;
                string strData = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_UPDATE_DESC").text, strChannel);
                string strLoadLabel = Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_USED_BUTTON").text;
                string strUpdateLabel = Table<InGameMessageTable, GameMessage>.GetProperty("SIGNIN_SELECT_OPTION_UPDATE_BUTTON").text;

                WindowManager.Instance.DoSystemModal(ModalType.ModalType_Template, strData, 
                    new WindowManager.ModalParameter("Button_Yes", strLoadLabel, OnBtnQuerySignInSelectOptionLoad),
                    new WindowManager.ModalParameter("Button_NO", strUpdateLabel, OnBtnQuerySignInSelectOptionUpdate),
                    OnBtnSignInSelectOptionCancel);
            }

            return true;
        }

        return false;
    }

    public static bool IsFacebook(NMChannel eChannel_)
    {
        return NMChannel.Facebook == eChannel_;
    }
    public static bool IsGooglePlus(NMChannel eChannel_)
    {
        return NMChannel.GooglePlus == eChannel_;
    }
    public static bool IsGameCenter(NMChannel eChannel_)
    {
        // GooglePlus counts as a game-center channel here, so Google Play results use the
        // game-center slot and saved key.
        return (NMChannel.GooglePlus == eChannel_) || (NMChannel.AppleGameCenter == eChannel_);
    }
    public static NMChannel GetGameCenterChannelByPlaform()
    {
        return PlatformHelper.GetGameCenterChannel();
    }

    /////////////////////////////////////////////////////////////////
    ///SignInListener
    /// ///////////////////////////////////////////////////////////

    public void OnResultSignInListener(NMResult result_, List<NMChannelConnectOption> conChannelConnectOption_)
    {
        // The connect options are not read; the callback gets the default EveryFenreto channel
        // from the delegate.
        if (result_.IsSuccess())
        {
            if (onSigninResult != null)
            {
                onSigninResult(SocialResult.Successed_SignIn, result_);
            }
        }
        else
        {
            if (onSigninResult != null)
            {
                onSigninResult(SocialResult.Failed, result_);
            }
        }

        // Cleared after one result, so a later sign-in result goes nowhere unless SignIn is called
        // again.
        onSigninResult = null;
    }

    /////////////////////////////////////////////////////////////////
    /// Loading Sequence
    /// ///////////////////////////////////////////////////////////

    private void RequestMyProfileWithDelay()
    {
        StartCoroutine(FacebookCoroutine());
    }

    IEnumerator FacebookCoroutine()
    {
        // A fixed one-second wait before the profile request.
        yield return new WaitForSeconds(1.0f);
        
        PlatformHelper.Instance.RequestMyProfile(this);
    }

    private void RequestGiftCountWithDelay()
    {
        StartCoroutine(GameCenterCoroutine());
    }

    IEnumerator GameCenterCoroutine()
    {
        yield return new WaitForSeconds(1.0f);

        // The platform is notified of the connection before the inbox gift count is requested.
        PlatformHelper.Instance.NotifyConnectChannel();
        PlatformHelper.Instance.UpdateGiftCountInInbox(this);
    }

    /////////////////////////////////////////////////////////////////
    /// SignInChannelListener
    /// ///////////////////////////////////////////////////////////

    public void OnResultChannelSignIn(NMResult result_, NMChannel eChannel_, List<NMChannelConnectOption> conChannelConnectOption_, bool bNeededToRestart_)
    {
        // The pending connect attempt is over, whatever the outcome.
        eConnectingChannel = NMChannel.EveryFenreto;
        if (result_.IsSuccess())
        {
            if (IsFacebook(eChannel_) == true)
            {
                // The saved key lets IsAutoConnectToFacebookChannel report the connection on later
                // runs.
                PlatformHelper.SavePlayerPrefTypeInt(PlatformHelper.PPKEY_FACEBOOK_CHANNEL_CONNECTED, 1);
            }
            if (IsGameCenter(eChannel_) == true)
            {
                PlatformHelper.SavePlayerPrefTypeInt(PlatformHelper.PPKEY_GAMECENTER_CHANNEL_CONNECTED, 1);
            }
            
            // The slot is not reset on success. For Facebook, the same callback later gets
            // Successed_MyProfile from the profile result and then Successed_Inviters before the
            // reset; game-center callbacks later get Successed_GoogleGiftCount.
            InvokeChannelCallback(eChannel_, SocialResult.Successed_SignIn, result_);

            if (IsFacebook(eChannel_) == true)
            {
                RequestMyProfileWithDelay();
            }
            if (IsGameCenter(eChannel_) == true)
            {
                RequestGiftCountWithDelay();
                
                // Only GooglePlus also notifies GameCenterManager; AppleGameCenter does not.
                if (IsGooglePlus(eChannel_) == true)
                    GameCenterManager.Instance.OnSignin();
            }
        }
        else
        {
            // A user cancel hides loading and empties the slot at once, with no dialog.
            if (result_.Code == (int)NMErrorCodeCommon.NO_CANCELED_BY_USER)
            {
                // Cancel by User
                InvokeChannelCallback(eChannel_, SocialResult.Canceled, result_);
                EnableLoading(false);
                ResetObject(eChannel_);
            }
            else // Failed
            {
                // When ProcessSignInSelectOption opens a dialog, loading stays on and the callback
                // stays stored until the option result arrives.
                if(!ProcessSignInSelectOption(result_, eChannel_, conChannelConnectOption_))
                {
                    // Stored in fields because ChannelSiginFailed may run later from a modal
                    // button and takes no arguments.
                    eChannelTemp = eChannel_;
                    resultTemp = result_;

					if (bShowChannelSignFailedPopup)
					{
						string strMessage = string.Empty;
						// Facebook and GooglePlus share the general failure text; any other
						// channel gets the game-center failure text.
						if (eChannel_ == NMChannel.Facebook || eChannel_ == NMChannel.GooglePlus)
							strMessage = InGameMessageTable.GetMessage("COMMON_CONNECT_FAILED");
						else
							strMessage = InGameMessageTable.GetMessage("COMMON_GAMECENTER_CONNECT_FAILED");

						WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, strMessage, 
							new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, ChannelSiginFailed),
							new WindowManager.ModalParameter(string.Empty, string.Empty, null),
							    ChannelSiginFailed);
					}
					else
					{
						ChannelSiginFailed();
					}

                    EnableLoading(false);
                }
            }
        }
    }
    private void ChannelSiginFailed()
    {
        // Reports the stored failure, forgets the stored result and empties that channel's slot
        // and the sequence.
        InvokeChannelCallback(eChannelTemp, SocialResult.Failed, resultTemp);
        resultTemp = null;
        ResetObject(eChannelTemp);
    }
    NMChannel eChannelTemp = NMChannel.EveryFenreto;
    NMResult resultTemp = null;
    
    /////////////////////////////////////////////////////////////////
    /// GameCenter/GooglePlay i-mail Inbox Listener
    /// ///////////////////////////////////////////////////////////

    public void OnGameCenterGiftCountListener(int nCount_)
    {
        // you'll get request count - nCount_
        InvokeChannelCallback(PlatformHelper.GetGameCenterChannel(), SocialResult.Successed_GoogleGiftCount, new NMResult(string.Empty, 0, string.Empty));

        // The callback gets only the result type; the count itself goes to GameCenterManager.
        GameCenterManager.Instance.OnGameCenterGiftCountListener(nCount_);
        EnableLoading(false);
        ResetObject(PlatformHelper.GetGameCenterChannel());
    }

    // Not support now.
    public void OnGameCenterGiftReceivedListener(int nAmount_) { }
    public void OnGameCenterRequestReceivedListener(int nAmount_) { }
    public void OnGameCenterShowMessageBox(string strData_) { }

    /////////////////////////////////////////////////////////////////
    /// SignInChannelListener - Channel Connection Select Option
    /// ///////////////////////////////////////////////////////////

    public void OnResultChannelSelectOptionListener(NMResult result_, NMChannel eChannel_, NMChannelConnectOptionType eSelectedOptionType_, bool IsNeededToRestrtGame_)
    {
        if (result_.IsSuccess() == true)
        {
            // A restart, or creating a new link, saves the connected key, and create also resets
            // the session. The modal then restarts the game from both its button and its trailing
            // handler; the callback is not called and loading stays on.
            if (IsNeededToRestrtGame_ == true || eSelectedOptionType_ == NMChannelConnectOptionType.CreateChannelConnection)
            {
                if (IsFacebook(eChannel_) == true)
                {
                    PlatformHelper.SavePlayerPrefTypeInt(PlatformHelper.PPKEY_FACEBOOK_CHANNEL_CONNECTED, 1);
                }
                if (IsGameCenter(eChannel_) == true)
                {
                    PlatformHelper.SavePlayerPrefTypeInt(PlatformHelper.PPKEY_GAMECENTER_CHANNEL_CONNECTED, 1);
                }
                
                if (eSelectedOptionType_ == NMChannelConnectOptionType.CreateChannelConnection)
                {
                    NMSession.GetInstance().ResetSession();
                }

                WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("RESTART_GAME").text,
                    new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, PlatformHelper.Instance.RestartGame),
                    new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                    PlatformHelper.Instance.RestartGame);
            }
            else
            {
                switch (eSelectedOptionType_)
                {
                    // Cancel reports Successed_SelectOption_Cancel, hides loading and empties the
                    // slot.
                    case NMChannelConnectOptionType.Cancel:
                        InvokeChannelCallback(eChannel_, SocialResult.Successed_SelectOption_Cancel, result_);
                        EnableLoading(false);
                        ResetObject(eChannel_);
                        break;
                    // Update repeats the sign-in success chain and leaves the slot set, so the
                    // same callback also gets the later profile or gift-count results.
                    case NMChannelConnectOptionType.UpdateChannelConnection:
                        if (IsFacebook(eChannel_) == true)
                            RequestMyProfileWithDelay();
                        if (IsGameCenter(eChannel_) == true)
                        {
                            RequestGiftCountWithDelay();

                            if (IsGooglePlus(eChannel_) == true)
                                GameCenterManager.Instance.OnSignin();
                        }
                        InvokeChannelCallback(eChannel_, SocialResult.Successed_SelectOption_OK, result_);
                        break;
                }
            }
        }
        else
        {
            // On failure the user sees a connect-failed modal, and the callback gets Failed before
            // loading hides and the slot empties.
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_CONNECT_FAILED").text, null, "OK", null,"Cancel", null);
            InvokeChannelCallback(eChannel_, SocialResult.Failed, result_);
            EnableLoading(false);
            ResetObject(eChannel_);
        }
    }

    /////////////////////////////////////////////////////////////////
    /// Facebook Profile Listener
    /// ///////////////////////////////////////////////////////////

    public void OnRequestFacebookMyProfileListener(NMResult result_, NMFacebookProfile facebookProfile_)
    {
        if (result_.IsSuccess())
        {
            // A null profile still counts as success; the stored social info is then left
            // unchanged.
            if (facebookProfile_ != null)
            {
                Main.Instance.MySocialInfo.UserID = facebookProfile_.FacebookID;
                Main.Instance.MySocialInfo.NickName = facebookProfile_.Name;
                Main.Instance.MySocialInfo.PhotoURL = facebookProfile_.GetProfileImageURL(false);
            }
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Successed_MyProfile, result_);

            // The Facebook callback and sequence are registered again for the inviter request.
            // Passing false runs EnableLoading(false), so loading hides as that request starts.
            RequestInviters(onFacebookSocialResult, oSequence, false);
            StatisticsManager.EventHandler(StatisticsManager.LogEvent.ConnectFacebook);
        }
        else
        {
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Failed, result_);
            EnableLoading(false);
            ResetObject(NMChannel.Facebook);
        }
    }

    public void OnRequestInvitersListener(NMResult result_, List<NMFacebookProfile> inviterFacebookProfileList_)
    {
        // Cleared first, so a failed request leaves no inviters behind.
        conInviterPlayerID.Clear();

        if (result_.IsSuccess())
        {
            // The log receives the platform's profile list before its player IDs are copied.
            SendGameLog(e_MarbleLog.FaceBookLogIn, inviterFacebookProfileList_);
            foreach (NMFacebookProfile profile in inviterFacebookProfileList_)
            {
                conInviterPlayerID.Add(profile.PlayerID);
            }
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Successed_Inviters, result_);
        }
        else
        {
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Failed, result_);
        }

        EnableLoading(false);
        ResetObject(NMChannel.Facebook);
    }

    public void OnDeleteInvitersListener(NMResult result_)
    {
        conInviterPlayerID.Clear();
        
        if (result_.IsSuccess())
        {
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Successed_Delete_Inviters, result_);
        }
        else
        {
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Failed, result_);
        }

        EnableLoading(false);
        ResetObject(NMChannel.Facebook);
    }

    public void OnResultRequestFriends(NMResult result_, List<NMFacebookProfile> facebookProfileList)
    {
        if (result_.IsSuccess())
        {
            // A null list still reports success but leaves the friend list and the loaded flag
            // unchanged.
            if (facebookProfileList != null)
            {
                // The shared friend list is replaced, not merged, and entries are keyed by
                // PlayerID.
                FriendManager.Instance.SocialFriendList.Clear();

                foreach (NMFacebookProfile profile in facebookProfileList)
                {
                    SocialUserInfo Friend = new SocialUserInfo();
                    Friend.NickName     = profile.Name;
                    Friend.PhotoURL     = profile.GetProfileImageURL(false);
                    Friend.UserID       = profile.PlayerID;
                    Friend.IsAppFriend  = true;

                    FriendManager.Instance.SocialFriendList.Add(profile.PlayerID, Friend);
                }

                bRequestedFriendList = true;

                // The platform's list is emptied after its entries are copied into the friend
                // list.
                facebookProfileList.Clear();
            }
            
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Successed_Friends, result_);
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SOCIAL_REQUEST_FRIENDS_FAILED").text, null, "OK", null, "Cancel", null);
            InvokeChannelCallback(NMChannel.Facebook, SocialResult.Failed, result_);            
        }

        EnableLoading(false);
        ResetObject(NMChannel.Facebook);
    }

    public void OnResultInviteFriends(NMResult result_, List<string> inviteeFacebookIDList)
    {
        if (result_.IsSuccess())
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SOCIAL_INVITE_FRIENDS_SUCCESSED").text, null, "OK", null, "Cancel", null);

            // Marble Log
            SendGameLog(e_MarbleLog.SocialInvite, inviteeFacebookIDList);
            StatisticsManager.EventHandler(StatisticsManager.LogEvent.InviteFacebookFriend);

            // Emptied only after SendGameLog has read its count.
            inviteeFacebookIDList.Clear();
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SOCIAL_INVITE_FRIENDS_FAILED").text, null, "OK", null, "Cancel", null);
        }

        EnableLoading(false);

        ResetObject(NMChannel.Facebook);
    }

    /// <summary>
    /// Builds a key-value set with the current local time under "Now" plus event fields, sends it
    /// with the user's UID, then empties it. A null set is rebuilt at entry because the end of
    /// every sending call sets it to null.
    /// </summary>
    private void SendGameLog(e_MarbleLog marbleLog, params object[] list)
    {
        if(m_logList == null)
        {
            m_logList = new Dictionary<string, object>();
        }

        // 마블로그 프로퍼티
        MarbleLogProperty property = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(marbleLog);
        // Events without a table entry are not logged.
        if (property == null)
            return;
        // 마블로그 변수 리스트
        m_logList.Clear();
        // 현재 시간
        string str_date = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add("Now", str_date); 
        switch(marbleLog)
        {
            case e_MarbleLog.SocialInvite:
                // Callers pass the whole list as one argument, so list[0] is that list. An empty
                // or null invitee list returns without sending.
                List<string> sendProfileList = (List<string>)list[0];
                if (sendProfileList == null || sendProfileList.Count <= 0)
                    return;
                m_logList.Add("InviteCount", sendProfileList.Count);  //초대 수
                break;
            case e_MarbleLog.FaceBookLogIn:
                string str_inviter = string.Empty;
                List<NMFacebookProfile> profileList = (List<NMFacebookProfile>)list[0];
                // Joins the profiles with commas and no trailing comma, e.g. profiles A, B and C
                // give "A,B,C". Each profile is written with its string form.
                for (int i = 0; i < profileList.Count; ++i)
                {
                    str_inviter = string.Format("{0}{1}", str_inviter, profileList[i]);
                    if (i + 1 == profileList.Count)
                        break;
                    str_inviter = string.Format("{0}{1}", str_inviter, ",");
                }

                m_logList.Add("Inviter", str_inviter); //초대받은 유저 ID
                break;
            // Logout logs only the time; the bool passed by OnResultChannelSignOut is not read.
            case e_MarbleLog.FaceBookLogOut:
                break;
        }
        //마블 로그 전송
        PlatformHelper.SendGameLog(property.LogID, property.LogDetailID, cLinkManager.Instance._UserUID, m_logList);
        // 마블로그변수 리스트 초기화
        m_logList.Clear();
        m_logList = null;
    }

    public void OnResultChannelSignOut(NMResult result_, NMChannel eChannel_)
    {
        if (result_.IsSuccess())
        {
            SendGameLog(e_MarbleLog.FaceBookLogOut, result_.IsSuccess());

            if (IsFacebook(eChannel_) == true)
            {
                // Facebook profile and friend data are cleared before the callback, so the
                // callback sees the signed-out state.
                Main.Instance.MySocialInfo.Init();
                FriendManager.Instance.SocialFriendList.Clear();
                bRequestedFriendList = false;
            }

            InvokeChannelCallback(eChannel_, SocialResult.Successed_SignOut, result_);

            if (IsFacebook(eChannel_) == true)
            {
                // The saved keys are removed after the callback, so auto-connect checks made
                // during the callback still see the old state.
                PlatformHelper.DeletePlayerPref(PlatformHelper.PPKEY_FACEBOOK_CHANNEL_CONNECTED);
            }
            if (IsGameCenter(eChannel_) == true)
            {
                PlatformHelper.DeletePlayerPref(PlatformHelper.PPKEY_GAMECENTER_CHANNEL_CONNECTED);

                if (IsGooglePlus(eChannel_) == true)
                    GameCenterManager.Instance.OnSignOut();
            }
        }
        else
        {
            InvokeChannelCallback(eChannel_, SocialResult.Failed, result_);
        }

        EnableLoading(false);
        ResetObject(eChannel_);
    }

    /////////////////////////////////////////////////////////////////
    /// Handle Facebook-SocialSDK Post Listener
    /// ///////////////////////////////////////////////////////////

    public void OnResultPostStatus(NMResult result_)
    {
        if (result_.IsSuccess())
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SOCIAL_POST_NOTICE_SUCCESSED").text, null, "OK", null, "Cancel", null);
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SOCIAL_POST_NOTICE_FAILED").text, null, "OK", null, "Cancel", null);
        }

        EnableLoading(false);

        // The Facebook slot is reset even though ShareAchievement stored no callback.
        ResetObject(NMChannel.Facebook);
    }

    /////////////////////////////////////////////////////////////////
    /// Coupon/GameReview Process
    /// ///////////////////////////////////////////////////////////

    public void OpenCouponView()
    {
        PlatformHelper.Instance.OpenCouponView(this);
    }

    public bool OnCouponViewListener(NMUiViewState viewState_)
    {
        // A rewarded view sends the billing reward with the game token. Closed or failed returns
        // false, and every other state returns true.
        if (NMUiViewState.REWARDED == viewState_)
        {
            cLinkManager.Instance.SendBillingReward(PlatformHelper.Instance.GetGameToken());
        }
        else if (NMUiViewState.CLOSED == viewState_ || NMUiViewState.FAILED == viewState_)
        {
            return false;
        }

        return true;
    }

    public void OpenGameReviewView()
    {
        PlatformHelper.Instance.OpenGameReviewView(this);
    }

    public bool OnGameReviewViewListener(NMUiViewState viewState_)
    {
        if (NMUiViewState.REWARDED == viewState_)
        {
            // Same as the coupon handler, and a rewarded review also calls ReviewGo.
            cLinkManager.Instance.SendBillingReward(PlatformHelper.Instance.GetGameToken());
            IngamePlay.Instance.ReviewGo();
        }
        else if (NMUiViewState.CLOSED == viewState_ || NMUiViewState.FAILED == viewState_)
        {
            return false;
        }

        return true;
    }

    static public bool IsFirstTimeNickNameMaking()
    {
        PKT_GetUserInfoResult oPkt = cPacketManager.Instance.GetUserInfoResult();
        // A reward counts as taken if its bit is set either in the server's user info or in
        // PlatformHelper's local bits. For example, EventBit 4 gives 4 & 4 = 4, which is not zero,
        // so the result is false.
        if ((oPkt.UserInfo2Etc.EventBit & EVENTBIT_FIRST_ENTER) != 0)
            return false;

        if ((PlatformHelper.Instance.nEventBit & EVENTBIT_FIRST_ENTER) != 0)
            return false;

        return true;
    }

    static public void EventFirstTimeNickNameMaking()
    {
        if (IsFirstTimeNickNameMaking() == false)
            return;

        // A config value of 0 blocks the first-enter reward even when it has not been claimed.
        if (LoadCDNConfigJSON.Instance.GetData().IOS_FACEBOOK_REWARD == 0)
            return;

        cLinkManager.Instance.TryTakeEventRewardByEventIndex(EVENTINDEX_FIRST_ENTER);
    }

    static public bool IsFirstTimeLoginFacebook()
    {
        PKT_GetUserInfoResult oPkt = cPacketManager.Instance.GetUserInfoResult();
        // Same two-source bit test as IsFirstTimeNickNameMaking, using the Facebook login bit.
        if ((oPkt.UserInfo2Etc.EventBit & EVENTBIT_FACEBOOK_LOGIN) != 0)
            return false;

        if ((PlatformHelper.Instance.nEventBit & EVENTBIT_FACEBOOK_LOGIN) != 0)
            return false;

        return true;
    }

    static public void EventFirsttimeLoginFacebook()
    {
        if (IsFirstTimeLoginFacebook() == false)
            return;

        cLinkManager.Instance.TryTakeEventRewardByEventIndex(EVENTINDEX_FACEBOOK_LOGIN);
    }

    public void EventFirsttimeLoginFacebookWithInviters()
    {
        PKT_GetUserInfoResult oPkt = cPacketManager.Instance.GetUserInfoResult();
        // The share reward is requested only while its bit is clear in both sources and at least
        // one inviter is known.
        if ((oPkt.UserInfo2Etc.EventBit & EVENTBIT_FACEBOOK_SHARE) != 0)
            return;

        if ((PlatformHelper.Instance.nEventBit & EVENTBIT_FACEBOOK_SHARE) != 0)
            return;

        if (SocialChannelManager.Instance.HasInviters())
        {
            RequestEventRewardFacebookWithInviters(UserInfo2Event.e_EventIndex.FACEBOOK_SHARE);
        }
    }

    public void EventFirstimeSeizerWithInviters()
    {
        PKT_GetUserInfoResult oPkt = cPacketManager.Instance.GetUserInfoResult();
        // Same checks as the share reward, using the first-seizer bit and event index.
        if ((oPkt.UserInfo2Etc.EventBit & EVENTBIT_FIRST_SEIZER) != 0)
            return;

        if ((PlatformHelper.Instance.nEventBit & EVENTBIT_FIRST_SEIZER) != 0)
            return;

        if (SocialChannelManager.Instance.HasInviters())
        {
            RequestEventRewardFacebookWithInviters(UserInfo2Event.e_EventIndex.FIRST_SEIZER);
        }
    }

    private void RequestEventRewardFacebookWithInviters(UserInfo2Event.e_EventIndex eEventIndex_)
    {
        // The event enum is cast to int for the coroutine, which sends the request at the end of
        // the frame.
        StartCoroutine(FacebookWithInvitersCoroutine((int)eEventIndex_));
    }

    IEnumerator FacebookWithInvitersCoroutine(int nEventIndex_)
    {
        yield return new WaitForEndOfFrame();

        // The live inviter list is passed, so an inviter result that lands before the request is
        // sent changes its contents.
        cLinkManager.Instance.TryTakeEventRewardByEventIndex(nEventIndex_, SocialChannelManager.Instance.GetInviters());
    }
}
