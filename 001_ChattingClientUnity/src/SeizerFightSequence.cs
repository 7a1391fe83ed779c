/*
 * Drives the pre-battle screen of a seizer fight in either plunder or ranking mode: it shows the
 * player's own character, pets and medal, the matched opponent and their pets, the resources at
 * stake, and a countdown that starts the fight on its own when it runs out. Start registers the
 * packet result handlers, and OnActivateWindow fills both sides, starts the countdown and lays out
 * the resource slots. Finding a new opponent stops the countdown until the find result arrives,
 * then refreshes only the opponent side and restarts the countdown. A start result switches the
 * game into plunder or ranking play, or backs out through a message box. All match data is read
 * from packets held by cPacketManager rather than kept in this class.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

/// <summary>
/// Screen controller for the seizer matchup; which mode it shows comes from the SeizerFightState
/// that owns it.
/// </summary>
public class SeizerFightSequence : GameSeqence
{
    [System.Serializable]
    public class SeizerFIghtUserInfo : DefaultUserInfo
    {
        public UILabel m_GuildLabel;
    }

    [System.Serializable]
    public class BattleUserInfo
    {
        public SeizerFIghtUserInfo m_Default;

        /// <summary>
        /// Pet icon slots. On the opponent side, slot 0 always shows the boss and slots from 1 up
        /// show pet list entries of the same index.
        /// </summary>
        public TowerEquipPetInfo[] m_PetIcon;
    };

    /// <summary>
    /// Shows the first member of PartyManager's seizer member list, or is reset when that list is
    /// empty.
    /// </summary>
    public TowerEquipPetInfo m_FriendPetIcon;

    public BattleUserInfo m_MyUserInfo;
    public BattleUserInfo m_OtherUserInfo;

    public UISprite m_MyCharacterIcon;
    public UILabel m_MyCharacterLevel;

    /// <summary>
    /// Medal of the player's own mark grade; m_MedaGrade2 shows the opponent's in plunder mode and
    /// is hidden in ranking mode.
    /// </summary>
    public UISprite m_MedaGrade1;
    public UISprite m_MedaGrade2;

    /// <summary>
    /// Parallel slot arrays: sprite i and label i together form one resource slot, filled in order
    /// by SetObjectPlunder.
    /// </summary>
    public UISprite[] m_ResourceSprite;
    public UILabel[] m_ResourceLabel;

    /// <summary>
    /// Plunder mode shows exactly one of these: the exit button for a revenge match, otherwise the
    /// find-another-opponent button.
    /// </summary>
    public GameObject m_ExitObject;
    public GameObject m_FindUserObject;
    public UILabel m_FindUserLabel;

    public UILabel m_CountLabel;
    public UILabel m_UseEnergyLabel;

    /// <summary>
    /// Captured in OnActivateWindow from the scene presets of resource slots 0 and 1, so slots can
    /// be switched between the two atlases later.
    /// </summary>
    UIAtlas m_SeizerAtlas;
    UIAtlas m_GameUIAtlas;

    public UIRepositionScript m_UIRepositionScript;

    /// <summary>
    /// Cached by FightType on first read, so MyGameState must already be a SeizerFightState by
    /// then.
    /// </summary>
    SeizerFightState m_myState = null;

    SeizerFightState.SeizerType FightType
    {
        get
        {
            if (m_myState == null)
            {
                m_myState = (SeizerFightState)MyGameState;
            }

            return m_myState.SeizerRankType;
        }
    }

    void OnClickExit()
    {
        // Stops the countdown first so it cannot fire OnClickStart after the player has left.
        StopAllCoroutines();
        OnReturnBack();
    }

    void OnClickFindTarget()
    {
        PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
        // Searching costs gold set by the player's medal grade; for example a PlunderMatchGold of
        // 500 with 300 gold held sends nothing and gives no feedback here.
        SeizerMedalProperty prop = SeizerMedalTable.MedalList[userInfoResult.UserInfo2Seizer.MarkGrade];

        // 조건 미충족, 패킷 보내지 않음
        if (prop.PlunderMatchGold > userInfoResult.Gold)
            return;

        // The countdown stays stopped until the find result handler restarts it through
        // StartPlunderCount.
        StopAllCoroutines();

        if (this.FightType == SeizerFightState.SeizerType.Plunder)
        {
            cLinkManager.Instance.FindPlunderSeizer(new object[] { false });
        }
        else if (this.FightType == SeizerFightState.SeizerType.Ranking)
        {
            cLinkManager.Instance.FindRankBattleSeizer();
        }
    }

    void OnClickStart()
    {
        // The countdown is stopped before the modal check, so with a modal open neither a start
        // request goes out nor does the countdown resume.
        StopAllCoroutines();

        if (WindowManager.Instance.Modalbase.IsActivitedModal())
            return;

        if (this.FightType == SeizerFightState.SeizerType.Plunder)
        {
            cLinkManager.Instance.StartPlunderSeizer();
        }
        else if (this.FightType == SeizerFightState.SeizerType.Ranking)
        {
            cLinkManager.Instance.StartRankBattleSeizer();
        }
    }

    // Use this for initialization
    void Start()
    {
        // Without an IngamePlay instance no handlers are registered, so find and start results are
        // never handled by this screen.
        if (IngamePlay.Instance == null)
            return;

        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_StartPlunderSeizerResult, StartPlunderSeizerResult);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_StartRankBattleSeizerResult, StartRankBattleSeizerResult);

        // Pairs each request packet id with its result id; only the plunder requests are
        // registered this way.
        AddPacketAction((uint)ePacketID.PKT_StartPlunderSeizer, (uint)ePacketID.PKT_StartPlunderSeizerResult);
        AddPacketAction((uint)ePacketID.PKT_FindPlunderSeizer, (uint)ePacketID.PKT_FindPlunderSeizerResult);

        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FindPlunderSeizerResult, FindPlunderSeizerResult);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FindRankBattleSeizerResult, FindRankBattleSeizerResult);
    }

    void OnReturnBackTownWindow()
    {
        // Marks the seizer connection for a recheck, then disables every state in the Game group
        // to leave the fight flow.
        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
        Main.Instance.Machine.DisableCurrentGameAllState(StateGroupType.Game);
    }

    /// <summary>
    /// Handles the answer to a plunder search. On success the opponent side, countdown and resource
    /// slots are rebuilt from the new match, while the player's own side is left as it was.
    /// </summary>
    int FindPlunderSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_FindPlunderSeizerResult findresult = (PKT_FindPlunderSeizerResult)packet;

        if (findresult.ResultCode != (int)PKT_FindPlunderSeizerResult.e_ResultCode.SUCCESS)
        {
            // A seizer that is not set up yet gets special handling: in the tutorial the tutorial
            // manager takes over, otherwise the player goes back to town.
            if (findresult.ResultCode == (int)PKT_FindPlunderSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK
                                                           , Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text
                                                           , new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(findresult)
                                                           , new Callback(OnReturnBackTownWindow));
                }
            }
            else
            {
                // Any other failure returns to the previous screen, with OnReturnBack given as
                // both callbacks of the box.
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(findresult)
                                                           , new Callback(OnReturnBack)
                                                           , new Callback(OnReturnBack));
            }
            return (int)cPacketExcuteErrorCode.ERROR;
        }

        InitOtherInfo();
        StartPlunderCount();
        SetObject();

        return cPacketManager.PACKET_EXECUTE_COMPLETE;
    }

    /// <summary>
    /// Same flow as FindPlunderSeizerResult for ranking matches, except that the special case is
    /// not finding a match user.
    /// </summary>
    int FindRankBattleSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_FindRankBattleSeizerResult findresult = (PKT_FindRankBattleSeizerResult)packet;

        if (findresult.ResultCode != (int)PKT_FindRankBattleSeizerResult.e_ResultCode.SUCCESS)
        {
            if (findresult.ResultCode == (int)PKT_FindRankBattleSeizerResult.e_ResultCode.FAILURE_NOT_FOUND_MATCH_USER)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    // 찾을 수 없는 튜토리얼이라...
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(findresult)
                                                           , new Callback(NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial));
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(findresult)
                                                           , new Callback(OnReturnBackTownWindow));
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(findresult)
                                                           , new Callback(OnReturnBack)
                                                           , new Callback(OnReturnBack));
            }
            return (int)cPacketExcuteErrorCode.ERROR;
        }

        InitOtherInfo();
        StartPlunderCount();
        SetObject();

        return cPacketManager.PACKET_EXECUTE_COMPLETE;
    }

    /// <summary>
    /// Handles the plunder start answer: on success it records the target tower, switches to
    /// plunder play, snapshots resources and may send the opponent a push notification.
    /// </summary>
    int StartPlunderSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_StartPlunderSeizerResult result = (PKT_StartPlunderSeizerResult)packet;

        if (result.ResultCode != (int)PKT_StartPlunderSeizerResult.e_ResultCode.SUCCESS)
        {
            // 타워 존재하지 않음
            if (result.ResultCode == (int)PKT_StartPlunderSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result)
                                                           , new Callback(OnReturnBackTownWindow));
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result)
                                                           , new Callback(OnReturnBack)
                                                           , new Callback(OnReturnBack));
            }
            return (int)cPacketExcuteErrorCode.ERROR;
        }

        // The find result packet still holds the matched opponent, so its tower becomes the
        // selected tower and the previous selection is kept in OldSelectTowerID.
        PKT_GetSeizerInfoResult seizerresult = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_FindPlunderSeizerResult plunder = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);

        // back image, flag icon setting
        seizerresult.OldSelectTowerID = seizerresult.SelectTowerID;
        seizerresult.SelectTowerID = plunder.PlunderTower.TowerID;

        IngamePlay.Instance.GotoPlunderModeState();

        // 켄 얻은 재화 플랫폼 팝업 호출
        PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
        // Snapshots current resources before the fight changes them.
        userInfoResult.UpdateOldResource();

        // 푸쉬 노티
        float minfloat = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.SEIZER_PLUNDER_PUSH_TIME_MIN);
        float maxfloat = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.SEIZER_PLUNDER_PUSH_TIME_MAX);
        // The two table values are cut to int before comparing against the opponent's local time;
        // a push goes out only when GameUtil.IsOtherUtcTime accepts that time.
        if (GameUtil.IsOtherUtcTime((int)minfloat, (int)maxfloat, plunder.PlunderLocalTime) == true)
        {
            PlatformHelper.Instance.StartPushNotification();
            PlatformHelper.Instance.AddPushNotificationTarget(plunder.PlunderUserPID);

            string name = string.Empty;
            if (Main.Instance.HasNickName() == true)
            {
                name = Main.Instance.GetRealNickName();
            }
            else
            {
                string id = PlatformHelper.Instance.GetPlayerID();

                // Without a nickname the last four characters of the platform player id are used,
                // e.g. "ABC123456" gives "User_3456"; an id shorter than four is used whole, e.g.
                // "AB" gives "User_AB".
                if (4 <= id.Length)
                {
                    name = "User_" + id.Substring(id.Length - 4, 4);
                }
                else
                {
                    name = "User_" + id;
                }
            }

            // The sender name fills slot {0} of the SEIZER_START_PLUNDER message text.
            string message = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_START_PLUNDER").text, name);
            PlatformHelper.Instance.EndPushNotificationTo(message);
        }


        return cPacketManager.PACKET_EXECUTE_COMPLETE;
    }

    /// <summary>
    /// Ranking counterpart of StartPlunderSeizerResult with no tower selection and no push
    /// notification.
    /// </summary>
    int StartRankBattleSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_StartRankBattleSeizerResult result = (PKT_StartRankBattleSeizerResult)packet;

        if (result.ResultCode != (int)PKT_StartRankBattleSeizerResult.e_ResultCode.SUCCESS)
        {
            // 타워 존재하지 않음
            if (result.ResultCode == (int)PKT_StartRankBattleSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result)
                                                           , new Callback(OnReturnBackTownWindow));
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result)
                                                           , new Callback(OnReturnBack)
                                                           , new Callback(OnReturnBack));
            }
            return (int)cPacketExcuteErrorCode.ERROR;
        }

        IngamePlay.Instance.GotoSeizerRankingModeState();
        // 켄 얻은 재화 플랫폼 팝업 호출
        PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
        userInfoResult.UpdateOldResource();

        return cPacketManager.PACKET_EXECUTE_COMPLETE;
    }

    /// <summary>
    /// 두 세리 씬에서 서로 다른 리소스를 가지고 있기 때문에 액세스
    /// 도중에 없어질 수 있는 상황 방지
    /// </summary>
    void OnActivateWindow()
    {
        // The seizer atlas is read once, on first activation, from slot 0's scene preset before
        // SetObjectPlunder reassigns slot 0's atlas. Slot 0 must start on the seizer atlas and slot 1 on the game UI atlas.
        if (m_SeizerAtlas == null)
            m_SeizerAtlas = m_ResourceSprite[0].atlas;
        // Re-read on each activation, unlike the seizer atlas, which is taken only once.
        m_GameUIAtlas = m_ResourceSprite[1].atlas;

        InitMyInfo();
        InitOtherInfo();
        StartPlunderCount();
        SetObject();

        // Runs last so the layout sees which slot and button objects the steps above turned on or
        // off.
        m_UIRepositionScript.Reposition();
    }

    void SetObject()
    {
        if (this.FightType == SeizerFightState.SeizerType.Plunder)
        {
            SetObjectPlunder();
        }
        else
        {
            SetObjectRank();
        }

        // Set in both modes; the value always comes from the plunder energy setting.
        m_UseEnergyLabel.text = NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_Energy.ToString();
    }

    /// <summary>
    /// Fills the resource slots with what winning would take, in order: honor first if any, then
    /// each resource type. Also sets the search cost label and the revenge buttons.
    /// </summary>
    void SetObjectPlunder()
    {
        PKT_FindPlunderSeizerResult plunder = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);

        SeizerTowerInfoProperty prop = SeizerTowerInfoTable.GetTowerInfoProerty(plunder.PlunderTower.TowerID);
        SeizerProductionProperty production = SeizerProductionTable.GetSeizerProductionProperty(prop.ResourceType, prop.TowerType, plunder.PlunderTower.Level);
        // With no production row for the tower's resource type, tower type and level, the method
        // returns before clearing the slots, so the previous contents and buttons stay as they
        // were.
        if (production == null)
        {
            return;
        }

        foreach (UILabel label in m_ResourceLabel)
            label.text = string.Empty;

        foreach (UISprite sprite in m_ResourceSprite)
            sprite.spriteName = string.Empty;

        int count = 0;

        // 명예
        if (plunder.PlunderTrophy > 0)
        {
            // Honor always comes from the seizer atlas and, when present, takes slot 0.
            m_ResourceSprite[count].atlas = m_SeizerAtlas;
            m_ResourceSprite[count].spriteName = string.Format("Icon_Honor");
            m_ResourceLabel[count].text = plunder.PlunderTrophy.ToString();
            count++;
        }

        // 채굴시간동안얻은 재화
        Dictionary<SEIZER_RESOURCE_TYPE, int> makingResource = new Dictionary<SEIZER_RESOURCE_TYPE, int>();
        // 미스릴
        if (plunder.PlunderMithril > 0) // 미스릴
        {
            // A resourceID of 0 means the mithril amount is shown as mithril; otherwise the item's
            // table entry decides the type, which can be NONE.
            if (plunder.resourceID == 0)
            {
                makingResource[SEIZER_RESOURCE_TYPE.MITHRIL] = plunder.PlunderMithril;
            }
            else
            {
                makingResource[GetResourceSeizerType(plunder.resourceID)] = plunder.PlunderMithril;
            }
        }

        // 채굴 데이터
        int plunderResource = plunder.PlunderTower.ProductResource / production.ProductExchange;
        if (plunderResource > 0)
        {
            // When the tower produces the same type already keyed from the mithril step, the two
            // amounts are summed into one slot.
            if (makingResource.ContainsKey(prop.ResourceType) == true)
            {
                makingResource[prop.ResourceType] += plunder.PlunderTower.ProductResource / production.ProductExchange;
            }
            else
            {
                makingResource[prop.ResourceType] = plunder.PlunderTower.ProductResource / production.ProductExchange;
            }
        }

        foreach (KeyValuePair<SEIZER_RESOURCE_TYPE, int> data in makingResource)
        {
            // Slot 0 may still hold the seizer atlas from an earlier honor entry, so it is
            // switched back when a resource lands there; other slots keep their preset atlas.
            if (count == 0)
            {
                m_ResourceSprite[count].atlas = m_GameUIAtlas;
            }

            m_ResourceSprite[count].spriteName = SeizerTowerIcon.GetResourceSpriteName(data.Key);
            m_ResourceLabel[count].text = string.Format("{0}", data.Value);
            count++;
        }

        PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
        SeizerMedalProperty prop2 = SeizerMedalTable.MedalList[userInfoResult.UserInfo2Seizer.MarkGrade];
        // The cost label compares the search cost with the player's gold to choose its colour.
        m_FindUserLabel.text = GameUtil.GetColorLabel(prop2.PlunderMatchGold, (int)userInfoResult.Gold); // gold

        // A nonzero revenge user id in the outgoing find request marks a revenge match, which has
        // no re-search.
        PKT_FindPlunderSeizer plunderData = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizer>((uint)ePacketID.PKT_FindPlunderSeizer);
        m_FindUserObject.SetActive(plunderData.RevengeUserUid == 0 ? true : false);
        m_ExitObject.SetActive(plunderData.RevengeUserUid != 0 ? true : false);
    }

    /// <summary>
    /// Ranking mode shows no resource slots and no search button.
    /// </summary>
    void SetObjectRank()
    {
        foreach (UILabel label in m_ResourceLabel)
            label.gameObject.SetActive(false);

        foreach (UISprite sprite in m_ResourceSprite)
            sprite.gameObject.SetActive(false);

        m_FindUserObject.SetActive(false);
    }

    /// <summary>
    /// Stopping first keeps a single countdown running when a new match arrives while one is in
    /// progress.
    /// </summary>
    void StartPlunderCount()
    {
        StopAllCoroutines();
        StartCoroutine("StartCount");
    }

    /// <summary>
    /// Fills the player's side from the seizer info, user info and party data, all keyed by
    /// OldSelectCharacterUID.
    /// </summary>
    void InitMyInfo()
    {
        PKT_GetSeizerInfoResult seizerresult = cPacketManager.Instance.GetSeizerInfoResult();
        m_MyUserInfo.m_Default.Initialize(cLinkManager.Instance.GetMyBuddy(Main.Instance.GetRealOrSubNickName(), Main.Instance.MySocialInfo.PhotoURL));
        m_MyUserInfo.m_Default.m_GuildLabel.gameObject.SetActive(false);

        PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
        SeizerMedalProperty prop = SeizerMedalTable.MedalList[userInfoResult.UserInfo2Seizer.MarkGrade];
        m_MedaGrade1.spriteName = prop.IconName;

        // pet setting
        if (seizerresult.SeizerPartyPetList.ContainsKey(seizerresult.OldSelectCharacterUID) == false)
        {
            for (int i = 0; i < m_MyUserInfo.m_PetIcon.Length; ++i)
            {
                m_MyUserInfo.m_PetIcon[i].ResetObject();
            }
        }
        else
        {
            List<SeizerPartyPet> pets = seizerresult.SeizerPartyPetList[seizerresult.OldSelectCharacterUID];

            for (int i = 0; i < m_MyUserInfo.m_PetIcon.Length; ++i)
            {
                // Each icon i shows the party pet whose ArrayIndex is i, so gaps in the party
                // leave reset icons.
                SeizerPartyPet pet = pets.Find(x => x.ArrayIndex == i);

                if (pet == null)
                {
                    m_MyUserInfo.m_PetIcon[i].ResetObject();
                }
                else
                {
                    m_MyUserInfo.m_PetIcon[i].SetPetinfo(pet.PetIndex);
                }
            }
        }

        // friend pet
        if (PartyManager.Instance.SeizerMemberList.Count > 0)
        {
            m_FriendPetIcon.SetPetinfo(PartyManager.Instance.SeizerMemberList[0].PetIndex);
        }
        else
        {
            m_FriendPetIcon.ResetObject();
        }

        // character 
        CharacterDataInfo character = userInfoResult.Characters.Find(x => x.CharacterUID == seizerresult.OldSelectCharacterUID);

        // With no character table row the method returns here, leaving the previous icon and level
        // in place.
        CharacterProperty prop2 = Table<CharacterTable, CharacterProperty>.GetProperty((int)character.Index);
        if (prop2 == null)
        {
            return;
        }

        m_MyCharacterIcon.spriteName = prop2.IconName;
        m_MyCharacterLevel.text = character.CharLevel.ToString();
    }

    void InitOtherInfo()
    {
        // Icon 0 on the opponent side is always the boss, which is pet list entry 0 (the battle
        // makes that pet the boss). Pet list entry i goes to icon i, so the loops start at 1.
        m_OtherUserInfo.m_PetIcon[0].SetBossObject();

        // For a fight type that is neither mode, only the boss icon is set.
        if (this.FightType == SeizerFightState.SeizerType.Plunder)
        {
            InitPlunderInfo();
        }
        else if (this.FightType == SeizerFightState.SeizerType.Ranking)
        {
            InitRankerInfo();
        }
    }

    void InitRankerInfo()
    {
        PKT_FindRankBattleSeizerResult result = cPacketManager.Instance.Allocate<PKT_FindRankBattleSeizerResult>((uint)ePacketID.PKT_FindRankBattleSeizerResult);

        // An empty nickname falls back to the numeric user id; no image URL is passed in ranking
        // mode.
        if (result.BattleNickName.Length == 0)
            m_OtherUserInfo.m_Default.Initialize(result.BattleUserID.ToString(), null);
        else
            m_OtherUserInfo.m_Default.Initialize(result.BattleNickName, null);

        m_MedaGrade2.gameObject.SetActive(false);

        // With 3 pets and 5 icons, icons 1 and 2 show pets 1 and 2 and icons 3 and 4 are reset;
        // pet 0 is left to the boss icon.
        if (result.BattlePetList.Count <= 0)
        {
            for (int i = 1; i < m_OtherUserInfo.m_PetIcon.Length; ++i)
                m_OtherUserInfo.m_PetIcon[i].ResetObject();

            return;
        }

        List<PetInfo> pets = result.BattlePetList;

        for (int i = 1; i < m_OtherUserInfo.m_PetIcon.Length; ++i)
        {
            if (i < pets.Count)
                m_OtherUserInfo.m_PetIcon[i].SetPetinfo(pets[i].PetIndex);
            else
                m_OtherUserInfo.m_PetIcon[i].ResetObject();
        }
    }

    void InitPlunderInfo()
    {
        PKT_FindPlunderSeizerResult result = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);

        // Same as InitRankerInfo, but the opponent's image URL and medal grade are shown as well.
        if (result.KaoNick.Length == 0)
            m_OtherUserInfo.m_Default.Initialize(result.PlunderUserID.ToString(), result.KaoImageUrl);
        else
            m_OtherUserInfo.m_Default.Initialize(result.KaoNick, result.KaoImageUrl);

        SeizerMedalProperty prop = SeizerMedalTable.MedalList[result.PlunderMarkGrade];
        m_MedaGrade2.spriteName = prop.IconName;

        if (result.PlunderTowerPetList.Count <= 0)
        {
            for (int i = 1; i < m_OtherUserInfo.m_PetIcon.Length; ++i)
                m_OtherUserInfo.m_PetIcon[i].ResetObject();

            return;
        }

        List<Pet> pets = result.PlunderTowerPetList;

        for (int i = 1; i < m_OtherUserInfo.m_PetIcon.Length; ++i)
        {
            if (i < pets.Count)
                m_OtherUserInfo.m_PetIcon[i].SetPetinfo(pets[i].petIndex);
            else
                m_OtherUserInfo.m_PetIcon[i].ResetObject();
        }
    }

    /// <summary>
    /// Counts down once per second from Plunder_SelectTime, polling every 0.1 s, and calls
    /// OnClickStart once the count goes below zero.
    /// </summary>
    IEnumerator StartCount()
    {
        int playcount = NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_SelectTime;
        m_CountLabel.text = string.Format("{0}", playcount);

        // The first decrement comes one second after the starting value is shown.
        float time = Time.time + 1.0f;
        while (true)
        {
            if (time > Time.time)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            // While focus is lost nothing is counted; the missed seconds are taken off at once
            // when focus returns.
            if (cLinkManager.Instance.FocusOut == true)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            // Whole seconds past the due time: being 3.2 s late gives count 3, so playcount drops
            // by 4.
            int count = (int)(Time.time - time);
            playcount -= (count + 1);
            // With a start of 10 the label shows 10 down to 0, and the fight starts one tick after
            // 0 is shown.
            if (playcount < 0)
            {
                m_CountLabel.text = "0";
                OnClickStart();
                yield break;
            }

            SoundManager.Instance.PlaySound(SOUND_FILE_ID.COUNT_DOWN);

            // Works out to the old due time plus count + 1, so the next tick stays on the original
            // one-second grid instead of drifting by polling delay.
            time = Time.time + 1.0f - (Time.time - time - count);
            m_CountLabel.text = string.Format("{0}", playcount);
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Maps a master item to a seizer resource type by its item type code, using the unique
    /// material table for code 110. Missing table rows and any unlisted code give NONE.
    /// </summary>
    SEIZER_RESOURCE_TYPE GetResourceSeizerType(int nIndex)
    {
        MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(nIndex);

        if (prop == null)
        {
            return SEIZER_RESOURCE_TYPE.NONE;
        }

        switch (prop.ItemType)
        {
            case 114:
                return SEIZER_RESOURCE_TYPE.Rune;
            case 111:
                return SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK;
            case 112:
                return SEIZER_RESOURCE_TYPE.WING_SKILLBOOK;
            case 113:
                return SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK;
            case 110:
                {
                    UniqueMaterialProperty uniqueProp = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(nIndex);
                    if (uniqueProp == null)
                    {
                        return SEIZER_RESOURCE_TYPE.NONE;
                    }

                    if (uniqueProp.UniqueType == 103)
                    {
                        return SEIZER_RESOURCE_TYPE.FIRE_BREATH;
                    }
                    if (uniqueProp.UniqueType == 104)
                    {
                        return SEIZER_RESOURCE_TYPE.GROUND_BREATH;
                    }
                    if (uniqueProp.UniqueType == 105)
                    {
                        return SEIZER_RESOURCE_TYPE.MOON_BREATH;
                    }
                    if (uniqueProp.UniqueType == 106)
                    {
                        return SEIZER_RESOURCE_TYPE.WATER_BREATH;
                    }
                }
                break;
        }

        return SEIZER_RESOURCE_TYPE.NONE;
    }
}
