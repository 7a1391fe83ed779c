/*
 * Acts as the in-game hub: it opens and closes game screens on the shared state machine, and it
 * reacts to server results by showing popups and refreshing the main UI. Most Goto methods fetch
 * or create a GameState with OnlyAddGameState, set its fields, and push it with PushGameState.
 * PushGameState picks AlramPushState or PushState depending on
 * WorldManager.IsBattleField(BattleMod_None). Initialize must run before any navigation, because
 * it stores the machine in m_stmachine; Start registers the packet handlers and packet actions
 * that drive the result callbacks. Queued NPC alarms, the seizer-info retry flag on SeizerManager,
 * and the HP/MP/EXP gauges bound to value-change callbacks make up the rest of the shared state.
 */
using JsonFx.Json;
using LitJson;
using net.fenreto.dreamc.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Members used here but not declared here come from GameSeqence: OnReturnBack (overridden below),
/// AddPacketAction, StartWaitForPacket, StopWaitForPacket and UIIndex.
/// </summary>
public class IngamePlay : GameSeqence
{
        /// <summary>
        /// Cache for the Instance property; it is filled on the first successful lookup and cleared
        /// in OnDestroy.
        /// </summary>
        private static IngamePlay m_instance;
        /// <summary>
        /// Assigned in the inspector; this class does not read it.
        /// </summary>
        public GameObject m_pcInput;
        /// <summary>
        /// Set from the GameAPP object in OnReawardOfDaysExit.
        /// </summary>
        public Main m_main;
        /// <summary>
        /// The three sliders are handed to generateGage in Initialize; the exp slider may be left
        /// unassigned and is then skipped.
        /// </summary>
        public UISlider hpgage;
        public UISlider mpgage;
        public UISlider expgage;
        /// <summary>
        /// Used by MainUIPanel in place of the regular panel whenever it is assigned.
        /// </summary>
        public GameObject m_tutorialMainuiPanel;
        public GameObject mm_mainuiPanel;
        /// <summary>
        /// The exp values live here, not on the character; the EXPGauge setter attaches the gauge
        /// and SetEXP/SetMaxEXP to them as callbacks.
        /// </summary>
        public DelegateProperty<int> m_maxexp = new DelegateProperty<int>();
        public DelegateProperty<int> m_exp = new DelegateProperty<int>();
        /// <summary>
        /// Initialize seeds this from the main character's level and attaches SetLevel as its
        /// callback.
        /// </summary>
        public DelegateProperty<int> m_level = new DelegateProperty<int>();
        /// <summary>
        /// Backing field for InFieldUI; assigning through the property also resolves
        /// m_InFieldCamera.
        /// </summary>
        private GameObject m_InFieldUI;
        private Camera m_InFieldCamera;
        public UILabel m_levellable;
        public UIAnchor m_uiAnchor;
        /// <summary>
        /// Same object as Main.Instance.Machine, stored by Initialize; every push and pop goes
        /// through it, so it is null until Initialize has run.
        /// </summary>
        private StateMachine m_stmachine;
        private DCSceneLoader m_SceneLoader;
        /// <summary>
        /// One-shot guard so Initialize binds the gauges and callbacks only once per instance.
        /// </summary>
        private bool m_init;
        /// <summary>
        /// One-shot guard so InitGameFirstState sends its startup requests only once per instance.
        /// </summary>
        private bool m_FirstPacket;
        /// <summary>
        /// Real seconds counted by CheckTouch since it last restarted; m_checkrealTime holds the
        /// previous realtime sample used to compute each step.
        /// </summary>
        private double m_checktouchTime;
        private double m_checkrealTime;
        public static ushort Revive_Hero_Gem = 1;
        public static ushort Revive_Member_Gem = 1;
        private Gauge m_hpgauge;
        private Gauge m_mpgauge;
        private Gauge m_expgauge;
        public GameObject m_MainUI;
        /// <summary>
        /// Backing field for IsReviewQuest; ReviewCheck tests bit 0 and sets the field to 0 once
        /// the review view has been opened.
        /// </summary>
        private int m_nReviewQuest;
        public UILabel m_Label_Exp;
        public UILabel m_Label_Level;
        public UISlider m_Slider_Exp;
        public DayRewardUISequence m_DayRewardUI;
        public UICamera _topInfoCamera;
        /// <summary>
        /// When false, GotoHighMenu does nothing and OnReturnBack does not pop while the
        /// battle-field check fails.
        /// </summary>
        private bool canGoBackMenu = true;
        /// <summary>
        /// Pending NPC alarm popups; CheckAlramNpc sorts this list and takes entries from the front
        /// one at a time.
        /// </summary>
        private List<AlramNpcInfo> m_AlramNpcList = new List<AlramNpcInfo>();

        /// <summary>
        /// Queues an alarm only when its table row has a nonzero Enable. Duplicates are not
        /// filtered, so adding the same info twice shows it twice. A null info or a null Property
        /// throws NullReferenceException.
        /// </summary>
        public void AddAlramNcpInfo(AlramNpcInfo _AddInfo)
        {
                if (_AddInfo.Property.Enable != 0)
                {
                        this.AlramNpcList.Add(_AddInfo);
                }
        }

        /// <summary>
        /// Get-or-create comes first because pushing by StateType needs the state to be registered
        /// on the machine already.
        /// </summary>
        public void AddGameState<T>(StateType type) where T: GameState
        {
                this.OnlyAddGameState<T>(type);
                this.PushGameState(type);
        }

        /// <summary>
        /// Handles at most one queued alarm per call and does nothing while a tutorial or
        /// repeat-quest play mode is active. The queue is sorted by Type and the lowest entry is
        /// taken. If its tutorial gate applies, it is dropped silently. Otherwise it is shown in
        /// the NPC alarm modal, with a button callback chosen by Property.TabType. If the modal is
        /// unavailable, the entry stays queued for a later call. For example, queued Types [3, 1]
        /// become [1, 3], and the Type 1 entry is checked against IsCheckTutorial(1) first.
        /// </summary>
        public void CheckAlramNpc()
        {
                if (!NewTutorialManager.Instance.isTutorial() && !RepeatQuestManager.Instance.PlayMode)
                {
                        if (this.AlramNpcList.Count > 0)
                        {
                                // List.Sort is not stable, so entries with equal Type may come out
                                // in either order.
                                this.AlramNpcList.Sort((x, y) => x.Type.CompareTo(y.Type));
                                AlramNpcInfo item = this.AlramNpcList[0];
                                // A gated entry is removed without a popup; the next entry waits
                                // until CheckAlramNpc is called again.
                                if (this.IsCheckTutorial(item.Type))
                                {
                                        this.AlramNpcList.Remove(item);
                                        item = null;
                                }
                                else
                                {
                                        // When this lookup returns null, the entry is neither
                                        // shown nor removed.
                                        AlramNpcPopup modalList = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
                                        if (modalList != null)
                                        {
                                                WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
                                                Callback back = null;
                                                // Maps the row's TabType to the screen opened by the
                                                // popup button. A TabType with no case leaves back
                                                // null, and the popup is still shown with a null
                                                // callback.
                                                switch (item.Property.TabType)
                                                {
                                                        // TabType 1 and 0x10 both open the gift tab of the
                                                        // activity/gift screen.
                                                        case 1:
                                                                back = delegate {
                                                                        this.GotoMailGiftUI();
                                                                };
                                                                break;

                                                        case 2:
                                                                back = delegate {
                                                                        this.GotoPerformMissionUI();
                                                                };
                                                                break;

                                                        case 3:
                                                                back = delegate {
                                                                        this.GotoDayMissionUI();
                                                                };
                                                                break;

                                                        case 4:
                                                                back = delegate {
                                                                        this.GotoWeekMissionUI();
                                                                };
                                                                break;

                                                        case 5:
                                                                back = delegate {
                                                                        this.GotoEventMissionUI();
                                                                };
                                                                break;

                                                        case 104:
                                                                back = delegate {
                                                                        this.GotoUniqueArmor();
                                                                };
                                                                break;

                                                        case 105:
                                                                back = delegate {
                                                                        this.GotoUniqueWing();
                                                                };
                                                                break;

                                                        case 106:
                                                                back = delegate {
                                                                        this.GotoUniqueProtect();
                                                                };
                                                                break;

                                                        case 6:
                                                                back = delegate {
                                                                        this.GotoCastShop();
                                                                };
                                                                break;

                                                        case 7:
                                                                back = delegate {
                                                                        this.GotoFunctionlityShop();
                                                                };
                                                                break;

                                                        // These three tab types return to the Game_ingame
                                                        // state instead of opening a screen.
                                                        case 8:
                                                        case 9:
                                                        case 0x67:
                                                                back = delegate {
                                                                        this.OnReturnBackInGame();
                                                                };
                                                                break;

                                                        // Both values route to OnAlramPvpBattleMode, which
                                                        // marks the shared PvpModeState as PVP.
                                                        case 13:
                                                        case 14:
                                                                back = delegate {
                                                                        this.OnAlramPvpBattleMode();
                                                                };
                                                                break;

                                                        // Same target as TabType 11: the inventory on its
                                                        // CharacterAdmin tab.
                                                        case 0xd0:
                                                                back = delegate {
                                                                        this.GotoInventory();
                                                                };
                                                                break;

                                                        // IsGetLast is cleared now, when the popup is shown,
                                                        // not when its button is pressed. The callback then
                                                        // pushes stage select through AlramPushState
                                                        // whatever the battle-field check says.
                                                        case 0xd1:
                                                        {
                                                                StageSelectState stageSelectState = Main.Instance.Machine.GetState2<StageSelectState>(StateGroupType.Game, StateType.Game_StageSelectUIState);
                                                                stageSelectState.IsGetLast = false;
                                                                back = delegate {
                                                                        this.GotoStageSelectAlram();
                                                                };
                                                                break;
                                                        }
                                                        case 10:
                                                                back = delegate {
                                                                        this.GotoPetAdmin();
                                                                };
                                                                break;

                                                        case 11:
                                                                back = delegate {
                                                                        this.GotoInventory();
                                                                };
                                                                break;

                                                        case 12:
                                                                // Assigned as a method group rather than a lambda;
                                                                // the effect is the same as the other cases.
                                                                back = new Callback(this.GotoSeizerPetAdminState);
                                                                break;

                                                        case 0x10:
                                                                back = delegate {
                                                                        this.GotoMailGiftUI();
                                                                };
                                                                break;

                                                        case 15:
                                                                back = delegate {
                                                                        this.GotoSeizerPlunderInModeState();
                                                                };
                                                                break;

                                                        case 0x11:
                                                                back = delegate {
                                                                        this.GotoGameOptionSocialUI();
                                                                };
                                                                break;
                                                }
                                                // The entry leaves the queue as soon as it is handed
                                                // to the popup, whether or not the user presses the
                                                // button.
                                                modalList.SetAlramNcpProperty(item, back);
                                                this.AlramNpcList.Remove(item);
                                                item = null;
                                        }
                                }
                        }
                        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
                        {
                                // Reached only when the alarm queue is empty, so the review prompt
                                // never competes with a pending alarm.
                                Instance.ReviewCheck();
                        }
                }
        }

        /// <summary>
        /// Stop then start by name restarts the touch timer from zero instead of running a second
        /// copy beside the first.
        /// </summary>
        private void CheckOnClick()
        {
                base.StopCoroutine("CheckTouch");
                base.StartCoroutine("CheckTouch");
        }

        /// <summary>
        /// Polls the cached achieve-result packet every 0.1 s until its IsRecevive flag is set,
        /// then ends the packet wait. SendAchieveResult starts that wait and clears the flag;
        /// ReceviveAchieveResult starts this coroutine when the result arrives.
        /// </summary>
        private IEnumerator CheckAchieve()
        {
                PKT_GetAchieveResult result = cPacketManager.Instance.Allocate<PKT_GetAchieveResult>((uint)ePacketID.PKT_GetAchieveResult);
                while (!result.IsRecevive)
                {
                        yield return new WaitForSeconds(0.1f);
                }
                this.StopWaitForPacket();
        }

        /// <summary>
        /// Keeps SeizerManager.TouchPanel true for about 280 real seconds and then sets it back to
        /// false. Time is summed from realtimeSinceStartup deltas but checked only after each 10 s
        /// WaitForSeconds. At a time scale of 1 the loop breaks on the 29th pass, after 28 waits
        /// (0, 10, ... 280 s). WaitForSeconds follows scaled time, so a different Time.timeScale
        /// changes how many passes that takes.
        /// </summary>
        private IEnumerator CheckTouch()
        {
                this.m_checktouchTime = 0.0;
                this.m_checkrealTime = Time.realtimeSinceStartup;
                SingletonMonoBehaviour<SeizerManager>.Instance.TouchPanel = true;
                while (true)
                {
                        // The previous sample is replaced right after use, so each pass adds only
                        // the time since the last pass.
                        this.m_checktouchTime += Time.realtimeSinceStartup - this.m_checkrealTime;
                        this.m_checkrealTime = Time.realtimeSinceStartup;
                        if (this.m_checktouchTime >= 280.0)
                        {
                                break;
                        }
                        yield return new WaitForSeconds(10f);
                }
                this.m_checkrealTime = 0.0;
                SingletonMonoBehaviour<SeizerManager>.Instance.TouchPanel = false;
        }

        /// <summary>
        /// Returns true only when the cached seizer-info result is SUCCESS; every other path shows
        /// a message or sends a new request and returns false. Mode limits are checked first: when
        /// ModeLimitedTable.IsLimited reports false for the seizer mode, its modal is shown and
        /// nothing else happens. A retry sets the shared flag to Retry, so GetSeizerInfoResult
        /// calls GotoSeizerMainState again when the answer succeeds.
        /// </summary>
        private bool CheckSeizerPossible()
        {
                if (!ModeLimitedTable.IsLimited(WorldManager.BattleMod.BattleMod_Seizer))
                {
                        ModeLimitedTable.DoModal(WorldManager.BattleMod.BattleMod_Seizer);
                        return false;
                }
                PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
                PKT_GetSeizerInfoResult seizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
                if (seizerInfoResult.ResultCode != (int)PKT_GetSeizerInfoResult.e_ResultCode.SUCCESS)
                {
                        // The battle-time error is the only failure that reads the user's protect
                        // time left. A value of zero or less means protection has run out, so the
                        // info is simply requested again.
                        if (seizerInfoResult.ResultCode == (int)PKT_GetSeizerInfoResult.e_ResultCode.FAILURE_BATTLE_TIME_ERROR)
                        {
                                long leftTime = result.UserInfo2Seizer.SeizerBattleProtectLeftTime();
                                if (leftTime <= 0L)
                                {
                                        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.Retry;
                                        cLinkManager.Instance.GetSeizerInfo(new object[0]);
                                }
                                else
                                {
                                        // Fills the SEIZER_BATTLE_PROTECT message with the
                                        // remaining protect time formatted by GameUtil.GetTimeStr.
                                        string text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_BATTLE_PROTECT").text, GameUtil.GetTimeStr(leftTime));
                                        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, text, null, null, null);
                                }
                        }
                        else
                        {
                                SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.Retry;
                                cLinkManager.Instance.GetSeizerInfo(new object[0]);
                        }
                        return false;
                }
                return true;
        }

        /// <summary>
        /// Re-sends the seizer-info request only while the flag is CheckSeizerConnect. The flag is
        /// left unchanged, so each later failure re-sends again.
        /// </summary>
        public void CheckSeizerConnectFail()
        {
                if (SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo == RetryGetSeizerInfoState.CheckSeizerConnect)
                {
                        cLinkManager.Instance.GetSeizerInfo(new object[0]);
                }
        }

        /// <summary>
        /// Refreshes whichever seizer screen is current. Only one of the three state checks can
        /// match, since each compares the same current state. The guild-support icon on the main
        /// panel is refreshed in every case. If the connection check was pending, the flag is
        /// cleared and the touch timer restarts.
        /// </summary>
        public void CheckSeizerConnectSuccess()
        {
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype == StateType.Game_SeizerMainState)
                {
                        SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
                        if (state != null)
                        {
                                SeizerMainSequence sequence = state.GetUISequence<SeizerMainSequence>();
                                if (sequence != null)
                                {
                                        sequence.UpdateSupportedIcon();
                                }
                        }
                }
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype == StateType.Game_SeizerGuildSupport)
                {
                        SeizerGuildSupportState state = Main.Instance.Machine.GetState2<SeizerGuildSupportState>(StateGroupType.Game, StateType.Game_SeizerGuildSupport);
                        if (state != null)
                        {
                                SeizerGuildSupportSequence sequence = state.GetUISequence<SeizerGuildSupportSequence>();
                                if (sequence != null)
                                {
                                        sequence.Init();
                                }
                        }
                }
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype == StateType.Game_SeizerGuildSupported)
                {
                        SeizerGuildSupportedState state = Main.Instance.Machine.GetState2<SeizerGuildSupportedState>(StateGroupType.Game, StateType.Game_SeizerGuildSupported);
                        if (state != null)
                        {
                                SeizerGuildSupportedSequence sequence = state.GetUISequence<SeizerGuildSupportedSequence>();
                                if (sequence != null)
                                {
                                        sequence.Init();
                                }
                        }
                }
                UIMainPanel.Instance.SetGuildSupportIcon();
                if (SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo == RetryGetSeizerInfoState.CheckSeizerConnect)
                {
                        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.None;
                        this.CheckOnClick();
                }
        }

        /// <summary>
        /// Passes the gem gain to the thirty-day result popup when the wallet notification shows
        /// one. For example, Gem 150 against OldWallet.Gem 100 passes 50 with the flag true. With
        /// no notification or no gain, the generic smart-popup purchase success runs instead.
        /// </summary>
        public void FirstBuyThirtyDayItem()
        {
                WalletInfo notifyInfo = cPacket.Notify_nfo.GetNotifyInfo<WalletInfo>(NotifyType.WALLET);
                if ((notifyInfo != null) && ((notifyInfo.Gem - notifyInfo.OldWallet.Gem) > 0L))
                {
                        UIMainPanel.Instance.DodalSmartThirtyDayResult(notifyInfo.Gem - notifyInfo.OldWallet.Gem, true);
                }
                else
                {
                        this.SmartPopupSuccessBuyItem();
                }
        }

        /// <summary>
        /// Public entry to the protected OnReturnBack override, for callers outside the class
        /// hierarchy.
        /// </summary>
        public void GameReturnBack()
        {
                this.OnReturnBack();
        }

        public State GetCurrentGameState()
        {
                return this.m_stmachine.GetCurrentState(StateGroupType.Game);
        }

        /// <summary>
        /// Handler for PKT_GetEventBuffResult, registered in Start; it returns 0 on every path. A
        /// failure code shows the server message. On success the buff popup is skipped while the
        /// seizer main screen is current, but the sound and main-panel buff icon are still updated.
        /// If the popup modal cannot be found, the method returns before the sound and icon update.
        /// </summary>
        private int GetEventBuffResult(cPacket packet, string jsonpacket)
        {
                PKT_GetEventBuffResult pktGetEventBuffResult = (PKT_GetEventBuffResult) packet;
                if (pktGetEventBuffResult.ResultCode != 0)
                {
                        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pktGetEventBuffResult, null));
                }
                else
                {
                        GameState currentState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
                        if (currentState.Statetype != StateType.Game_SeizerMainState)
                        {
                                UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_POPUP_Message);
                                UIPopupMessageModal modalList = modal.GetModalList<UIPopupMessageModal>(ModalType.ModalType_POPUP_Message);
                                if (modalList == null)
                                {
                                        return 0;
                                }
                                EventBuffProperty property = Table<EventBuffTable, EventBuffProperty>.GetProperty(pktGetEventBuffResult.BuffIndex);
                                // The table's Point is shown minus 100, so a Point of 120 fills
                                // the description's placeholder with 20.
                                string reason = string.Format(property.Description, property.Point - 100);
                                modalList.SetModalType(UIPopupMessageModal.MessageType.MessageType_Message, null, PacketResultMessageTable.Msg(pktGetEventBuffResult, reason));
                        }
                        SoundManager.Instance.PlaySound(SOUND_FILE_ID.GUILD_BUFF);
                        UIMainPanel.Instance.SetEventBuff();
                }
                return 0;
        }

        /// <summary>
        /// Packet-style handler that only refreshes the main panel menu buttons; it returns 0.
        /// </summary>
        private int GetLastGuestBookId(cPacket packet, string jsonpacket)
        {
                UIMainPanel.Instance.SetMenuButtons();
                return 0;
        }

        /// <summary>
        /// Handles the seizer-info answer using the retry flag read before it is changed. On
        /// success the touch timer restarts and the flag becomes None; if a retry was pending,
        /// GotoSeizerMainState runs again and now passes CheckSeizerPossible. On failure after a
        /// retry, CheckSeizerPossible shows the reason or re-requests. The flag is then set to
        /// ReservationRetry, which replaces any Retry set during that call.
        /// </summary>
        private void GetSeizerInfoResult()
        {
                PKT_GetSeizerInfoResult seizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();
                RetryGetSeizerInfoState retryState = SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo;
                if (seizerInfoResult.ResultCode == (int)PKT_GetSeizerInfoResult.e_ResultCode.SUCCESS)
                {
                        this.CheckOnClick();
                        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.None;
                        if (retryState == RetryGetSeizerInfoState.Retry)
                        {
                                // The flag was reset to None just above, so GotoSeizerMainState
                                // takes its push branch instead of requesting again.
                                this.GotoSeizerMainState();
                        }
                }
                else
                {
                        if (retryState == RetryGetSeizerInfoState.Retry)
                        {
                                this.CheckSeizerPossible();
                        }
                        // With ReservationRetry set, the next GotoSeizerMainState call re-requests
                        // the info instead of opening the screen.
                        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.ReservationRetry;
                }
        }

        public void GotoAdminUnlimited()
        {
                this.AddGameState<AdminUnlimitedState>(StateType.Game_AdminUnlimited);
        }

        /// <summary>
        /// Installs a TopinfoPanel callback before the screen opens, so it is already in place when
        /// the admin state starts.
        /// </summary>
        public void GotoAdminUnlimitedFromPvpMode()
        {
                TopinfoPanel.Instance.callback = new Callback(this.ReturnBackAdminUnlimitedToUnlimitedInfo);
                this.GotoAdminUnlimited();
        }

        /// <summary>
        /// Does nothing while the mission screen is already current, so an alarm cannot stack a
        /// second mission screen or switch its tab. The state instance is reused, so TabType is
        /// overwritten on each entry.
        /// </summary>
        public void GotoAlramMissionUI(MISSION_TYPE type)
        {
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype != StateType.Game_MissionUIState)
                {
                        MissionUIState state = this.OnlyAddGameState<MissionUIState>(StateType.Game_MissionUIState);
                        state.TabType = type;
                        this.PushGameState(StateType.Game_MissionUIState);
                }
        }

        /// <summary>
        /// Pushes through AlramPushState whatever the battle-field check says, unlike
        /// PushGameState.
        /// </summary>
        private void GotoAlramPushState<T>(StateType type) where T: GameState
        {
                Instance.OnlyAddGameState<T>(type);
                Main.Instance.Machine.AlramPushState(type);
        }

        public void GotoBattleLogUI()
        {
                this.AddGameState<BattleLogUIState>(StateType.Game_BattleLogUIState);
        }

        public void GotoBomulBox()
        {
                this.AddGameState<BomulBoxUIState>(StateType.Game_BomulBoxUIState);
        }

        public void GotoBomulBoxOpenUI()
        {
                this.AddGameState<BomulBoxOpenUIState>(StateType.Game_BomulBoxOpenUIState);
        }

        /// <summary>
        /// The cast tab is also the default used by the parameterless GotoShop.
        /// </summary>
        public void GotoCastShop()
        {
                this.GotoShop(SHOPTAB_TYPE.CAST);
        }

        public void GotoCharacterAdmin()
        {
                this.AddGameState<CharacterAdminState>(StateType.Game_CharacterAdmin);
        }

        /// <summary>
        /// Sets the pet, the character data and the IsPet switch on the reused state. It pushes
        /// straight on the machine, skipping the battle-field choice in PushGameState.
        /// </summary>
        public void GotoCharacterInfo(PetInfo pet, CharacterDataInfo chrDataInfo, bool IsPet)
        {
                CharacterInfoState state = this.OnlyAddGameState<CharacterInfoState>(StateType.Game_CharacterInfoState);
                state.Pet = pet;
                state.ChaDataInfo = chrDataInfo;
                state.IsPet = IsPet;
                this.m_stmachine.PushState(StateType.Game_CharacterInfoState);
        }

        public void GotoCharacterSelect()
        {
                this.AddGameState<CharacterSelectInTown>(StateType.Game_CharacterSelectInTown);
        }

        public void GotoDayMissionUI()
        {
                this.GotoAlramMissionUI(MISSION_TYPE.Day);
        }

        public void GotoDayRewardUI()
        {
                this.AddGameState<DayRewardUIState>(StateType.Game_DayRewardUIState);
        }

        public void GotoEnergyShop()
        {
                this.GotoShop(SHOPTAB_TYPE.ENERGY);
        }

        public void GotoEventMissionUI()
        {
                this.GotoAlramMissionUI(MISSION_TYPE.Event);
        }

        public void GotoEventPopupUI()
        {
                this.AddGameState<EventPopupUIState>(StateType.Game_EventPopupUIState);
        }

        public void GotoEventRewardUI()
        {
                this.AddGameState<EventRewardState>(StateType.Game_EventReward);
        }

        /// <summary>
        /// Goes to the shared mode screen with IsPvpMode set to true.
        /// </summary>
        public void GotoFatBoy()
        {
                this.GotoPvpMode();
        }

        public void GotoFriendCharInfo()
        {
                this.AddGameState<FriendCharState>(StateType.Game_FriendCharInfoState);
        }

        public void GotoFriendHome()
        {
                this.AddGameState<FriendHomeState>(StateType.Game_FriendHomeState);
        }

        public void GotoFriendPetInfo()
        {
                this.AddGameState<FriendPetInfoState>(StateType.Game_FriendPetInfoState);
        }

        public void GotoFriendPetLibrary()
        {
                this.AddGameState<FriendPetLibraryState>(StateType.Game_FriendPetLibraryState);
        }

        public void GotoFriendSelect()
        {
                this.AddGameState<FriendSelectState>(StateType.Game_FriendSelectUIState);
        }

        public void GotoFunctionlityShop()
        {
                this.GotoShop(SHOPTAB_TYPE.Functionality);
        }

        /// <summary>
        /// Enters tutorial mode when tutorial step 1 is still possible or Main forces it, unless a
        /// compulsory tutorial run is already under way. CompulsionPlay is set before the switch,
        /// so a second call goes to normal in-game.
        /// </summary>
        private void GotoGameState()
        {
                bool tutorial = false;
                if (!NewTutorialManager.Instance.CompulsionPlay && (NewTutorialManager.Instance.IsTutorialPossible(1L) || Main.Instance.CompulsionTutorial))
                {
                        tutorial = true;
                }
                if (tutorial)
                {
                        NewTutorialManager.Instance.CompulsionPlay = true;
                        Main.Instance.GotoToturialMode();
                }
                else
                {
                        Main.Instance.GotoInGame();
                }
        }

        public void GotoGemShop()
        {
                this.GotoShop(SHOPTAB_TYPE.GEM);
        }

        /// <summary>
        /// Skipped while the activity/gift screen is current. Otherwise the reused state gets the
        /// requested tab before it is pushed.
        /// </summary>
        public void GotoGiftMessageUI(ACTIVITYGIFT_TAB_TYPE type)
        {
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype != StateType.Game_ActivityGiftUIState)
                {
                        ActivityGiftUIState state = this.OnlyAddGameState<ActivityGiftUIState>(StateType.Game_ActivityGiftUIState);
                        state.TabType = type;
                        this.PushGameState(StateType.Game_ActivityGiftUIState);
                }
        }

        public void GotoGameOptionSocialUI()
        {
                this.GotoGameOptionUI(GameOptionUIState.TABTYPE.SOCIAL);
        }

        /// <summary>
        /// Pushes the options screen without setting a tab and without checking the current state.
        /// The reused state therefore keeps whatever tabType it last had.
        /// </summary>
        public void GotoGameOptionUI()
        {
                this.AddGameState<GameOptionUIState>(StateType.Game_GameOptionUIState);
        }

        /// <summary>
        /// Like the gift screen: skipped when options are already current, otherwise tabType is set
        /// and the state pushed.
        /// </summary>
        public void GotoGameOptionUI(GameOptionUIState.TABTYPE _type)
        {
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype != StateType.Game_GameOptionUIState)
                {
                        GameOptionUIState state = this.OnlyAddGameState<GameOptionUIState>(StateType.Game_GameOptionUIState);
                        state.tabType = _type;
                        this.PushGameState(StateType.Game_GameOptionUIState);
                }
        }

        public void GotoGoldShop()
        {
                this.GotoShop(SHOPTAB_TYPE.GOLD);
        }

        public void GotoGoogleGifting()
        {
                this.AddGameState<GoogleGiftingState>(StateType.Game_GoogleGifting);
        }

        public void GotoGoogleQuestRewardUI()
        {
                this.AddGameState<GoogleQuestRewardState>(StateType.Game_GoogleQuestReward);
        }

        /// <summary>
        /// Routes to the stage select screen.
        /// </summary>
        public void GotoGrandFather()
        {
                this.GotoStageSelect();
        }

        /// <summary>
        /// InitMarkIndex runs on every entry because OnlyAddGameState may return the instance left
        /// from an earlier visit.
        /// </summary>
        public void GotoGuildCreate()
        {
                GuildCreateState state = this.OnlyAddGameState<GuildCreateState>(StateType.Game_GuildCreateState);
                state.InitMarkIndex();
                this.PushGameState(StateType.Game_GuildCreateState);
        }

        public void GotoGuildHeartDonation()
        {
                this.AddGameState<GuildDonationHeartState>(StateType.Game_GuildDonationHeartState);
        }

        /// <summary>
        /// Stores the guild to show on the reused state before pushing.
        /// </summary>
        public void GotoGuildInfo(GuildInfoForUser guildinfo)
        {
                GuildInfoState state = this.OnlyAddGameState<GuildInfoState>(StateType.Game_GuildInfoState);
                state.guildInfo = guildinfo;
                this.PushGameState(StateType.Game_GuildInfoState);
        }

        /// <summary>
        /// Chooses the guild screen from the cached member-info result, then leaves Game_ingame for
        /// it with OnReturnBackToGo. A failure code means the non-member screen. With a nonzero
        /// GuildUid, Authority 1 gives the leader screen, 3 the joint-leader screen, 2 the elder
        /// screen, and any other value the member screen. A successful result with GuildUid 0
        /// returns without navigating. For example, GuildUid 55 with Authority 2 opens the elder
        /// screen.
        /// </summary>
        public void GotoGuildMain()
        {
                PKT_GetGuildInfoForMemberResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
                // Every branch that reaches the pop replaces this default with the state it just
                // registered.
                StateType back = StateType.Game_GuildMemberState;
                if (result.getResultCode() != 0)
                {
                        this.OnlyAddGameState<GuildNonMemberState>(StateType.Game_GuildNonMemberState);
                        back = StateType.Game_GuildNonMemberState;
                }
                else if ((result.MemberDataSelf.GuildUid != 0L) && (result.MemberDataSelf.Authority == 1))
                {
                        this.OnlyAddGameState<GuildLeaderState>(StateType.Game_GuildLeaderState);
                        back = StateType.Game_GuildLeaderState;
                }
                else if ((result.MemberDataSelf.GuildUid != 0L) && (result.MemberDataSelf.Authority == 3))
                {
                        this.OnlyAddGameState<GuildJointLeaderState>(StateType.Game_GuildJoIntLeaderState);
                        back = StateType.Game_GuildJoIntLeaderState;
                }
                else if ((result.MemberDataSelf.GuildUid != 0L) && (result.MemberDataSelf.Authority == 2))
                {
                        this.OnlyAddGameState<GuildElderState>(StateType.Game_GuildElderState);
                        back = StateType.Game_GuildElderState;
                }
                else if (result.MemberDataSelf.GuildUid != 0L)
                {
                        this.OnlyAddGameState<GuildMemberState>(StateType.Game_GuildMemberState);
                        back = StateType.Game_GuildMemberState;
                }
                else
                {
                        return;
                }
                this.OnReturnBackToGo(StateType.Game_ingame, back);
        }

        /// <summary>
        /// The member to manage is stored on the reused state before the push.
        /// </summary>
        public void GotoGuildManagement(GuildMemberInfo member)
        {
                GuildManagementState state = this.OnlyAddGameState<GuildManagementState>(StateType.Game_GuildManagementState);
                state.m_MemberInfo = member;
                this.PushGameState(StateType.Game_GuildManagementState);
        }

        public void GotoGuildMarkSelect()
        {
                this.AddGameState<GuildMarkSelectState>(StateType.Game_GuildMarkSelectState);
        }

        /// <summary>
        /// Same screen as GotoHighMenu but without the CanGoBackMenu check.
        /// </summary>
        public void GotoHightMenuNoContion()
        {
                this.AddGameState<HighMenuUIState>(StateType.Game_HightMenuUIState);
        }

        public void GotoHighMenu()
        {
                if (Instance.CanGoBackMenu)
                {
                        this.AddGameState<HighMenuUIState>(StateType.Game_HightMenuUIState);
                }
        }

        /// <summary>
        /// Opens the inventory on its CharacterAdmin tab.
        /// </summary>
        public void GotoInventory()
        {
                this.GotoInventory(newInventory.TabType.CharacterAdmin);
        }

        /// <summary>
        /// Sets only ViewCharacterIndex, so the reused inventory state keeps whatever TabType it
        /// had before.
        /// </summary>
        public void GotoInventory(int index)
        {
                InventoryState state = this.OnlyAddGameState<InventoryState>(StateType.Game_inventorystate);
                state.ViewCharacterIndex = index;
                this.PushGameState(StateType.Game_inventorystate);
        }

        /// <summary>
        /// Sets only TabType; ViewCharacterIndex keeps its earlier value on the reused state.
        /// </summary>
        public void GotoInventory(newInventory.TabType type)
        {
                InventoryState state = this.OnlyAddGameState<InventoryState>(StateType.Game_inventorystate);
                state.TabType = type;
                this.PushGameState(StateType.Game_inventorystate);
        }

        public void GotoItemCompose(ItemInfo mainitem)
        {
                ItemComposeState state = this.OnlyAddGameState<ItemComposeState>(StateType.Game_ItemComposeState);
                state.MainItem = mainitem;
                this.PushGameState(StateType.Game_ItemComposeState);
        }

        /// <summary>
        /// Item, enchant position and UID are all set before the push so the state has them when it
        /// starts.
        /// </summary>
        public void GotoItemEnchant(ItemInfo mainitem, PKT_EnchantItem.eEnchantPOS pos, long uid)
        {
                ItemEnchantState state = this.OnlyAddGameState<ItemEnchantState>(StateType.Game_ItemEnchantState);
                state.MainItem = mainitem;
                state.pos = pos;
                state.UID = uid;
                this.PushGameState(StateType.Game_ItemEnchantState);
        }

        public void GotoLogoState()
        {
                this.AddGameState<LogoState>(StateType.Game_logo);
        }

        public void GotoLuckyChest()
        {
                this.AddGameState<LuckyChestState>(StateType.Game_LuckyChestState);
        }

        public void GotoMailGiftUI()
        {
                this.GotoGiftMessageUI(ACTIVITYGIFT_TAB_TYPE.Gift);
        }

        public void GotoMailHeartUI()
        {
                this.GotoGiftMessageUI(ACTIVITYGIFT_TAB_TYPE.Activity);
        }

        public void GotoMedal()
        {
                this.AddGameState<SeizerMedalState>(StateType.Game_SeizerMedalState);
        }

        public void GotoMissionRewardUI()
        {
                this.AddGameState<MissionRewardInfoState>(StateType.Game_MissionRewardInfoState);
        }

        public void GotoMissionUI(MISSION_TYPE type)
        {
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype != StateType.Game_MissionUIState)
                {
                        MissionUIState state = this.OnlyAddGameState<MissionUIState>(StateType.Game_MissionUIState);
                        state.TabType = type;
                        this.PushGameState(StateType.Game_MissionUIState);
                }
        }

        /// <summary>
        /// Walks the main character toward the named NPC. An existing GotoNPC state is retargeted
        /// and re-enabled; otherwise one is added with the name and enabled. WorldManager must have
        /// a main character, or the state lookup throws.
        /// </summary>
        private void GotoMoveNpc(string strName)
        {
                Character mainCharacter = WorldManager.Instance.MainCharacter;
                GotoNPCState state = mainCharacter.Machine.GetState(StateGroupType.Character, StateType.GotoNPC) as GotoNPCState;
                if (state == null)
                {
                        state = GotoNPCState.AddState(mainCharacter, strName);
                        state.EnableState();
                }
                else
                {
                        state.TargetName = strName;
                        state.EnableState();
                }
        }

        public void GotoMoveNpcName(string name)
        {
                this.GotoMoveNpc(name);
        }

        /// <summary>
        /// Opens only when WorldManager.IsBattleField(BattleMod_None) is true.
        /// </summary>
        public void GotoMyCharacterInfo()
        {
                if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
                {
                        this.AddGameState<MyCharacterInfoUIState>(StateType.Game_MyCharacterInfoUIState);
                }
        }

        public void GotoMyFriend()
        {
                this.AddGameState<FriendListUIState>(StateType.Game_FriendListUIState);
        }

        public void GotoNotFriendCharInfo()
        {
                this.AddGameState<NotFriendCharState>(StateType.Game_NotFriendCharInfoState);
        }

        public void GotoNotFriendHome()
        {
                this.AddGameState<NotFriendHomeState>(StateType.Game_NotFriendHomeState);
        }

        public void GotoNotFriendPetInfo()
        {
                this.AddGameState<NotFriendPetInfoState>(StateType.Game_NotFriendPetInfoState);
        }

        public void GotoNotFriendPetLibrary()
        {
                this.AddGameState<NotFriendPetLibraryState>(StateType.Game_NotFriendPetLibraryState);
        }

        public void GotoParty()
        {
                this.AddGameState<PartyUI2State>(StateType.Game_partyui2state);
        }

        public void GotoPerformMissionUI()
        {
                this.GotoAlramMissionUI(MISSION_TYPE.Perform);
        }

        /// <summary>
        /// Shared by the quest, PVP and pet-battle pet screens; the equip type selects the mode on
        /// the reused state.
        /// </summary>
        public void GotoPet(PetAdminUIState.EQUIPTYPE type)
        {
                PetAdminUIState state = this.OnlyAddGameState<PetAdminUIState>(StateType.Game_PetAdminUIState);
                state.Type = type;
                this.PushGameState(StateType.Game_PetAdminUIState);
        }

        public void GotoPet_PetBattle()
        {
                this.GotoPet(PetAdminUIState.EQUIPTYPE.PETPVP);
        }

        public void GotoPet_PVP()
        {
                this.GotoPet(PetAdminUIState.EQUIPTYPE.PVP);
        }

        public void GotoPetAdmin()
        {
                this.GotoPet(PetAdminUIState.EQUIPTYPE.QUEST);
        }

        public void GotoPetAwaken(PetInfo pet)
        {
                PetAwakenState state = this.OnlyAddGameState<PetAwakenState>(StateType.Game_PetAwakenUIState);
                state.Pet = pet;
                this.PushGameState(StateType.Game_PetAwakenUIState);
        }

        /// <summary>
        /// Uses the PetBattleInfoState class under a separate StateType from GotoPetBattleInfo, so
        /// the two screens hold separate instances.
        /// </summary>
        public void GotoPetBattleEquip()
        {
                this.AddGameState<PetBattleInfoState>(StateType.Game_PetBattleEquipState);
        }

        public void GotoPetBattleInfo()
        {
                this.AddGameState<PetBattleInfoState>(StateType.Game_PetBattleInfoState);
        }

        /// <summary>
        /// Checks the cached user info first. With no pet-battle pet, an OK/NO prompt is shown
        /// whose OK opens the pet admin screen on the PETPVP tab. Otherwise the mode screen opens.
        /// </summary>
        public void GotoPetBattleMode()
        {
                PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
                if (result.IsEmptyPetBattlePet())
                {
                        string text = Table<InGameMessageTable, GameMessage>.GetProperty("GOTOPET_FOREQUIP").text;
                        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, text, new Callback(this.GotoPet_PetBattle), null, null);
                }
                else
                {
                        this.AddGameState<PetBattleModeState>(StateType.Game_PetBattleModeState);
                }
        }

        public void GotoPetBattlePlay()
        {
                this.AddGameState<PetBattlePlayState>(StateType.Game_PetBattlePlayState);
        }

        public void GotoPetBattleResult()
        {
                this.AddGameState<PetBattleResultState>(StateType.Game_PetBattleResultState);
        }

        public void GotoPetBattleResultInfo()
        {
                this.AddGameState<PetBattleResultInfoState>(StateType.Game_PetBattleResultInfoState);
        }

        /// <summary>
        /// The pet and combine type are set on the reused state, then pushed.
        /// </summary>
        public void GotoPetCombine(PetInfo pet, PetCombineState.Combine_Type type)
        {
                PetCombineState state = this.OnlyAddGameState<PetCombineState>(StateType.Game_PetCombineUIState);
                state.Pet = pet;
                state.Type = type;
                this.PushGameState(StateType.Game_PetCombineUIState);
        }

        public void GotoPetEnchant(PetInfo pet, PetUpgradeState.Upgrade_Type type)
        {
                PetUpgradeState state = this.OnlyAddGameState<PetUpgradeState>(StateType.Game_PetUpgradeUIState);
                state.Pet = pet;
                state.Type = type;
                this.PushGameState(StateType.Game_PetUpgradeUIState);
        }

        public void GotoPetInfo()
        {
                this.AddGameState<PetInfo_NewState>(StateType.Game_PetInfoUIState);
        }

        /// <summary>
        /// Selects the INFO tab and pushes straight on the machine, skipping the battle-field
        /// choice in PushGameState.
        /// </summary>
        public void GotoPetInfo(PetInfo pet)
        {
                PetInfo_NewState state = this.OnlyAddGameState<PetInfo_NewState>(StateType.Game_PetInfoUIState);
                state.Pet = pet;
                state.m_CurruntTab = PetInfo_NewState.TabType.INFO;
                this.m_stmachine.PushState(StateType.Game_PetInfoUIState);
        }

        public void GotoPetLibrary()
        {
                this.AddGameState<PetLibraryState>(StateType.Game_PetLibraryState);
        }

        /// <summary>
        /// Registers the mode state in plunder mode. The two-argument PushGameState then forwards
        /// to PopState(from, to) on the machine with seizer main as the from state, rather than
        /// doing a plain push.
        /// </summary>
        public void GotoPlunderModeState()
        {
                SeizerModeState state = this.OnlyAddGameState<SeizerModeState>(StateType.Game_SeizerModeState);
                state.MODE = SeizerModeState.SEIZER_MODE.PLUNDER;
                this.PushGameState(StateType.Game_SeizerMainState, StateType.Game_SeizerModeState);
        }

        public void GotoPvpBattleInfo()
        {
                this.AddGameState<PvpBattleInfoState>(StateType.Game_PvpBattleInfoState);
        }

        public void GotoPvpBattleMode()
        {
                this.GotoUnlimitedInfo();
        }

        public void GotoPvpKillMode()
        {
                this.AddGameState<PvpKillState>(StateType.Game_PvpKillState);
        }

        public void GotoPvpLastWeek()
        {
                this.AddGameState<PvpLastWeekState>(StateType.Game_PvpLastWeekState);
        }

        /// <summary>
        /// PvpModeState is one instance shared with GotoQuestMode; IsPvpMode is the only thing that
        /// tells the two uses apart.
        /// </summary>
        public void GotoPvpMode()
        {
                PvpModeState state = this.OnlyAddGameState<PvpModeState>(StateType.Game_PvpModeState);
                state.IsPvpMode = true;
                this.PushGameState(StateType.Game_PvpModeState);
        }

        public void GotoPVPResult()
        {
                this.AddGameState<PVPResultState>(StateType.Game_PVPResultUIState);
        }

        public void GotoQuestEventMode()
        {
                this.AddGameState<QuestEventState>(StateType.Game_QuestEventState);
        }

        /// <summary>
        /// Same state as GotoPvpMode with the flag cleared, so whichever call ran last decides its
        /// mode.
        /// </summary>
        public void GotoQuestMode()
        {
                PvpModeState state = this.OnlyAddGameState<PvpModeState>(StateType.Game_PvpModeState);
                state.IsPvpMode = false;
                this.PushGameState(StateType.Game_PvpModeState);
        }

        public void GotoQuestResultFirstStage()
        {
                this.AddGameState<QuestResultFirstStageUIState>(StateType.Game_QuestResultFirstStageUIState);
        }

        public void GotoQuestResultIntrutionKillReward()
        {
                this.AddGameState<QuestResultIntrusionKillState>(StateType.Game_QuestResultIntrusionKillState);
        }

        /// <summary>
        /// Turns animation off on the reused result state before showing it.
        /// </summary>
        public void GotoQuestResultStage()
        {
                QuestResultUIState state = this.OnlyAddGameState<QuestResultUIState>(StateType.Game_QuestResultUIState);
                state.IsAnimation = false;
                this.PushGameState(StateType.Game_QuestResultUIState);
        }

        public void GotoRetakeModeState()
        {
                this.GotoSeizerModeState(SeizerModeState.SEIZER_MODE.RETAKE);
        }

        public void GotoSeizerAttackRecord()
        {
                this.AddGameState<SeizerAttackRecordState>(StateType.Game_SeizerAttackRecordState);
        }

        public void GotoSeizerBattleLog()
        {
                this.AddGameState<SeizerBattleLogState>(StateType.Game_SeizerBattleLog);
        }

        public void GotoSeizerCardState()
        {
                this.GotoSeizerCardState(true);
        }

        /// <summary>
        /// Animation is forced off when exactly one card is selected, whatever the caller passed.
        /// </summary>
        public void GotoSeizerCardState(bool viewanim)
        {
                if (SingletonMonoBehaviour<SeizerManager>.Instance.TotalSelectCard == 1)
                {
                        viewanim = false;
                }
                SeizerCardState state = this.OnlyAddGameState<SeizerCardState>(StateType.Game_SeizerCardState);
                state.ViewAnimationEffet = viewanim;
                this.PushGameState(StateType.Game_SeizerCardState);
        }

        public void GotoSeizerFightState(SeizerFightState.SeizerType type)
        {
                SeizerFightState state = this.OnlyAddGameState<SeizerFightState>(StateType.Game_SeizerFightState);
                state.SeizerRankType = type;
                this.PushGameState(StateType.Game_SeizerFightState);
        }

        public void GotoSeizerGuildMissionReadyState(SeizerGuildMissionReadyState.eReady ready)
        {
                SeizerGuildMissionReadyState state = this.OnlyAddGameState<SeizerGuildMissionReadyState>(StateType.Game_SeizerGuildMissionReady);
                state.Ready = ready;
                this.PushGameState(StateType.Game_SeizerGuildMissionReady);
        }

        public void GotoSeizerGuildSupportState()
        {
                this.AddGameState<SeizerGuildSupportState>(StateType.Game_SeizerGuildSupport);
        }

        public void GotoSeizerGuildSupportedState()
        {
                this.AddGameState<SeizerGuildSupportedState>(StateType.Game_SeizerGuildSupported);
        }

        public void GotoSeizerInfo()
        {
                this.GotoSeizerInfo(SeizerTowerInfoState.TowerTYPE.NORMAL);
        }

        public void GotoSeizerInfo(SeizerTowerInfoState.TowerTYPE type)
        {
                SeizerTowerInfoState state = this.OnlyAddGameState<SeizerTowerInfoState>(StateType.Game_SeizerTowerInfo);
                state.TYPE = type;
                this.PushGameState(StateType.Game_SeizerTowerInfo);
        }

        /// <summary>
        /// Opens the seizer main screen only after CheckSeizerPossible succeeds. If a retry is
        /// reserved, a fresh info request is sent with the flag set to Retry and no screen is
        /// pushed yet. The success handler then resets the flag and calls back here, which takes
        /// the push branch.
        /// </summary>
        public void GotoSeizerMainState()
        {
                if (this.CheckSeizerPossible())
                {
                        if (SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo == RetryGetSeizerInfoState.ReservationRetry)
                        {
                                SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.Retry;
                                cLinkManager.Instance.GetSeizerInfo(new object[0]);
                        }
                        else
                        {
                                this.AddGameState<SeizerMainState>(StateType.Game_SeizerMainState);
                        }
                }
        }

        public void GotoSeizerModeState()
        {
                this.GotoSeizerModeState(SeizerModeState.SEIZER_MODE.SEIZER);
        }

        public void GotoSeizerModeState(SeizerModeState.SEIZER_MODE mode)
        {
                SeizerModeState state = this.OnlyAddGameState<SeizerModeState>(StateType.Game_SeizerModeState);
                state.MODE = mode;
                this.PushGameState(StateType.Game_SeizerModeState);
        }

        /// <summary>
        /// Pushes the pet info screen without setting Pet, so the reused state shows whatever pet
        /// it last held.
        /// </summary>
        public void GotoSeizerPartyPetInfo()
        {
                this.OnlyAddGameState<PetInfo_NewState>(StateType.Game_PetInfoUIState);
                this.PushGameState(StateType.Game_PetInfoUIState);
        }

        /// <summary>
        /// Clears IsMissionReady on the shared party-admin state; GotoSeizerPetAdminState2 sets it
        /// to true on the same instance.
        /// </summary>
        public void GotoSeizerPetAdminState()
        {
                SeizerTowerPartyAdminState state = this.OnlyAddGameState<SeizerTowerPartyAdminState>(StateType.Game_SeizerPetAdmin);
                state.IsMissionReady = false;
                this.PushGameState(StateType.Game_SeizerPetAdmin);
        }

        public void GotoSeizerPetAdminState2()
        {
                SeizerTowerPartyAdminState state = this.OnlyAddGameState<SeizerTowerPartyAdminState>(StateType.Game_SeizerPetAdmin);
                state.IsMissionReady = true;
                this.PushGameState(StateType.Game_SeizerPetAdmin);
        }

        public void GotoSeizerPetSet()
        {
                this.GotoSeizerInfo(SeizerTowerInfoState.TowerTYPE.NORMAL);
        }

        /// <summary>
        /// Acts only while the seizer main screen is current; it forwards to that screen's plunder
        /// button handler.
        /// </summary>
        public void GotoSeizerPlunderInModeState()
        {
                if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).Statetype == StateType.Game_SeizerMainState)
                {
                        SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
                        if (state != null)
                        {
                                SeizerMainSequence sequence = state.GetUISequence<SeizerMainSequence>();
                                if (sequence != null)
                                {
                                        sequence.OnClickPlunder();
                                }
                        }
                }
        }

        public void GotoSeizerPlunderResult()
        {
                this.GotoSeizerResult(SeizerResultState.FINISH_TYPE.PLUNDER);
        }

        /// <summary>
        /// Opens the fight screen for plunder, then asks the seizer main screen's UI sequence to
        /// reset its protect time. That lookup does not check which state is current; a missing
        /// state or sequence is skipped.
        /// </summary>
        public void GotoSeizerPlunderState()
        {
                this.GotoSeizerFightState(SeizerFightState.SeizerType.Plunder);
                SeizerMainState state = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
                if (state != null)
                {
                        SeizerMainSequence sequence = state.GetUISequence<SeizerMainSequence>();
                        if (sequence != null)
                        {
                                sequence.InitProtectTime();
                        }
                }
        }

        public void GotoSeizerProduction()
        {
                this.AddGameState<SeizerProductionState>(StateType.Game_SeizerProductionState);
        }

        /// <summary>
        /// Registers the ranking state, then moves from seizer main to it through PopState(from,
        /// to).
        /// </summary>
        public void GotoSeizerRankingModeState()
        {
                this.OnlyAddGameState<SeizerRankingModeState>(StateType.Game_SeizerRankingModeState);
                this.PushGameState(StateType.Game_SeizerMainState, StateType.Game_SeizerRankingModeState);
        }

        public void GotoSeizerRankState()
        {
                this.GotoSeizerFightState(SeizerFightState.SeizerType.Ranking);
        }

        public void GotoSeizerRankTowerTotalRank()
        {
                this.AddGameState<SeizerTotalRankingState>(StateType.Game_SeizerTotalRankingState);
        }

        public void GotoSeizerRecover()
        {
                this.GotoSeizerInfo(SeizerTowerInfoState.TowerTYPE.NORMAL);
        }

        public void GotoSeizerResult()
        {
                this.GotoSeizerResult(SeizerResultState.FINISH_TYPE.SEIZER);
        }

        /// <summary>
        /// All result variants share one state; FinishType tells it which outcome to show.
        /// </summary>
        public void GotoSeizerResult(SeizerResultState.FINISH_TYPE type)
        {
                SeizerResultState state = this.OnlyAddGameState<SeizerResultState>(StateType.Game_SeizerResultState);
                state.FinishType = type;
                this.PushGameState(StateType.Game_SeizerResultState);
        }

        /// <summary>
        /// Chooses the tower pet-admin mode: leader-pet slot when true, regular pet slot when
        /// false.
        /// </summary>
        public void GotoSeizerTowerPetAdminState(bool leaderpet)
        {
                PetAdminUIState state = this.OnlyAddGameState<PetAdminUIState>(StateType.Game_PetAdminUIState);
                if (leaderpet)
                {
                        state.Type = PetAdminUIState.EQUIPTYPE.SeizerTower;
                }
                else
                {
                        state.Type = PetAdminUIState.EQUIPTYPE.SeizerTower_Pet;
                }
                this.PushGameState(StateType.Game_PetAdminUIState);
        }

        public void GotoSeizerUnderAttackResult()
        {
                this.GotoSeizerResult(SeizerResultState.FINISH_TYPE.SEIZER);
        }

        public void GotoSeizerUpgrade()
        {
                this.GotoSeizerInfo(SeizerTowerInfoState.TowerTYPE.UPGRADE);
        }

        /// <summary>
        /// Pushes through the non-subwindow path, so the battle-field choice in PushGameState
        /// applies.
        /// </summary>
        public void GotoSetItem()
        {
                this.PushGameState<SetItemUIState>(StateType.Game_SetItemState, false);
        }

        public void GotoShop()
        {
                this.GotoShop(SHOPTAB_TYPE.CAST);
        }

        /// <summary>
        /// If the shop is already current, only its tab is switched in place, so a second shop is
        /// never stacked on top. Otherwise the reused shop state gets the tab and is pushed.
        /// </summary>
        public void GotoShop(SHOPTAB_TYPE type)
        {
                GameState currentState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
                if (currentState.Statetype == StateType.Game_shopstate)
                {
                        ShopState state = currentState as ShopState;
                        state.TabType = type;
                        state.ChangeTab();
                }
                else
                {
                        ShopState state = this.OnlyAddGameState<ShopState>(StateType.Game_shopstate);
                        state.TabType = type;
                        this.PushGameState(StateType.Game_shopstate);
                }
        }

        /// <summary>
        /// Unlike GotoShop, this pushes without checking whether the shop is already current, and
        /// also sets ShopNum.
        /// </summary>
        public void GotoShopItemSort(int type, SHOPTAB_TYPE shoptab_type)
        {
                ShopState state = this.OnlyAddGameState<ShopState>(StateType.Game_shopstate);
                state.ShopNum = type;
                state.TabType = shoptab_type;
                this.PushGameState(StateType.Game_shopstate);
        }

        public void GotoSky()
        {
                this.AddGameState<LoadingSkyGameState>(StateType.Game_LoadingSkyState);
        }

        /// <summary>
        /// Spawns the SmartPopup object in the main scene and initialises it only when it has an
        /// Anchor/SmartPopup child. Without that hierarchy the object stays spawned but SetInfo,
        /// label import and camera scaling are skipped.
        /// </summary>
        public void GotoSmartPopup()
        {
                GameObject popupObject = GameObjGenerator.Instance.GenerateObjectInMain("SmartPopup");
                if ((popupObject.transform.FindChild("Anchor") != null) && (popupObject.transform.FindChild("Anchor").FindChild("SmartPopup") != null))
                {
                        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(popupObject);
                        SmartPopup component = popupObject.transform.FindChild("Anchor").FindChild("SmartPopup").gameObject.GetComponent<SmartPopup>();
                        component.SetInfo();
                        HUDScale.SetModifyCamera(popupObject.transform);
                }
        }

        public void GotoStageSelect()
        {
                this.AddGameState<StageSelectState>(StateType.Game_StageSelectUIState);
        }

        public void GotoStageSelectAlram()
        {
                this.GotoAlramPushState<StageSelectState>(StateType.Game_StageSelectUIState);
        }

        public void GotoStageSelectInfo()
        {
                this.AddGameState<StageSelectInfoState>(StateType.Game_StageSelectInfoState);
        }

        public void GotoStaminaShop()
        {
                this.GotoShop(SHOPTAB_TYPE.STAMINA);
        }

        /// <summary>
        /// Returns the pushed state so callers can keep configuring the talk; AwakeStart defaults
        /// to true.
        /// </summary>
        public TalkState GotoTalkState(List<TalkProperty> talk)
        {
                return this.GotoTalkState(talk, true);
        }

        public TalkState GotoTalkState(List<TalkProperty> talk, bool AwakeStart)
        {
                TalkState state = this.OnlyAddGameState<TalkState>(StateType.Game_TalkState);
                state.Talk = talk;
                state.AwakeStart = AwakeStart;
                this.PushGameState(StateType.Game_TalkState);
                return state;
        }

        public void GotoUIAnimation(UIAnimationState.Type type, object info)
        {
                this.GotoUIAnimation(type, info, true);
        }

        /// <summary>
        /// Type, result info and retry flag are copied onto the reused animation state before the
        /// push; the two-argument overload passes IsRetry true.
        /// </summary>
        public void GotoUIAnimation(UIAnimationState.Type type, object info, bool IsRetry)
        {
                UIAnimationState state = this.OnlyAddGameState<UIAnimationState>(StateType.Game_UIAnimationState);
                state.IsRetry = IsRetry;
                state.type = type;
                state.ResultInfo = info;
                this.PushGameState(StateType.Game_UIAnimationState);
        }

        public void GotoUnderAttackModeState()
        {
                this.GotoSeizerModeState(SeizerModeState.SEIZER_MODE.UNDERATTACK);
        }

        public void GotoUniqueArmor()
        {
                this.GotoInventory(newInventory.TabType.UniqueArmor);
        }

        public void GotoUniqueProtect()
        {
                this.GotoInventory(newInventory.TabType.UniqueProtect);
        }

        public void GotoUniqueWeapon()
        {
                this.GotoInventory(newInventory.TabType.UniqueWeapon);
        }

        public void GotoUniqueWing()
        {
                this.GotoInventory(newInventory.TabType.UniqueWing);
        }

        public void GotoUnlimitedInfo()
        {
                this.AddGameState<UnlimitedInfoState>(StateType.Game_UnlimitedInfoState);
        }

        public void GotoUnlimitedMode()
        {
                this.AddGameState<UnlimitedModeState>(StateType.Game_UnlimitedModeState);
        }

        public void GotoUnlimitedResult()
        {
                this.AddGameState<UnlimitedResultState>(StateType.Game_UnlimitedResultState);
        }

        public void GotoUpgrade()
        {
                this.AddGameState<UpgradeUIState>(StateType.Game_UpgradeUIstate);
        }

        public void GotoWeekMissionUI()
        {
                this.GotoAlramMissionUI(MISSION_TYPE.Week);
        }

        public void GotoWinContinueState()
        {
                this.AddGameState<PvpWinContinueState>(StateType.Game_WinContinueState);
        }

        /// <summary>
        /// Runs once per instance. It stores the shared machine, aims MouseInput at the camera
        /// named Main Camera, and binds the gauges to the main character. Gauge binding is skipped
        /// when there is no main character or StageTestor.IsSinglePlay is set. The exp slider is
        /// optional.
        /// </summary>
        public void Initialize()
        {
                if (!this.m_init)
                {
                        this.m_init = true;
                        this.m_stmachine = Main.Instance.Machine;
                        MouseInput.Instance.BaseCameara = GameObject.Find("Main Camera").camera;
                        MouseInput.Instance.Target = null;
                        MouseInput.Instance.Initilize();
                        Character mainCharacter = WorldManager.Instance.MainCharacter;
                        if ((mainCharacter != null) && !StageTestor.IsSinglePlay)
                        {
                                // HeroOwner is set and the exp values are seeded before the gauge
                                // setters run, which attach callbacks to the main character's
                                // delegates.
                                this.m_stmachine.HeroOwner = mainCharacter;
                                this.m_exp.Value = mainCharacter.Property.Exp;
                                this.m_maxexp.Value = mainCharacter.Property.Maxexp;
                                this.HPGauge = this.generateGage(this.hpgage);
                                this.MPGauge = this.generateGage(this.mpgage);
                                if (this.expgage != null)
                                {
                                        this.EXPGauge = this.generateGage(this.expgage);
                                }
                                this.m_level.Value = WorldManager.Instance.MainCharacter.Property.Level;
                                // The level callback is attached after the initial value is
                                // stored, and SetLevel writes later changes back to the character.
                                this.m_level.AddCallback(new ValueCallback<int>(this.SetLevel));
                        }
                }
        }

        /// <summary>
        /// Set by OnGetNotifyResult: true when either the mail count or the energy-mail count is
        /// positive.
        /// </summary>
        public bool IsExistMail { get; set; }

        /// <summary>
        /// Returns true when the alarm of this Type should be dropped, based on a server-side
        /// tutorial check. Types 6, 1, 2 and 3 each test one tutorial id (0x15, 11, 0x29, 0x2a);
        /// any other Type returns false and is always shown.
        /// </summary>
        private bool IsCheckTutorial(int type)
        {
                if (type == 6)
                {
                        if (NewTutorialManager.Instance.IsSeverCheck(0x15L))
                        {
                                return true;
                        }
                }
                else if (type == 1)
                {
                        if (NewTutorialManager.Instance.IsSeverCheck(11L))
                        {
                                return true;
                        }
                }
                else if (type == 2)
                {
                        if (NewTutorialManager.Instance.IsSeverCheck(0x29L))
                        {
                                return true;
                        }
                }
                else if ((type == 3) && NewTutorialManager.Instance.IsSeverCheck(0x2aL))
                {
                        return true;
                }
                return false;
        }

        /// <summary>
        /// Marks the shared mode state as PVP, then leaves Game_ingame for it through
        /// PopState(from, to) instead of pushing.
        /// </summary>
        public void OnAlramPvpBattleMode()
        {
                PvpModeState state = this.OnlyAddGameState<PvpModeState>(StateType.Game_PvpModeState);
                state.IsPvpMode = true;
                this.OnReturnBackToGo(StateType.Game_ingame, StateType.Game_PvpModeState);
        }

        /// <summary>
        /// Clearing the cache makes the next Instance read search the scene again instead of
        /// returning a destroyed component.
        /// </summary>
        private void OnDestroy()
        {
                m_instance = null;
        }

        /// <summary>
        /// Handler for the guild member-info result; GotoGuildMain reads the cached packet instead
        /// of the argument. It returns 0.
        /// </summary>
        private int OnGetGuildInfoForMemberResult(cPacket packet, string jsonpacket)
        {
                this.GotoGuildMain();
                return 0;
        }

        /// <summary>
        /// Returns -1 on a failure code and leaves everything unchanged. Otherwise it refreshes the
        /// mail flag, the gift top item, the menu buttons and the event buff. It then requests the
        /// guild member list, and the buddy list too when the user info reports a friend update.
        /// For example, MailCount 0 with EnergyMailCount 2 sets IsExistMail to true.
        /// </summary>
        private int OnGetNotifyResult(cPacket packet, string jsonpacket)
        {
                PKT_GetNotifyNewResult result = packet as PKT_GetNotifyNewResult;
                if (result.getResultCode() != 0)
                {
                        return -1;
                }
                this.IsExistMail = (result.MailCount > 0) || (result.EnergyMailCount > 0);
                TopinfoPanel.Instance.ReloadTopItem(TopInfoItem.OBJECTTYPE.GIFT);
                UIMainPanel.Instance.SetMenuButtons();
                UIMainPanel.Instance.SetEventBuff();
                SingletonMonoBehaviour<GuildManager>.Instance.SendGuildMemberList();
                if (cPacketManager.Instance.GetUserInfoResult().UserInfo2Etc.IsFriendUpdate())
                {
                        cLinkManager.Instance.TryGetGameBuddyList(new object[0]);
                }
                return 0;
        }

        /// <summary>
        /// Decides whether the reserved event popup should still appear, based on the
        /// purchase-count result. A failure code shows the message and removes the reservation. On
        /// success the reservation is removed only when the event's EventType is 2 and the purchase
        /// count is 0.
        /// </summary>
        private void OnGetPurchaseCountResult()
        {
                PKT_GetPurchaseCountResult result = (PKT_GetPurchaseCountResult) cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPurchaseCountResult);
                GameState currentState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
                if ((currentState.Statetype == StateType.Game_DayRewardUIState) || (currentState.Statetype == StateType.Game_PvpLastWeekState))
                {
                        Instance.OnReturnBack(currentState.Statetype);
                }
                if (result.ResultCode != 0)
                {
                        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
                        Main.Instance.Machine.RemoveGameReserveState(StateType.Game_EventPopupUIState);
                }
                else
                {
                        EventPopupUIState state = Main.Instance.Machine.GetState2<EventPopupUIState>(StateGroupType.Game, StateType.Game_EventPopupUIState);
                        if ((state.Property.EventType == 2) && (result.ItemCount == 0))
                        {
                                Main.Instance.Machine.RemoveGameReserveState(StateType.Game_EventPopupUIState);
                        }
                }
        }

        /// <summary>
        /// Opens the popup modal before checking the result's table row. Sound, message and the
        /// guild buff icon are applied only when both the modal list and the EventBuffProperty are
        /// found. The displayed value is Point minus 100, as in GetEventBuffResult.
        /// </summary>
        private void OnGuildBuffResult()
        {
                PKT_GetGuildBuffResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildBuffResult) as PKT_GetGuildBuffResult;
                if (result.ResultCode != 0)
                {
                        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
                }
                else
                {
                        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_POPUP_Message);
                        UIPopupMessageModal modalList = modal.GetModalList<UIPopupMessageModal>(ModalType.ModalType_POPUP_Message);
                        EventBuffProperty property = Table<EventBuffTable, EventBuffProperty>.GetProperty(result.BuffIndex);
                        if ((modalList != null) && (property != null))
                        {
                                SoundManager.Instance.PlaySound(SOUND_FILE_ID.GUILD_BUFF);
                                string reason = string.Format(property.Description, property.Point - 100);
                                modalList.SetModalType(UIPopupMessageModal.MessageType.MessageType_Message, null, PacketResultMessageTable.Msg(result, reason));
                                UIMainPanel.Instance.SetGuildBuff();
                        }
                }
        }

        /// <summary>
        /// Pops the current screen first, then hands the exit on to the InGameState component on
        /// the GameAPP object. m_main is reassigned to that object's Main on each call.
        /// </summary>
        private void OnReawardOfDaysExit()
        {
                this.OnReturnBack();
                GameObject gameApp = GameObject.Find("GameAPP");
                this.m_main = gameApp.GetComponent<Main>();
                InGameState component = this.m_main.GetComponent<InGameState>();
                component.OnReawardOfDaysExit();
        }

        /// <summary>
        /// Sends the startup requests (reward of days when enabled, mercenary bonus, achievements)
        /// once per instance; nothing is sent in single-play test mode.
        /// </summary>
        public void InitGameFirstState()
        {
                if (!StageTestor.IsSinglePlay)
                {
                        if (!this.m_FirstPacket)
                        {
                                this.TryGetRewardOfDays();
                                cLinkManager.Instance.TryGetMercenaryBonus(new object[0]);
                                cLinkManager.Instance.SendGetAchieve(new object[0]);
                                this.m_FirstPacket = true;
                        }
                }
        }

        /// <summary>
        /// Reads the cached PKT_Billing_InitResult from cPacketManager rather than the packet
        /// argument. A failure code shows the server message; success passes the result to
        /// IAPManager. It returns 0.
        /// </summary>
        private int OnBillingInitResultHandler(cPacket packet, string jsonpacket)
        {
                PKT_Billing_InitResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Billing_InitResult) as PKT_Billing_InitResult;
                if (result.ResultCode != 0)
                {
                        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
                }
                else
                {
                        SingletonMonoBehaviourWithName<IAPManager>.Instance.OnInitializeFromGameServer(result);
                }
                return 0;
        }

        /// <summary>
        /// Before IAPManager handles a successful verification, the success callback is chosen from
        /// the marketID of the cached billing-init request. A smart-popup item uses the thirty-day
        /// path for marketID 0x9c41 and the generic success path otherwise. Other items leave the
        /// callback as it was.
        /// </summary>
        private int OnBillingVerifyResultHandler(cPacket packet, string jsonpacket)
        {
                PKT_Billing_VerifyResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Billing_VerifyResult) as PKT_Billing_VerifyResult;
                if (result.ResultCode != 0)
                {
                        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
                }
                else
                {
                        PKT_Billing_Init init = (PKT_Billing_Init) cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Billing_Init);
                        Proto_BillingInit payload = (Proto_BillingInit) init.getPayload();
                        if (SingletonMonoBehaviour<SmartPopupManager>.Instance.IsSmartpopupItem(payload.marketID))
                        {
                                if (payload.marketID == 0x9c41)
                                {
                                        SingletonMonoBehaviourWithName<IAPManager>.Instance.SuccessModalEndCallback = new Callback(this.FirstBuyThirtyDayItem);
                                }
                                else
                                {
                                        SingletonMonoBehaviourWithName<IAPManager>.Instance.SuccessModalEndCallback = new Callback(this.SmartPopupSuccessBuyItem);
                                }
                        }
                        SingletonMonoBehaviourWithName<IAPManager>.Instance.OnVerifyFromGameServer(result);
                }
                return 0;
        }

        public void OnPacketGoogleQuestRewardRecieved()
        {
                SingletonMonoBehaviour<GameCenterManager>.Instance.OnPacketResultQuestReward();
        }

        /// <summary>
        /// While WorldManager.IsBattleField(BattleMod_None) is true, this only pops. Otherwise it
        /// pops and resets the skill input and icons, but only when canGoBackMenu allows it.
        /// </summary>
        protected override void OnReturnBack()
        {
                if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
                {
                        this.m_stmachine.PopState();
                }
                else if (this.canGoBackMenu)
                {
                        this.m_stmachine.PopState();
                        this.ResetSkillObject();
                }
        }

        /// <summary>
        /// Pops back to the given state and resets skill input. If that state is already current,
        /// nothing happens.
        /// </summary>
        public void OnReturnBack(StateType type)
        {
                if (Instance.GetCurrentGameState().Statetype != type)
                {
                        this.m_stmachine.PopState(type);
                        this.ResetSkillObject();
                }
        }

        public void OnReturnBackInGame()
        {
                Instance.OnReturnBack(StateType.Game_ingame);
        }

        /// <summary>
        /// Thin pass-through to the machine's PopState(from, to); GotoGuildMain and
        /// OnAlramPvpBattleMode use it to leave Game_ingame for another screen.
        /// </summary>
        public void OnReturnBackToGo(StateType fromState, StateType toState)
        {
                this.m_stmachine.PopState(fromState, toState);
        }

        /// <summary>
        /// Returns the registered instance for this StateType, or adds one of class T when none
        /// exists. Since instances are reused, fields a caller does not set keep their values from
        /// the previous visit. If the registered state is not a T, the cast gives null and
        /// AddGameState is called for the type again.
        /// </summary>
        public T OnlyAddGameState<T>(StateType type) where T: GameState
        {
                T state = this.m_stmachine.GetState(StateGroupType.Game, type) as T;
                if (state == null)
                {
                        state = this.m_stmachine.AddGameState(type, typeof(T)) as T;
                }
                return state;
        }

        /// <summary>
        /// Shows an OK/NO prompt with the QUEST_ERROR_ENERGY text: OK opens the energy shop tab, NO
        /// runs the caller's callback.
        /// </summary>
        public void PopupEnergyShop(Callback call)
        {
                string text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_ERROR_ENERGY").text;
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, text, new Callback(this.GotoEnergyShop), call, null);
        }

        /// <summary>
        /// Builds an alarm entry on the spot, without going through AlramNpcList. It uses TabType
        /// 200, Type 100 and the first AlramNpc table row whose TabType is 200. The popup button
        /// opens the gem shop.
        /// </summary>
        public void PopupGemShop(Callback call)
        {
                AlramNpcPopup modalList = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
                if (modalList != null)
                {
                        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
                        AlramNpcInfo info = new AlramNpcInfo();
                        info.Property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == 200);
                        info.TabType = 200;
                        info.Type = 100;
                        modalList.SetAlramNcpProperty(info, new Callback(this.GotoGemShop));
                }
        }

        /// <summary>
        /// Same pattern as PopupGemShop with TabType 201, opening the gold shop.
        /// </summary>
        public void PopupGoldShop(Callback call)
        {
                AlramNpcPopup modalList = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
                if (modalList != null)
                {
                        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
                        AlramNpcInfo info = new AlramNpcInfo();
                        info.Property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == 201);
                        info.TabType = 201;
                        info.Type = 100;
                        modalList.SetAlramNcpProperty(info, new Callback(this.GotoGoldShop));
                }
        }

        /// <summary>
        /// ShopNum is stored on the shop state before the popup opens, so the cast shop reached
        /// from the button starts on that entry. TabType and Type are copied from the table row
        /// with TabType 203, so a missing row throws.
        /// </summary>
        public void PopupMaterialShortageCastShop(Callback call, int num)
        {
                AlramNpcPopup modalList = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
                if (modalList != null)
                {
                        ShopState state = this.m_stmachine.GetState2<ShopState>(StateGroupType.Game, StateType.Game_shopstate);
                        state.ShopNum = num;
                        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
                        AlramNpcInfo info = new AlramNpcInfo();
                        info.Property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == 203);
                        info.TabType = info.Property.TabType;
                        info.Type = info.Property.Type;
                        modalList.SetAlramNcpProperty(info, new Callback(this.GotoCastShop));
                }
        }

        /// <summary>
        /// Same pattern as PopupGemShop with TabType 202, opening the stamina shop.
        /// </summary>
        public void PopupStaminaShop(Callback call)
        {
                AlramNpcPopup modalList = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
                if (modalList != null)
                {
                        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
                        AlramNpcInfo info = new AlramNpcInfo();
                        info.Property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == 202);
                        info.TabType = 202;
                        info.Type = 100;
                        modalList.SetAlramNcpProperty(info, new Callback(this.GotoStaminaShop));
                }
        }

        /// <summary>
        /// Mirrors PopupMaterialShortageCastShop using the table row with TabType 204, opening the
        /// functionality shop.
        /// </summary>
        public void PopupUpgradeShortageFunctionalityShop(Callback call, int num)
        {
                AlramNpcPopup modalList = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
                if (modalList != null)
                {
                        ShopState state = this.m_stmachine.GetState2<ShopState>(StateGroupType.Game, StateType.Game_shopstate);
                        state.ShopNum = num;
                        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
                        AlramNpcInfo info = new AlramNpcInfo();
                        info.Property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == 204);
                        info.TabType = info.Property.TabType;
                        info.Type = info.Property.Type;
                        modalList.SetAlramNcpProperty(info, new Callback(this.GotoFunctionlityShop));
                }
        }

        /// <summary>
        /// Restarting by name makes sure only one CheckAchieve poll runs at a time.
        /// </summary>
        private void ReceviveAchieveResult()
        {
                base.StopCoroutine("CheckAchieve");
                base.StartCoroutine("CheckAchieve");
        }

        private void ResetGame()
        {
                WorldManager.Instance.StopFight = false;
        }

        public void ReturnBackAdminUnlimitedToUnlimitedInfo()
        {
        }

        /// <summary>
        /// Chooses AlramPushState when WorldManager.IsBattleField(BattleMod_None) is true and plain
        /// PushState otherwise; most Goto methods push through here.
        /// </summary>
        private void PushGameState(StateType type)
        {
                if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
                {
                        this.m_stmachine.AlramPushState(type);
                }
                else
                {
                        this.m_stmachine.PushState(type);
                }
        }

        /// <summary>
        /// Despite the name this pops: it forwards both states to the machine's PopState(from, to).
        /// </summary>
        private void PushGameState(StateType fromstate, StateType tostate)
        {
                this.m_stmachine.PopState(fromstate, tostate);
        }

        /// <summary>
        /// Public generic route: registers T, then either opens it as a sub-state or goes through
        /// the battle-field choice above.
        /// </summary>
        public void PushGameState<T>(StateType state, bool subwindow) where T: GameState
        {
                this.OnlyAddGameState<T>(state);
                if (subwindow)
                {
                        this.m_stmachine.PushSubState(state);
                }
                else
                {
                        this.PushGameState(state);
                }
        }

        /// <summary>
        /// Brings mouse input back to its default state and asks the in-field UI to reset skill
        /// icons. InFieldUI must already be assigned; a missing ResetSkillIcon receiver is not an
        /// error.
        /// </summary>
        private void ResetSkillObject()
        {
                MouseInput.Instance.Machine.DisableCurrentGameAllState();
                MouseInput.Instance.Machine.EnableDefaultState();
                this.InFieldUI.SendMessage("ResetSkillIcon", SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// Acts only on a non-null character whose die state is enabled. It disables that
        /// character-group state, then fetches or adds a Revive state and enables it.
        /// </summary>
        public void ReviveCharacter(Character chr)
        {
                if ((chr != null) && chr.Machine.IsEnable(StateGroupType.Character, StateType.die))
                {
                        chr.Machine.DisableCurrentGameState(StateGroupType.Character);
                        ReviveState state = chr.Machine.GetState(StateGroupType.Character, StateType.Revive) as ReviveState;
                        if (state == null)
                        {
                                state = ReviveState.AddState(chr);
                        }
                        state.EnableState();
                }
        }

        /// <summary>
        /// Opens the store review view once all these hold. The CDN config's IOS_REVIEW is nonzero
        /// and bit 0 of IsReviewQuest is set. The leader is at least REVIEWEVENT_LEVEL, and bit 0
        /// of the user's event bits is still clear. One of the two configured theme/quest pairs has
        /// just been cleared for the first time. IsReviewQuest is then set to 0, so a later call
        /// cannot reopen the view until the bit is set again.
        /// </summary>
        public void ReviewCheck()
        {
                if (LoadCDNConfigJSON.Instance.GetData().IOS_REVIEW != 0)
                {
                        if ((this.IsReviewQuest & 1) != 0)
                        {
                                PKT_GetUserInfoResult result = (PKT_GetUserInfoResult) cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
                                CharacterDataInfo leaderCharacterDataInfo = result.GetLeaderCharacterDataInfo();
                                if (leaderCharacterDataInfo.CharLevel >= GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.REVIEWEVENT_LEVEL))
                                {
                                        if ((result.m_UserInfo2Event.m_EventBit & 1) == 0)
                                        {
                                                int questTheme = (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.REVIEWEVENT_QUEST_THEME);
                                                int questClear = (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.REVIEWEVENT_QUEST_CLEAR);
                                                int questTheme2 = (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.REVIEWEVENT_QUEST_THEME2);
                                                int questClear2 = (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.REVIEWEVENT_QUEST_CLEAR2);
                                                if (result.UserInfo2Game.IsFirstClearQuest(questTheme, questClear) || result.UserInfo2Game.IsFirstClearQuest(questTheme2, questClear2))
                                                {
                                                        this.IsReviewQuest = 0;
                                                        SingletonMonoBehaviour<SocialChannelManager>.Instance.OpenGameReviewView();
                                                }
                                        }
                                }
                        }
                }
        }

        /// <summary>
        /// Marks bit 0 of the cached event bits before sending the reward request for event index
        /// 0, so ReviewCheck's event-bit test fails from then on.
        /// </summary>
        public void ReviewGo()
        {
                PKT_GetUserInfoResult result = (PKT_GetUserInfoResult) cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
                result.m_UserInfo2Event.m_EventBit |= 1;
                cLinkManager.Instance.TryTakeEventRewardByEventIndex(0);
        }

        /// <summary>
        /// Runs when the achieve request goes out: it clears IsRecevive on the cached result and
        /// starts the packet wait that CheckAchieve later ends.
        /// </summary>
        private void SendAchieveResult()
        {
                PKT_GetAchieveResult result = cPacketManager.Instance.Allocate<PKT_GetAchieveResult>((uint)ePacketID.PKT_GetAchieveResult);
                result.IsRecevive = false;
                this.StartWaitForPacket();
        }

        /// <summary>
        /// Takes a gauge from ResourceManager, binds it to the given slider and initialises it;
        /// callers then hand it to the gauge properties, which attach it to value-change callbacks.
        /// </summary>
        private Gauge generateGage(UISlider gagetex)
        {
                Gauge gauge = ResourceManager.Instance.getGauge();
                gauge.barTex = gagetex;
                gauge.Initialize();
                return gauge;
        }

        /// <summary>
        /// Callback attached to m_exp by the EXPGauge setter; it copies the value onto the main
        /// character.
        /// </summary>
        public void SetEXP(int val)
        {
                WorldManager.Instance.MainCharacter.Property.Exp = val;
        }

        public void SetHP(int val)
        {
        }

        /// <summary>
        /// Callback for m_level; it updates the character and the level label when one is assigned.
        /// </summary>
        public void SetLevel(int val)
        {
                WorldManager.Instance.MainCharacter.Property.Level = val;
                if (m_levellable != null)
                {
                        this.m_levellable.text = val.ToString();
                }
        }

        /// <summary>
        /// Shows level levelA + 1 with the exp bar filled against a required exp. That value starts
        /// at 200 and grows by its integer hundredth once per level above 1. For example, levelA 2
        /// gives level 3 and 200 -&gt; 202 -&gt; 204, so expA 102 gives 0.5 and the label "50 %".
        /// Exp above the required value gives a ratio above 1 and more than 100 %.
        /// </summary>
        public void SetLevelExpPanel(ushort levelA, uint expA)
        {
                int level = levelA + 1;
                this.m_Label_Level.text = level.ToString();
                int exp = (int) expA;
                int requiredExp = 200;
                for (int i = 1; i < level; i++)
                {
                        requiredExp = (requiredExp / 100) + requiredExp;
                }
                float ratio = ((float) exp) / ((float) requiredExp);
                this.m_Slider_Exp.value = ratio;
                float percent = ((((float) exp) / ((float) requiredExp)) * 100f);
                // The cast truncates, so 49.9 shows as "49 %".
                this.m_Label_Exp.text = ((int) percent) + " %";
        }

        public void SetMaxEXP(int val)
        {
                WorldManager.Instance.MainCharacter.Property.Maxexp = val;
        }

        public void SetMaxHP(int val)
        {
        }

        public void SetMaxMP(int val)
        {
        }

        public void SetMP(int val)
        {
        }

        /// <summary>
        /// Used as IAPManager's success callback for smart-popup items other than marketID 0x9c41,
        /// and as the fallback in FirstBuyThirtyDayItem.
        /// </summary>
        public void SmartPopupSuccessBuyItem()
        {
                SingletonMonoBehaviour<SmartPopupManager>.Instance.SuccessBuyItem();
        }

        /// <summary>
        /// Keeps this object across scene loads and does the rest only when a GameAPP object
        /// exists. It chooses tutorial or normal game state, turns on the top-info camera and
        /// condition UI, and registers packet handlers, packet actions and event panels.
        /// </summary>
        private void Start()
        {
                UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
                GameObject gameApp = GameObject.Find("GameAPP");
                if (gameApp != null)
                {
                        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(base.gameObject);
                        this.GotoGameState();
                        this._topInfoCamera.gameObject.SetActive(true);
                        TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
                        WindowManager.Instance.SetConditionUI();
                        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetEventBuffResult, new HTTPPacketExecute(this.GetEventBuffResult));
                        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetGuildInfoForMemberResult, new HTTPPacketExecute(this.OnGetGuildInfoForMemberResult));
                        this.AddPacketAction((uint)ePacketID.PKT_GetGuildInfoForMember, (uint)ePacketID.PKT_GetGuildInfoForMemberResult);
                        cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildBuffResult, base.gameObject);
                        this.AddPacketAction((uint)ePacketID.PKT_GetGuildBuff, (uint)ePacketID.PKT_GetGuildBuffResult);
                        cPacket.AddEventPanel((uint)ePacketID.PKT_GetSeizerInfoResult, base.gameObject);
                        this.AddPacketAction((uint)ePacketID.PKT_GetSeizerInfo, (uint)ePacketID.PKT_GetSeizerInfoResult);
                        cPacket.AddEventPanel((uint)ePacketID.PKT_Google_Take_QuestRewardResult, base.gameObject);
                        this.AddPacketAction((uint)ePacketID.PKT_Google_Take_QuestReward, (uint)ePacketID.PKT_Google_Take_QuestRewardResult);
                        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetNotifyNewResult, new HTTPPacketExecute(this.OnGetNotifyResult));
                        this.AddPacketAction((uint)ePacketID.PKT_GetNotifyNew, (uint)ePacketID.PKT_GetNotifyNewResult);
                        this.AddPacketAction((uint)ePacketID.PKT_GetRewardOfDays, (uint)ePacketID.PKT_GetRewardOfDaysResult);
                        this.AddPacketAction((uint)ePacketID.PKT_GetMercenaryBonus, (uint)ePacketID.PKT_GetMercenaryBonusResult);
                        this.AddPacketAction((uint)ePacketID.PKT_TakeEventReward, (uint)ePacketID.PKT_TakeEventRewardResult);
                        // The achievement pair uses callbacks rather than result ids:
                        // SendAchieveResult runs with the request and ReceviveAchieveResult with
                        // the reply, and together they drive the CheckAchieve wait.
                        this.AddPacketAction((uint)ePacketID.PKT_GetAchieve, new cPacket.PacketActionDelegate(this.SendAchieveResult));
                        this.AddPacketAction((uint)ePacketID.PKT_GetAchieveResult, new cPacket.PacketActionDelegate(this.ReceviveAchieveResult));
                        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_TakeFlatRateRewardResult, new HTTPPacketExecute(this.TakeFlatRateRewardResult));
                        this.AddPacketAction((uint)ePacketID.PKT_TakeFlatRateReward, (uint)ePacketID.PKT_TakeFlatRateRewardResult);
                        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_Billing_InitResult, new HTTPPacketExecute(this.OnBillingInitResultHandler));
                        this.AddPacketAction((uint)ePacketID.PKT_Billing_Init, (uint)ePacketID.PKT_Billing_InitResult);
                        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_Billing_VerifyResult, new HTTPPacketExecute(this.OnBillingVerifyResultHandler));
                        this.AddPacketAction((uint)ePacketID.PKT_Billing_Verify, (uint)ePacketID.PKT_Billing_VerifyResult);
                        cPacket.AddEventPanel((uint)ePacketID.PKT_GetPurchaseCountResult, base.gameObject);
                        this.UIIndex = 0;
                }
        }

        /// <summary>
        /// Shows the server message on a failure code. On success with a gem gain in the wallet
        /// notification, it shows the thirty-day result (flag false) while the user still has the
        /// thirty-day smart popup, and the last-day result otherwise. The thirty-day panel is
        /// refreshed on every successful call. It returns 0.
        /// </summary>
        private int TakeFlatRateRewardResult(cPacket packet, string jsonpacket)
        {
                PKT_TakeFlatRateRewardResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakeFlatRateRewardResult) as PKT_TakeFlatRateRewardResult;
                if (result.ResultCode != 0)
                {
                        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
                        return 0;
                }
                WalletInfo notifyInfo = cPacket.Notify_nfo.GetNotifyInfo<WalletInfo>(NotifyType.WALLET);
                if ((notifyInfo != null) && ((notifyInfo.Gem - notifyInfo.OldWallet.Gem) > 0L))
                {
                        if (cPacketManager.Instance.GetUserInfoResult().IsSmartPopupThirtyDays())
                        {
                                UIMainPanel.Instance.DodalSmartThirtyDayResult(notifyInfo.Gem - notifyInfo.OldWallet.Gem, false);
                        }
                        else
                        {
                                UIMainPanel.Instance.DodalSmartThirtyDayLastResult(notifyInfo.Gem - notifyInfo.OldWallet.Gem);
                        }
                }
                UIMainPanel.Instance.SetSmartThirtyDay();
                return 0;
        }

        /// <summary>
        /// Decides whether the reserved login event popup stays queued. The event comes from the
        /// EVENTPOPUPID global; a missing row removes the reservation. A day-checked event is
        /// tested only when the CDN config is loaded and its openVersion is at least the build
        /// version. Events that fail CheckDay are removed. NONE removes the popup, AWAYS keeps it,
        /// and ONE asks the server for a purchase count, whose result OnGetPurchaseCountResult uses
        /// to decide.
        /// </summary>
        private void TryGetBuyEvent()
        {
                int eventIndex = (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.EVENTPOPUPID);
                LimiteEventProperty property = Table<LimiteEventTable, LimiteEventProperty>.GetProperty(eventIndex);
                if (property == null)
                {
                        Main.Instance.Machine.RemoveGameReserveState(StateType.Game_EventPopupUIState);
                        return;
                }
                LimiteEventTable.EVENTTYPE eventType = (LimiteEventTable.EVENTTYPE) property.EventType;
                EventPopupUIState state = Main.Instance.Machine.GetState2<EventPopupUIState>(StateGroupType.Game, StateType.Game_EventPopupUIState);
                // Convert.ToInt32 throws FormatException if the build version string is not a
                // plain integer.
                if ((property.DayCheck == 1) && LoadCDNConfigJSON.Instance.IsLoaded && (LoadCDNConfigJSON.Instance.GetData().openVersion >= Convert.ToInt32(PlatformHelper.GetBuildVersion())))
                {
                        if (!state.CheckDay())
                        {
                                Main.Instance.Machine.RemoveGameReserveState(StateType.Game_EventPopupUIState);
                                return;
                        }
                }
                state.EventPopup = EventPOPUPTYPE.LOGINPOPUP;
                state.Property = property;
                switch (eventType)
                {
                        case LimiteEventTable.EVENTTYPE.NONE:
                                Main.Instance.Machine.RemoveGameReserveState(StateType.Game_EventPopupUIState);
                                break;

                        case LimiteEventTable.EVENTTYPE.AWAYS:
                                break;

                        case LimiteEventTable.EVENTTYPE.ONE:
                                cLinkManager.Instance.TryGetPurchaseCount(new object[] { property.MarketID });
                                break;
                }
        }

        /// <summary>
        /// Requests the daily-reward data only when the CDN config's onCBT_Treasure flag is
        /// nonzero.
        /// </summary>
        private void TryGetRewardOfDays()
        {
                if (LoadCDNConfigJSON.Instance.GetData().onCBT_Treasure != 0)
                {
                        cLinkManager.Instance.TryGetRewardOfDays(new object[0]);
                }
        }

        /// <summary>
        /// Prefers the NGUI UICamera that renders the in-field UI's layer and falls back to
        /// NGUITools' search by layer; InFieldUI must be set first.
        /// </summary>
        private void InitFieldCamera()
        {
                int layer = this.InFieldUI.layer;
                UICamera cameraForLayer = UICamera.FindCameraForLayer(layer);
                this.m_InFieldCamera = (cameraForLayer != null) ? cameraForLayer.cachedCamera : NGUITools.FindCameraForLayer(layer);
        }

        /// <summary>
        /// Each assignment adds the new gauge and SetHP to the main character's total and max HP
        /// delegates without removing earlier ones. Assigning twice therefore leaves both gauges
        /// subscribed.
        /// </summary>
        public Gauge HPGauge
        {
                get
                {
                        return this.m_hpgauge;
                }
                set
                {
                        WorldManager.Instance.MainCharacter.TotalMaxHPDelegate.AddCallback(new ValueCallback<int>(value.SetMaxValue));
                        WorldManager.Instance.MainCharacter.TotalMaxHPDelegate.AddCallback(new ValueCallback<int>(this.SetMaxHP));
                        WorldManager.Instance.MainCharacter.TotalHPDelegate.AddCallback(new ValueCallback<int>(value.SetValue));
                        WorldManager.Instance.MainCharacter.TotalHPDelegate.AddCallback(new ValueCallback<int>(this.SetHP));
                        this.m_hpgauge = value;
                }
        }

        /// <summary>
        /// Read-only; it is filled when InFieldUI is assigned.
        /// </summary>
        public Camera InFieldCamera
        {
                get
                {
                        return this.m_InFieldCamera;
                }
        }

        /// <summary>
        /// Assigning the UI object also looks up its camera at once, so InFieldCamera always
        /// matches the latest InFieldUI.
        /// </summary>
        public GameObject InFieldUI
        {
                get
                {
                        return this.m_InFieldUI;
                }
                set
                {
                        this.m_InFieldUI = value;
                        this.InitFieldCamera();
                }
        }

        /// <summary>
        /// Treated as bit flags; ReviewCheck reads only bit 0.
        /// </summary>
        public int IsReviewQuest
        {
                get
                {
                        return this.m_nReviewQuest;
                }
                set
                {
                        this.m_nReviewQuest = value;
                }
        }

        /// <summary>
        /// Finds the component on the object named IngamePlay the first time it is needed, and
        /// registers that object as NGUI's click panel at that point. It returns null without
        /// caching when the object is absent, so the next read searches again.
        /// </summary>
        public static IngamePlay Instance
        {
                get
                {
                        if (m_instance == null)
                        {
                                GameObject ingamePlayObject = GameObject.Find("IngamePlay");
                                if (ingamePlayObject == null)
                                {
                                        return null;
                                }
                                m_instance = ingamePlayObject.GetComponent<IngamePlay>();
                                UICamera.OnClickPanel = ingamePlayObject;
                        }
                        return m_instance;
                }
        }

        /// <summary>
        /// Same subscription pattern as HPGauge, using the main character's MP delegates and SetMP.
        /// </summary>
        public Gauge MPGauge
        {
                get
                {
                        return this.m_mpgauge;
                }
                set
                {
                        WorldManager.Instance.MainCharacter.TotalMaxMPDelegate.AddCallback(new ValueCallback<int>(value.SetMaxValue));
                        WorldManager.Instance.MainCharacter.TotalMaxMPDelegate.AddCallback(new ValueCallback<int>(this.SetMaxMP));
                        WorldManager.Instance.MainCharacter.TotalMPDelegate.AddCallback(new ValueCallback<int>(value.SetValue));
                        WorldManager.Instance.MainCharacter.TotalMPDelegate.AddCallback(new ValueCallback<int>(this.SetMP));
                        this.m_mpgauge = value;
                }
        }

        /// <summary>
        /// Unlike HP and MP, exp is bound to this class's own m_maxexp and m_exp properties. SetEXP
        /// and SetMaxEXP copy changes back to the character, and repeated assignments add more
        /// callbacks.
        /// </summary>
        public Gauge EXPGauge
        {
                get
                {
                        return this.m_expgauge;
                }
                set
                {
                        this.m_maxexp.AddCallback(new ValueCallback<int>(value.SetMaxValue));
                        this.m_maxexp.AddCallback(new ValueCallback<int>(this.SetMaxEXP));
                        this.m_exp.AddCallback(new ValueCallback<int>(value.SetValue));
                        this.m_exp.AddCallback(new ValueCallback<int>(this.SetEXP));
                        this.m_expgauge = value;
                }
        }

        /// <summary>
        /// Property wrapper over mm_mainuiPanel, which is the field set in the inspector.
        /// </summary>
        public GameObject m_mainuiPanel
        {
                get
                {
                        return this.mm_mainuiPanel;
                }
                set
                {
                        this.mm_mainuiPanel = value;
                }
        }

        /// <summary>
        /// Returns the tutorial panel whenever it is assigned, and the regular main panel
        /// otherwise.
        /// </summary>
        public GameObject MainUIPanel
        {
                get
                {
                        if (this.m_tutorialMainuiPanel == null)
                        {
                                return this.m_mainuiPanel;
                        }
                        return this.m_tutorialMainuiPanel;
                }
        }

        /// <summary>
        /// Read by GotoHighMenu and OnReturnBack to block leaving the current screen.
        /// </summary>
        public bool CanGoBackMenu
        {
                get
                {
                        return this.canGoBackMenu;
                }
                set
                {
                        this.canGoBackMenu = value;
                }
        }

        /// <summary>
        /// Setter replaces the whole queue, so alarms already pending in the old list are dropped.
        /// </summary>
        public List<AlramNpcInfo> AlramNpcList
        {
                get
                {
                        return this.m_AlramNpcList;
                }
                set
                {
                        this.m_AlramNpcList = value;
                }
        }
}
