/*
 * Drives the top information bar. It shows the gold, gem, heart, mithril and activity counts with
 * sounds for increases, and the profile photo and name. It runs a regeneration countdown for
 * activity and routes the back key through one-shot callbacks before the game-state navigation.
 * Start registers the count setters as change callbacks on the shared user-info packet and seeds
 * the last-shown values. SetTargetCamera arms a LateUpdate animation that flies the main camera to
 * a target, with the UI cameras disabled until it arrives. A static Instance is set by the first
 * Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TopinfoPanel : GameSeqence
{
    /// <summary>
    /// Display caps: gold, gem and mithril above their limit are shown in thousands with a K
    /// suffix, using integer division, so 2,345,678 gold becomes "2345K". Activity and heart are
    /// clamped to 999 instead.
    /// </summary>
    const string CLICK_STR = "Click!";
    const int  ACTIVATE_VIEW_MAX = 999;
    const int  ENERGY_VIEW_MAX = 999;
    const int  GOLD_VIEW_MAX = 1000000;
    const int  GEM_VIEW_MAX = 10000;
    const int  HONOR_VIEW_MAX = 999;
    const string FULLNAME = "MAX";
    const int  MITHRIL_VIEW_MAX = 99999;
    /// <summary>
    /// Activity ceiling read from the global variable table in Awake; used as the label denominator
    /// and the point where regeneration stops.
    /// </summary>
    int ACTIVITEMAX;

    public UICamera m_UICamera;
    public Camera m_Camera;
    
    public UICamera TopInfoUICamera
    {
        get {
            return m_UICamera;
        }
        set {
            m_UICamera = value;
        }
    }

    public Camera TopInfoCamera
    {
        get {
            return m_Camera;
        }
        set {
            m_Camera = value;
        }
    }

    /// <summary>
    /// Set by the first Awake only; later instances leave it pointing at the first panel.
    /// </summary>
    static TopinfoPanel m_Instance = null;
    public static TopinfoPanel Instance
    {
        get {
            return m_Instance;
        }
    }
    
    public UILabel m_TopinfoTitle;
    public UIRepositionScript m_LeftUIRepositionScript;
    public UIRepositionScript m_RightUIRepositionScript;
    public List<TopInfoItem> m_TopinfoItems = new List<TopInfoItem>();
    
    
    TOPINFOTYPE m_currentType = TOPINFOTYPE.Main;

    /// <summary>
    /// type에 따라서 활성화 시킬 아이템들을 결정하여 topInfo를 초기화 시킨다.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="Title"></param>
    public void InitTopinfo(TOPINFOTYPE type, string Title)
    {
        m_currentType = type;
        
        if (m_currentType == TOPINFOTYPE.Main)
            m_CharacterInfo.SetActive(true);
        else
            m_CharacterInfo.SetActive(false);
        
        if (Title != string.Empty)
            m_TopinfoTitle.text = Title;
        
        // The row is keyed by the enum's name, e.g. TOPINFOTYPE.Main looks up "Main". Each entry
        // of Value is a flag, and only 1 means visible.
        TopInfoVisibleProperty property = Table<TopInfoVisibleTable, TopInfoVisibleProperty>.GetProperty( string.Format("{0}", m_currentType));
        // With no row, item visibility and layout are left as they were and Reposition is not
        // called.
        if (property == null)
            return;

        // Stops at the shorter of the item list and the flag array; items past the array keep
        // their current active state.
        for (int i = 0; i < m_TopinfoItems.Count && i < property.Value.Length; i++ )
        {
            bool isVisible = property.Value[i] == 1;
            m_TopinfoItems[i].gameObject.SetActive(isVisible);
            
            if (!isVisible)
                continue;
            
            m_TopinfoItems[i].SetContents();
        }
        
        Reposition();
    }

    public void Reposition()
    {
        m_LeftUIRepositionScript.Reposition();
        m_RightUIRepositionScript.Reposition();
        
        // Unity cannot start coroutines on an inactive object, so the activity timer restarts only
        // while the panel is active in the hierarchy.
        if (gameObject.activeInHierarchy)
            ResetTimer();
    }

    /// <summary>
    /// Refreshes the alarm marker on every item in m_TopinfoItems.
    /// </summary>
    public void ReloadTopItem(TopInfoItem.OBJECTTYPE objectype)
    {
        foreach (TopInfoItem item in m_TopinfoItems)
        {
             item.SetAlarmObject();
        }
    }
    
    Transform m_maincameraTrans;
    GameObject m_TargetObject;
    Transform m_targetTrans;
    List<UICamera> m_uicameraList;
    List<Camera> m_extracameraList;
    /// <summary>
    /// Must be called before LateUpdate can animate: it captures the main camera's current pose as
    /// the fixed start of the interpolation and resets progress to 0. It needs Camera.main to
    /// exist.
    /// </summary>
    public void SetTargetCamera(GameObject desttrans, List<UICamera> uicameralist, List<Camera> extracameralist)
    {
        MouseInput.Instance.SetTargetCamera(desttrans);
        
        m_maincameraTrans = Camera.main.transform;
        m_TargetObject = desttrans;
        m_targetTrans = desttrans.transform;
        m_uicameraList = uicameralist;
        m_extracameraList = extracameralist;
        
        m_startPosition = m_maincameraTrans.position;
        m_startRotation = m_maincameraTrans.rotation;
        
        m_cameraSpeed = 0;
    }

    
    Vector3 m_startPosition;
    Quaternion m_startRotation;
    float m_cameraSpeed;
    
    /// <summary>
    /// Runs every frame while a target is set. Lerp always goes from the captured start pose, and
    /// progress grows by 0.5 per second, so the camera moves linearly and reaches the target after
    /// 2 seconds (Lerp clamps t at 1). At 1 second it is halfway.
    /// </summary>
    void LateUpdate()
    {
        if (m_TargetObject == null)
            return;
  
        // The UI and extra cameras are disabled again on every frame of the flight, which keeps
        // them from rendering during it.
        if (m_uicameraList != null)
        {
            foreach (UICamera uicamera in m_uicameraList)
            {
                uicamera.enabled = false;
                uicamera.camera.enabled = false;
            }
        }
        
        if (m_extracameraList != null)
        {
            foreach (Camera extracamera in m_extracameraList)
            {
                extracamera.enabled = false;
            }
        }
        
        TopInfoUICamera.enabled = false;
        
        m_cameraSpeed += Time.deltaTime * 0.5f;
        
        Vector3 nextPosition = Vector3.Lerp(m_startPosition, m_targetTrans.position, m_cameraSpeed);
        Quaternion nextRotation = Quaternion.Lerp(m_startRotation, m_targetTrans.rotation, m_cameraSpeed);
        
        m_maincameraTrans.position = nextPosition;
        m_maincameraTrans.rotation = nextRotation;
        
        // Ends when within 0.1 units or once progress passes 5, i.e. about 10 seconds. The camera
        // is snapped exactly onto the target first.
        if (Vector3.Distance(m_maincameraTrans.position, m_targetTrans.position) < 0.1f || m_cameraSpeed > 5f)
        {
            m_maincameraTrans.position = m_targetTrans.position;
            m_maincameraTrans.rotation = m_targetTrans.rotation;

            // The target object is destroyed here, so the GameObject passed to SetTargetCamera
            // belongs to this animation. Clearing it stops further LateUpdate work.
            GameObject.Destroy(m_TargetObject);
            m_TargetObject = null;
            MouseInput.Instance.SetTargetCamera(null);

            TopInfoUICamera.enabled = true;
            
            if (m_uicameraList != null)
            {
                foreach (UICamera uicamera in m_uicameraList)
                {
                    uicamera.enabled = true;
                    uicamera.camera.enabled = true;
                }
            }
            
            if (m_extracameraList != null)
            {
                foreach (Camera extracamera in m_extracameraList)
                {
                    extracamera.enabled = true;
                }
            }
        }
    }
    
    
    /// <summary>
    /// True only while the chatting window is inactive; the shop and menu buttons and the back
    /// key's state change are ignored otherwise.
    /// </summary>
    bool IsMainButtonPlay
    {
        get {
            return !ChattingUI.Instance._chattingWindowUI.gameObject.activeSelf;
        }
    }

    /// <summary>
    /// Last values shown on the bar. The count setters compare against them to decide whether to
    /// play an increase sound, and hand them by reference to ImageUINumber.
    /// </summary>
    uint m_oldActivate = 0;
    uint m_oldGold = 0;
    uint m_oldGem = 0;
    uint m_oldMithril = 0;
    uint m_oldHonor = 0;
    ushort m_oldLevel = 0;
    /// <summary>
    /// Both m_oldHonor and m_oldHeart are seeded from Heart in Start. SetHeartCount compares the
    /// new value with m_oldHeart but passes m_oldHonor by reference.
    /// </summary>
    uint m_oldHeart = 0;

    public uint oldGold
    {
        get {
            return m_oldGold;
        }
    }

    public uint oldGem
    {
        get {
            return m_oldGem;
        }
    }

    public uint OldMithril
    {
        get {
            return m_oldMithril;
        }
    }

    float m_fTime = 0f;
    ushort m_LeftTime = 0;

    /// <summary>
    /// One-shot: OnReturnBack invokes it once and clears it, so a second back press falls through
    /// to normal navigation.
    /// </summary>
    Callback m_callBack = null;
    public Callback callback
    {
        get {
            return m_callBack;
        }
        set {
            m_callBack = value;
        }
    }

    /// <summary>
    /// Consumed like callback, but only when the current state is the inventory state; it takes
    /// priority over callback there.
    /// </summary>
    Callback m_callBackChacterSeleclt = null;
    public Callback callBackChacterSeleclt
    {
        get {
            return m_callBackChacterSeleclt;
        }
        set {
            m_callBackChacterSeleclt = value;
        }
    }

    public void OnReturnHome()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }

    public void OnBackKey()
    {
        OnReturnBack();
    }

    /// <summary>
    /// Checks in order: inventory callback, then the general callback, then a block during a seizer
    /// stage. After that, states other than ingame go back through the base class when the chat is
    /// closed, and the ingame state opens the high menu.
    /// </summary>
    protected override void OnReturnBack()
    {
        GameState state = IngamePlay.Instance.GetCurrentGameState() as GameState;
        if (state.Statetype == StateType.Game_inventorystate && m_callBackChacterSeleclt != null)
        {
            m_callBackChacterSeleclt();
            m_callBackChacterSeleclt = null;
            return;
        }

        if (m_callBack != null)
        {
            m_callBack();
            m_callBack = null;
            return;
        }

        if (state.Statetype == StateType.Game_SeizerMainState && SeizerManager.Instance.InSeizerStage)
            return;
 
        if ( state.Statetype != StateType.Game_ingame ) 
        {
            if ( IsMainButtonPlay == false )
                return;
            
            base.OnReturnBack();
        }
        else
        {
            IngamePlay.Instance.GotoHighMenu();
        }
    }
    
    void Awake()
    {
        if (m_Instance == null)
            m_Instance = this;
        ACTIVITEMAX = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ACTIVITYCHARGEMAX);
    }


    bool m_isloadKakao = false;

    /// <summary>
    /// Fallback for a missing or failed profile photo: hides the texture and shows the empty face
    /// sprite at unit scale. It is also handed to WaitForTexture as its failure callback.
    /// </summary>
    void LoadFailWWW()
    {
        m_isloadKakao = false;
        faceShot.gameObject.SetActive(false);
        iconsprite.gameObject.SetActive(true);
        iconsprite.spriteName = FriendManager.KaoEmpty;
        iconsprite.transform.localScale = Vector3.one;
    }

    public TOPINFOTYPE m_TopInfoType;
    void ItemAllDeActive()
    {
    }

    public UITexture faceShot;
    public UISprite iconsprite;
    /// <summary>
    /// InitTopinfo runs even when cPacketManager.Instance is null; in that case the counts, photo
    /// and handlers are never set up.
    /// </summary>
    void Start()
    {
        InitTopinfo(m_TopInfoType, string.Empty);
        if (cPacketManager.Instance == null)
            return;

        // Each setter is registered as a change callback on the shared user-info packet, so later
        // packet updates refresh the labels and play sounds.
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
        packet.AddCheckGemCount(SetGemCount);
        packet.AddCheckGoldCount(SetGoldCount);
        packet.AddCheckHONORCount(SetHeartCount);
        packet.UserInfo2Seizer.AddCheckMithrilCount(SetMithrilCount);

        packet.UserInfo2Inven.AddCheckActivateCount(SetQuestActivateCount);

        // The component is looked up on m_CharacterInfo but, when missing, added to faceShot.
        DownloadTexture dt = m_CharacterInfo.GetComponent<DownloadTexture>();
        if (dt == null)
            dt = faceShot.gameObject.AddComponent<DownloadTexture>();

        string myface = Main.Instance.MySocialInfo.PhotoURL;
        if (GameUtil.IsStringEmpty(myface))
        {
            LoadFailWWW();
        }
        else
        {
            faceShot.gameObject.SetActive(true);
            iconsprite.gameObject.SetActive(false);

            m_isloadKakao = true;
            PartyManager.Instance.WaitForTexture(dt, iconsprite, myface,new Vector2(75, 75), null, LoadFailWWW);
        }

        // The old values are seeded before the setters run. That way the first display compares a
        // value with itself, e.g. gold 500 against 500, and plays no increase sound.
        m_oldActivate = packet.UserInfo2Inven.Activity;
        m_oldGold = packet.UserInfo2Inven.Gold;
        m_oldGem = packet.UserInfo2Inven.Gem;
        m_oldHonor = packet.UserInfo2Inven.Heart;
        m_oldMithril = packet.UserInfo2Seizer.MithRil;
        m_oldHeart = packet.UserInfo2Inven.Heart;

        m_NameLabel.text = Main.Instance.GetRealOrSubNickNameForDisplay();

        SetQuestActivateCount(packet.UserInfo2Inven.Activity);
        SetGoldCount(packet.Gold);
        SetGemCount(packet.Gem);
        SetHeartCount(packet.UserInfo2Inven.Heart);
        SetMithrilCount(packet.UserInfo2Seizer.MithRil);
        faceShot.transform.localScale = Vector3.one;

        m_uicontrollindexList.Clear();
        m_uicontrollcameraList.Clear();
        foreach (WindowManager.WINDOWINDEX index in m_uicontrollindexList)
        {
            m_uicontrollcameraList.Add(WindowManager.Instance.getCotroll((int)(index)));
        }
        // Mercenary bonus results arrive through this handler after OnTakeMercenaryBonus sends a
        // request.
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_TakeMercenaryBonusResult, OnTakeMercenaryBonusResult);
    }
   
    
    /// <summary>
    /// Repeats Start's photo loading, for use after the profile photo changes.
    /// </summary>
    public void UpdateMyProfilePhoto()
    {
        DownloadTexture dt = m_CharacterInfo.GetComponent<DownloadTexture>();
        if (dt == null)
            dt = faceShot.gameObject.AddComponent<DownloadTexture>();

        string myface = Main.Instance.MySocialInfo.PhotoURL;
        if (GameUtil.IsStringEmpty(myface))
        {
            LoadFailWWW();
        }
        else
        {
            faceShot.gameObject.SetActive(true);
            iconsprite.gameObject.SetActive(false);

            m_isloadKakao = true;
            PartyManager.Instance.WaitForTexture(dt, iconsprite, myface, new Vector2(75, 75), null, LoadFailWWW);
        }
    }

    public void UpdateNickName()
    {
        m_NameLabel.text = Main.Instance.GetRealOrSubNickNameForDisplay();
    }

    void SetGoldCount(uint value)
    {
        // The uint difference wraps and the cast turns it back into a signed delta. Old 100 and
        // new 50 gives 4294967246, which becomes -50, so only real increases play the sound.
        if ((int)(value - m_oldGold) > 0)
        {
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.GOLD_UP_SOUND);
        }
        ImageUINumber.GetImageUINumber(m_GameMoneyLabel.transform.parent.gameObject, m_GameMoneyLabel.transform, ref m_oldGold, value);

        // Otherwise shown with group separators, e.g. 12345 becomes "12,345".
        if (value > GOLD_VIEW_MAX)
        {
            m_GameMoneyLabel.text = string.Format("{0}K", value/1000);
        }
        else
        {
            m_GameMoneyLabel.text = string.Format("{0:#,0}", value);
        }
    }

    void SetGemCount(uint value)
    {
        if ((int)(value - m_oldGem) > 0)
        {
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.GEM_UP_SOUND);
        }

        ImageUINumber.GetImageUINumber(m_GameGemLabel.transform.parent.gameObject, m_GameGemLabel.transform, ref m_oldGem, value);

        // Gems switch to the K form above 10,000, e.g. 25,000 shows "25K".
        if (value > GEM_VIEW_MAX)
        {
            m_GameGemLabel.text = string.Format("{0}K", value / 1000);
        }
        else
        {
            m_GameGemLabel.text = string.Format("{0:#,0}", value);
        }
    }
    void SetHeartCount(uint value)
    {
        // Clamped before the comparison and the label, so values over 999 all display as 999 and
        // compare as 999.
        if (value > HONOR_VIEW_MAX)
            value = HONOR_VIEW_MAX;

        if ((int)(value - m_oldHeart) > 0)
        {
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.HEART_SOUND);
        }

        ImageUINumber.GetImageUINumber(m_HeartLabel[0].transform.parent.gameObject, m_HeartLabel[0].transform, ref m_oldHonor, value);
        m_HeartLabel[0].text = string.Format("{0}", value);
    }

    /// <summary>
    /// Unlike the other counts, mithril plays no sound when it rises.
    /// </summary>
    void SetMithrilCount(uint value)
    {
        ImageUINumber.GetImageUINumber(m_MithrilLabel.transform.parent.gameObject, m_MithrilLabel.transform, ref m_oldMithril, value);

        if (value > MITHRIL_VIEW_MAX)
        {
            m_MithrilLabel.text = string.Format("{0}K", value / 1000);
        }
        else
        {
            m_MithrilLabel.text = string.Format("{0:#,0}", value);
        }
    }

    void SetQuestActivateCount(ushort value)
    {
        if (value > ACTIVATE_VIEW_MAX)
            value = ACTIVATE_VIEW_MAX;

        // Computed in int after the clamp, so a drop gives a negative delta and no sound.
        int deltaActivity = value - (int)m_oldActivate;
        if (deltaActivity > 0)
        {
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.ACTIVITY_UP_SOUND);
        }

        ImageUINumber.GetImageUINumber(m_ActivateLabel[0].transform.parent.gameObject, m_ActivateLabel[0].transform, ref m_oldActivate, value);
        // Both branches write "value/max"; above the ceiling the countdown label is also hidden,
        // because no regeneration is pending.
        if (ACTIVITEMAX < value)
        {
            m_ActivateLabel[0].text = string.Format("{0}/{1}", value, ACTIVITEMAX);
            m_QuestActivateTimeLabel.gameObject.SetActive(false);
        }
        else
        {
            m_ActivateLabel[0].text = string.Format("{0}/{1}", value, ACTIVITEMAX);
        }
    }

    /// <summary>
    /// Sends a bonus request only when the stored remaining seconds are zero or less; otherwise it
    /// shows the remaining-time message.
    /// </summary>
    void OnTakeMercenaryBonus()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
        double leftSec = result.MercenaryBonusLeftSec;
        if (leftSec <= 0)
        {
            cLinkManager.Instance.TryTakeMercenaryBonus();
        }
        else
        {
            WindowManager.Instance.MessageBox("REMAIN_TIME_TROPHY");
        }
    }
    
    /// <summary>
    /// Always returns 0. On success it stores the new remaining seconds and opens the trophy modal
    /// with the money and time.
    /// </summary>
    int OnTakeMercenaryBonusResult(cPacket packet, string jsonpacket)
    {
        PKT_TakeMercenaryBonusResult result = (PKT_TakeMercenaryBonusResult)packet;
        if (result.ResultCode == (int)PKT_TakeMercenaryBonusResult.e_ResultCode.SUCCESS)
        {
            PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
            userInfo.MercenaryBonusLeftSec = (ushort)result.TakeBonusLeftSec;
            
            UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_Trophy);
            UIPopuiTrophy ModalList = modal.GetModalList<UIPopuiTrophy>(ModalType.ModalType_Trophy);
            if (ModalList == null)
                return 0;
            
            ModalList.UISetting(
                result.MercenaryCardMoney,
                result.MaxMercenaryCardMoney,
                result.TakeBonusLeftSec
            );
        }
        else if (result.ResultCode == (int)PKT_TakeMercenaryBonusResult.e_ResultCode.FAILURE_NOT_ENOUGH_TIME)
        {
            // When the server reports the time has not run out, only the remaining seconds are
            // refreshed, with no popup.
            PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
            userInfo.MercenaryBonusLeftSec = (ushort)result.TakeBonusLeftSec;
        }
        else
        {
            // Any other result code is shown in a modal as its number.
            WindowManager.Instance.DoModal(
                result.ResultCode.ToString()
                , " "
            );
        }
        return 0;
    }
    
    /// <summary>
    /// Hides the countdown label, then picks a mode. Above the ceiling it shows the surplus, e.g.
    /// ceiling 100 and activity 120 shows "+20". At the ceiling it shows "MAX". Below it, the
    /// sprites are tinted and the countdown coroutine restarts.
    /// </summary>
    void SetQuestActivateTime()
    {
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
        UserInfo2Inven inven = packet.UserInfo2Inven;

        m_QuestActivateTimeLabel.gameObject.SetActive(false);

        if (inven.Activity > ACTIVITEMAX)
        {
            m_QuestActivateTimeLabel.text = string.Format("+{0}", (inven.Activity - ACTIVITEMAX));
        }
        else if (inven.Activity == ACTIVITEMAX)
        {
            m_QuestActivateTimeLabel.text = string.Format(FULLNAME);
        }
        else
        {
            ActivityImageSet(inven.Activity);

            // Stopped by the same name first, so repeated calls never leave two countdown loops
            // running.
            StopCoroutine("CheckQuestActivateTime");
            StartCoroutine("CheckQuestActivateTime");
        }
    }

    public Color DisableColor;
    /// <summary>
    /// The first value sprites get DisableColor and the rest white, e.g. value 3 with five sprites
    /// tints indices 0 to 2.
    /// </summary>
    void ActivityImageSet(int value)
    {
        for (var i = 0; i < m_SpriteActivitys.Length; i++)
        {
            if (i < value)
            {
                m_SpriteActivitys[i].color = DisableColor;
            }
            else
            {
                m_SpriteActivitys[i].color = Color.white;
            }
        }
    }

    /// <summary>
    /// Polls every half second until activity reaches the ceiling, then shows "MAX" and ends. It
    /// writes regenerated points straight into the shared packet.
    /// </summary>
    IEnumerator CheckQuestActivateTime()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
        float interval = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ACTIVATE_CHARGE_TIME);
        m_QuestActivateTimeLabel.gameObject.SetActive(true);

        while (true)
        {
            if (result.UserInfo2Inven.Activity >= ACTIVITEMAX)
            {
                m_QuestActivateTimeLabel.text = string.Format(FULLNAME);
                yield break;
            }

            // Seconds accumulated toward the next point: the stored leftover plus real time since
            // it was recorded. With interval 300, leftover 100 and 50 seconds elapsed this is 150,
            // so Count is 0 and the label reads "2:30".
            double revivetime = result.UserInfo2Inven.ActivityLeftTime + (Time.realtimeSinceStartup - result.UserInfo2Inven.ActivityLeftSceneTime);
            // Whole intervals elapsed. These are credited, only the remainder is kept, and the
            // timestamp is reset so the same time is not counted twice.
            byte Count = (byte)(revivetime / interval);
            if (Count > 0)
            {
                result.UserInfo2Inven.Activity += Count;
                result.UserInfo2Inven.ActivityLeftTime = (long)(revivetime % interval);
                result.UserInfo2Inven.ActivityLeftSceneTime = Time.realtimeSinceStartup;
            }

            System.TimeSpan t = System.TimeSpan.FromSeconds(interval - revivetime);
            m_QuestActivateTimeLabel.text = string.Format("{0:D1}:{1:D2}", t.Minutes, t.Seconds);
            
            yield return new WaitForSeconds(0.5f);
        }
    }

    //HUD, 장비창에서 돌아올때 상단UI가 새로고침 하는 부분
    public void ResetSubWindow()
    {
        // With that window controller disabled, only the activity count is refreshed. Otherwise
        // the medal icon, the profile sprite and the activity timer are reset.
        if ( false == WindowManager.Instance.getWindowControll((int)WindowManager.WINDOWINDEX.WINDOW_UNKNOWNCHARACTORUI).enabled )
        {
            PKT_GetUserInfoResult packet = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
            
            SetQuestActivateCount(packet.UserInfo2Inven.Activity);
        }
        else
        {
			PKT_GetUserInfoResult packet = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
			// The medal icon changes only when the grade has an entry in the medal table.
			if (SeizerMedalTable.MedalList.ContainsKey(packet.UserInfo2Seizer.MarkGrade) )
			{
				SeizerMedalProperty medal = SeizerMedalTable.MedalList[packet.UserInfo2Seizer.MarkGrade];
				m_MedalIcon.spriteName = medal.IconName;
			}

            iconsprite.spriteName = FriendManager.KaoEmpty;
            iconsprite.transform.localScale = new Vector3(1, 1, 1);
            // The empty face sprite stays hidden while a photo load has been started.
            if (m_isloadKakao == false)
            {
                iconsprite.gameObject.SetActive(true);
            }
            else
                iconsprite.gameObject.SetActive(false);

            // Stops every coroutine on this component, not only the countdown, before
            // SetQuestActivateTime restarts it.
            StopAllCoroutines();
            SetQuestActivateTime();
        }
        
    }

    public void ResetTimer()
    {
        StopAllCoroutines();
        SetQuestActivateTime();
    }

    /// <summary>
    /// Each plus and shop button does nothing while the chatting window is open.
    /// </summary>
    void MoneyPlusButton()
    {
        if (IsMainButtonPlay == false)
            return;

        IngamePlay.Instance.GotoGoldShop();
    }

    void GemPlusButton()
    {
        if (IsMainButtonPlay == false)
            return;

        IngamePlay.Instance.GotoGemShop();
    }

    void ActivatePlusButton()
    {
        if (IsMainButtonPlay == false)
            return;

        IngamePlay.Instance.GotoStaminaShop();
    }

    void EnergyPlusButton()
    {
        if (IsMainButtonPlay == false)
            return;

        IngamePlay.Instance.GotoEnergyShop();
    }

    void TrophyTipButton()
    {
        if (IsMainButtonPlay == false)
            return;

        int tab = (int)ItemTable.eShopTab.SPECIAL;
        // Opens the buy popup in locked-item mode for the first master item found on the special
        // shop tab.
        MasterItemsProperty masterItemsProperty = Table<ItemMasterTable, MasterItemsProperty>.TableList.Find(x => x.Shop_tab == tab);
        UIModal Modal = WindowManager.Instance.DoModal(ModalType.ModalType_POPUP_Buy);
        UIPopupBuyModal ModalList = Modal.GetModalList<UIPopupBuyModal>(ModalType.ModalType_POPUP_Buy);
        if (ModalList == null)
            return;
        UIPopupBuyModal.ItemPopupType type = UIPopupBuyModal.ItemPopupType.LockItem;
        ModalList.SetModalType(type, masterItemsProperty, null);
    }

    void GotoChatUI()
    {
        if (IngamePlay.Instance.GetCurrentGameState().Statetype == StateType.Game_ReadyUIState)
        {
            // 아이템상점에서는 사용불가
            return;
        }
    }

    void GotoHelpUI()
    {

    }

    void GotoGameOptionUI()
    {
		if ( IngamePlay.Instance.GetCurrentGameState().Statetype == StateType.Game_GameOptionUIState)
			return;

        if (IsMainButtonPlay == false)
            return;

		IngamePlay.Instance.GotoGameOptionUI();
    }

    void GotoGiftMessageUI()
    {
		if ( IsMainButtonPlay == false )
			return;

        IngamePlay.Instance.GotoMailGiftUI();
    }

    void GotoBomulBox()
    {
		if ( IsMainButtonPlay == false )
			return;

        IngamePlay.Instance.GotoBomulBox();
    }

    
    void GotoMyCharacterInfo()
    {
        if ( IsMainButtonPlay == false )
            return;

        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
        if ( packet.m_Authority != 1 )		// 운영자 번호
            return;
        
        IngamePlay.Instance.GotoMyCharacterInfo();
    }

    void GoToCharacter()
    {
        if (IsMainButtonPlay == false)
            return;

        IngamePlay.Instance.GotoCharacterSelect();
    }

    /// <summary>
    /// The first call always returns true. Later calls return false while the modal camera or any
    /// listed controller camera is enabled.
    /// </summary>
    public override bool CheckUICamear()
    {
        //게임 초기 카메라 체크를 위해 넣는 값.
        if (!firstCheck)
        {
            firstCheck = true;
            return true;
        }
        
        if (WindowManager.Instance.ModalUICamera.enabled == true)
            return false;

        List<UICamera> uicamerlist = m_uicontrollcameraList;
        foreach(UICamera ctrolls in uicamerlist)
        {
            if ( ctrolls.enabled == true )
                return false;
        }

        return true;
    }

    void ToggleChattingWIndow()
    {
        ChattingUI.Instance.ToggleChattingWIndow();
    }

    public void SetStageInfo(int tab, int stage)
    {
        m_StageIcon.spriteName = GameUtil.GetStageIconName(tab);
        m_StageNumber.text = QuestTable.GetStageName(tab, QuestTable.GetStage(true, QuestManager.Instance.selectedquest.ID));
    }

    /// <summary>
    /// Opens the gold shop, the same destination as MoneyPlusButton.
    /// </summary>
    void MithrilPlusButton()
    {
        if (IsMainButtonPlay == false)
            return;

        IngamePlay.Instance.GotoGoldShop();
    }

    List<WindowManager.WINDOWINDEX> m_uicontrollindexList = new List<WindowManager.WINDOWINDEX>();
    List<UICamera> m_uicontrollcameraList = new List<UICamera>();
    /// <summary>
    /// Clears tooltips, then looks up the state's row by enum name. It returns false when there is
    /// no row, when the battle field check fails, or when the row's type is 0. Otherwise it applies
    /// the row's type and title.
    /// </summary>
    public bool TopInfoSetting(StateType uiState)
    {
        ToolTipManager.Instance.ResetToolTip();
        TopInfoProperty property = Table<TopInfoTable, TopInfoProperty>.GetProperty(string.Format("{0}", uiState));
        if (property == null)
            return false;
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None) == false)
            return false;

        if ((int)property.TopType == 0)
            return false;

        InitTopinfo(property.TopType, property.Title);

        return true;
    }

    /// <summary>
    /// Each of these click handlers shows a message box with the text stored under its key in the
    /// in-game message table.
    /// </summary>
    void ClickSeizerActivate()
    {
        WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ClickSeizerActivate").text);
    }

    void ClickSeizerMithril()
    {
        WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ClickSeizerMithril").text);
    }

    void OnClickHeart()
    {
        WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ClickHeart").text);
    }

    public UILabel[] m_ActivateLabel;
    public UILabel m_QuestActivateTimeLabel;
    public UILabel[] m_EnergyLabel;
    public UILabel[] m_HeartLabel;
    public UISprite m_StageIcon;
    public UILabel m_StageNumber;
    public UISprite m_MedalIcon;
    public GameObject m_OptionButton;
    public GameObject m_CharacterInfo;
    public UILabel m_NameLabel;
    public UILabel m_GameMoneyLabel;
    public UILabel m_GameGemLabel;
    public UILabel m_MithrilLabel;
    public UISprite[] m_SpriteActivitys;
    /// <summary>
    /// Set by the first CheckUICamear call so that only the very first check passes
    /// unconditionally.
    /// </summary>
    bool firstCheck = false;
}
