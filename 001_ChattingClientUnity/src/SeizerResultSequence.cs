/*
 * Shows the result screen after a seizer-mode battle. OnActivateWindow first hides all three
 * result panels and both win and lose objects, then branches on the state's finish type. Seizer
 * battles fill SeizerObject and pick win or lose art, sound and a delayed reward animation from
 * the finish packet that matches the current battle mode. Plunder battles fill PlunderObject and
 * judge the outcome from the share of tower pets killed. Both panels read rewards as the
 * difference between new and old values in wallet, inventory and user-info data held by the packet
 * manager. Effects built by CreateResultEffect are tracked by a polling coroutine, and OnOK will
 * not leave while any of them is still playing.
 */
using UnityEngine;
using System;
using System.Collections;
using net.fenreto.dreamc.proto;
using System.Collections.Generic;

public class SeizerResultSequence : GameSeqence 
{
    /// <summary>
    /// Base for the result panels: it holds the panel root and the wallet-difference helper that
    /// both filled panels use.
    /// </summary>
    [System.Serializable]
    public class ReusltObject
    {
        /// <summary>
        /// Keys of the map built by GetWalletResource; they are separate from SEIZER_RESOURCE_TYPE,
        /// so callers map one to the other in their switches and lookups.
        /// </summary>
        public enum RESOURCE_TYPE
        {
            GEM = 0,
            GOLD = 1,
            HEART = 2,
            MITHRIL = 3,
        }

        public GameObject m_myObject;

        /// <summary>
        /// Subclasses call this first and then fill their own content, so the root is visible
        /// before any child is set up.
        /// </summary>
        public virtual void Init()
        {
            this.m_myObject.SetActive(true);
        }

        /// <summary>
        /// Builds a map of gained resources. Gem, gold and heart come from the WALLET notify as new
        /// minus old and are kept only when positive: Gem 120 with old 100 gives GEM 20, and
        /// unchanged gold adds nothing. Mithril comes from the user-info packet. It returns a new
        /// dictionary, which may be empty. Each key is added at most once, so Add never meets a
        /// duplicate.
        /// </summary>
        protected Dictionary<RESOURCE_TYPE, int> GetWalletResource()
        {
            // If no WALLET notify is present, the gem, gold and heart section is skipped and only
            // mithril can appear.
            WalletInfo info = cPacket.Notify_nfo.GetNotifyInfo<WalletInfo>(NotifyType.WALLET);

            Dictionary<RESOURCE_TYPE, int> itemsrc = new Dictionary<RESOURCE_TYPE, int>();
            if (info != null)
            {
                int gem = (int)(info.Gem - info.OldWallet.Gem);
                if (gem > 0)
                {
                    itemsrc.Add(RESOURCE_TYPE.GEM, gem);
                }

                int gold = (int)(info.Gold - info.OldWallet.Gold);
                if (gold > 0)
                {
                    itemsrc.Add(RESOURCE_TYPE.GOLD, gold);
                }

                int heart = (int)(info.Heart - info.OldWallet.Heart);
                if (heart > 0)
                {
                    itemsrc.Add(RESOURCE_TYPE.HEART, heart);
                }
            }

            // Mithril is read from the user-info packet even when the wallet notify is missing.
            PKT_GetUserInfoResult pkt = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
            int mith = (int)(pkt.UserInfo2Seizer.MithRil - pkt.UserInfo2Seizer.OldMithRil);
            // The test is non-zero rather than positive, so a drop in mithril is stored as a
            // negative count.
            if (mith != 0)
            {
                itemsrc.Add(RESOURCE_TYPE.MITHRIL, mith);
            }

            return itemsrc;
        }

    }

    /// <summary>
    /// Assigned to m_ResultSprite by the seizer branch of OnActivateWindow; the plunder branch
    /// clears the sprite name instead.
    /// </summary>
    private const string WIN_SPRITE    = "Result_Win1";
    private const string LOSE_SPRITE   = "Result_Lose";

    /// <summary>
    /// Prefab path and base clip name for the star effect that CreateEffectFinishPlunder
    /// instantiates.
    /// </summary>
    private const string CLEAR_EFFECT_NAME = @"Resources/Effects/FX_New2_Star_01";
    private const string CLEAR_EFFECT_ANIMNAME = @"FX_New2_Star_01_Ani";

    private const string CLEAR_EFFECT_NAME_SIEZE_SUCCESS = @"Resources/UI/Effects/FX_SEIGER_Missin_Result_Win_01";
    private const string CLEAR_EFFECT_NAME_SIEZE_FAIL = @"Resources/UI/Effects/FX_SEIGER_Missin_Result_Lose_01";

    private GameObject m_FxEffectSeizeResult;

    /// <summary>
    /// Panel for capture-type battles such as ranking, under-attack and retake. It shows a win or
    /// lose sprite, the tower name, a result message and reward slots.
    /// </summary>
    [System.Serializable]
    public class SeizerObject : ReusltObject
    {
        public GameObject m_ResultSpriteWin;
        public GameObject m_ResultSpriteLose;
        public UILabel m_MessageLabel;
        public UILabel m_MessageTextLabel;

        public Transform m_UITransform;

        /// <summary>
        /// Filled in order from index 0 by InitItem; PlayAni counts how many of them ended up
        /// active.
        /// </summary>
        public SeizerAniResultItem[] m_ItemList;
        public UIRepositionScript m_UIRepositionScript;

        public Animation m_Animation;

        /// <summary>
        /// The animation is stopped and hidden first so that PlayAni can show and start it later.
        /// The win flag depends on the mode: ranking battles use IsWin, while the other modes use
        /// IsBossReward. Reward slots are filled for both wins and losses.
        /// </summary>
        public override void Init()
        {
            m_Animation.playAutomatically = false;
            m_Animation.Stop();
            m_Animation.gameObject.SetActive(false);
            
            base.Init();

            // Under-attack is tested first because it has its own packet and message keys, handled
            // in InitFinishUnderAttack.
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack) == true)
            {
                InitFinishUnderAttack();
            }
            else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking) == true)
            {
                PKT_FinishRankBattleSeizer pkt = (PKT_FinishRankBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishRankBattleSeizer);
                
                InitFinishBattle(pkt.IsWin);
            }
            else
            {
                PKT_FinishBattleSeizer pkt = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer);
                
                InitFinishBattle(pkt.IsBossReward);
            }

            InitItem();
        }

        /// <summary>
        /// Activates only the sprite that matches the outcome and never deactivates the other one.
        /// It titles the panel with the name of the tower selected in the seizer info packet and
        /// picks the message key by mode. For example, a ranking loss shows "SEIZER_RANK_FAIL".
        /// </summary>
        public void InitFinishBattle(bool iswin)
        {
            if (iswin == true)
            {
                m_ResultSpriteWin.SetActive(true);
            }
            else
            {
                m_ResultSpriteLose.SetActive(true);
            }

            PKT_GetSeizerInfoResult pktsiz = cPacketManager.Instance.GetSeizerInfoResult();
            SeizerTowerInfoProperty towerproperty = SeizerTowerInfoTable.GetTowerInfoProerty(pktsiz.SelectTowerID);

            string defaultmesg = "";
            // Init reaches this method for retake battles through its final branch, so in that
            // case iswin is the IsBossReward flag.
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRetake) == true)
            {
                defaultmesg = iswin ? "SEIZER_REATTACK_SUCCESS" : "SEIZER_REATTACK_FAIL";
            }
            else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking) == true)
            {
                defaultmesg = iswin ? "SEIZER_RANK_SUCCESS" : "SEIZER_RANK_FAIL";
            }
            else
            {
                defaultmesg = iswin ? "SEIZER_SUCCESS" : "SEIZER_FAIL";
            }

            m_MessageLabel.text = towerproperty.Name;
            m_MessageTextLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty(defaultmesg).text;
        }

        /// <summary>
        /// Same layout as InitFinishBattle, but the win flag is the under-attack packet's
        /// IsBossReward, and it uses the under-attack message keys.
        /// </summary>
        public void InitFinishUnderAttack()
        {
            PKT_FinishUnderAttackSeizer pkt = (PKT_FinishUnderAttackSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnderAttackSeizer);

            if (pkt.IsBossReward == true)
            {
                m_ResultSpriteWin.SetActive(true);
            }
            else
            {
                m_ResultSpriteLose.SetActive(true);
            }

            PKT_GetSeizerInfoResult pktsiz = cPacketManager.Instance.GetSeizerInfoResult();
            SeizerTowerInfoProperty towerproperty = SeizerTowerInfoTable.GetTowerInfoProerty(pktsiz.SelectTowerID);

            m_MessageLabel.text = towerproperty.Name;
            m_MessageTextLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty(pkt.IsBossReward ? "SEIZER_UNDERATTACK_SUCCESS" : "SEIZER_UNDERATTACK_FAIL").text;
        }

        /// <summary>
        /// Runs 0.1 seconds after a win through Invoke. It shows the animation object and plays the
        /// clip whose suffix is the number of active slots, so three active slots play
        /// "FX_ICon3_01_Ani_03". With no active slot the object is shown but no clip plays.
        /// </summary>
        public void PlayAni()
        {
            m_Animation.gameObject.SetActive(true);

            int playcount = 0;

            for(int i=0;i< m_ItemList.Length;++i)
            {
                // activeInHierarchy also depends on the parents, so the panel root must already be
                // active; Init activates it before InitItem runs.
                if (m_ItemList[i].gameObject.activeInHierarchy == true)
                {
                    ++playcount;
                }
            }

            if (playcount == 0)
            {
                return;
            }

            m_Animation.Play(string.Format("FX_ICon3_01_Ani_0{0}", playcount));
        }

        /// <summary>
        /// Fills slots from index 0 in this order: wallet gains for gem, gold and mithril, then
        /// energy and activity gains from the INVEN notify, then any trophy change. A HEART entry
        /// has no case and takes no slot. Every remaining slot gets Init(0). For example, gold +50
        /// and energy +3 put gold in slot 0, energy in slot 1 and Init(0) in the rest.
        /// </summary>
        public void InitItem()
        {
            int icnt = 0;

            Dictionary<RESOURCE_TYPE, int> itemlist = GetWalletResource();
            if( itemlist != null )
            {
                foreach (RESOURCE_TYPE rtype in itemlist.Keys)
                {
                    int count = itemlist[rtype];
                    switch(rtype)
                    {
                        case RESOURCE_TYPE.GEM:
                            // Wallet entries pass a SEIZER_RESOURCE_TYPE and true, while the later
                            // entries pass a sprite name and false.
                            m_ItemList[icnt++].Init(SEIZER_RESOURCE_TYPE.GEM, count, Table<InGameMessageTable, GameMessage>.GetProperty("F_GEM").text, true);
                            break;

                        case RESOURCE_TYPE.GOLD:
                            m_ItemList[icnt++].Init(SEIZER_RESOURCE_TYPE.GOLD, count, Table<InGameMessageTable, GameMessage>.GetProperty("F_GOLD").text, true);
                            break;

                        case RESOURCE_TYPE.MITHRIL:
                            m_ItemList[icnt++].Init(SEIZER_RESOURCE_TYPE.MITHRIL, count, Table<InGameMessageTable, GameMessage>.GetProperty("F_MITHRIL").text, true);
                            break;
                    }
                }
            }

            UserInfo2Inven invenInfo = cPacket.Notify_nfo.GetNotifyInfo<UserInfo2Inven>(NotifyType.INVEN);
            if (invenInfo != null)
            {
                int energy = invenInfo.Energy - invenInfo.OldInven.Energy;
                // Energy and activity are shown only when they increased and a slot is still free.
                if (energy > 0 && icnt < m_ItemList.Length)
                {
                    m_ItemList[icnt].Init("energy", energy, Table<InGameMessageTable, GameMessage>.GetProperty("F_ENERGY").text, false);
                    ++icnt;
                }

                int activity = invenInfo.Activity - invenInfo.OldInven.Activity;
                if (activity > 0 && icnt < m_ItemList.Length)
                {
                    m_ItemList[icnt].Init("Icon_Top_hourglass", activity, Table<InGameMessageTable, GameMessage>.GetProperty("F_ACTIVITY").text, false);
                    ++icnt;
                }
            }

            PKT_GetUserInfoResult pktui = cPacketManager.Instance.GetUserInfoResult();
            // A trophy change is shown whether it went up or down.
            if( (pktui.UserInfo2Seizer.TrophyProduct - pktui.UserInfo2Seizer.OldTrophyProduct) != 0 && icnt < m_ItemList.Length )
            {
                m_ItemList[icnt].Init("Icon_Result_Medal", (pktui.UserInfo2Seizer.TrophyProduct - pktui.UserInfo2Seizer.OldTrophyProduct), Table<InGameMessageTable, GameMessage>.GetProperty("F_TROPHY").text, false);
                ++icnt;
            }

            for(int i=icnt;i< m_ItemList.Length;++i )
            {
                m_ItemList[i].Init(0);
            }

            // Runs after every slot is set so that the layout sees each slot's final active state.
            m_UIRepositionScript.Reposition();
        }
    }

    /// <summary>
    /// One row of the plunder panel: its root object, icon sprite and text label.
    /// </summary>
    [System.Serializable]
    public class ResourceInfo
    {
        public GameObject MyObject;
        public UISprite Sprite;
        public UILabel Label;
    }

    /// <summary>
    /// Panel for plunder battles. It shows rows of gained resources, medal bonus labels, the
    /// percentage of tower pets killed and up to m_sptStar.Length stars.
    /// </summary>
    [System.Serializable]
    public class PlunderObject : ReusltObject
    {
        public ResourceInfo[] m_ResourceInfo;
        public Animation m_Animation;
        public GameObject m_Obj_Bonus;
        public UILabel[] m_lbBonusName;
        public UILabel[] m_lbBonusCount;
        public UILabel m_lbDescript;
        public UILabel m_lbPersent;
        public GameObject[] m_sptStar;

        enum eResultItem
        {
            GOLD = 0,
            GEM,
            MITHRIL,
        }

        /// <summary>
        /// Resets the stars, rows and bonus labels, then fills rows in this order: plundered
        /// materials, gold, mithril (only on a win) and the battle trophy change. It then shows the
        /// bonus box, plays the row animation and sets the stars and percentage. resourceindex
        /// counts rows, and bonuscount counts bonus labels separately.
        /// </summary>
        public override void Init()
        {
            base.Init();

            for( int i=0;i< m_sptStar.Length;++i )
            {
                m_sptStar[i].SetActive(false);
            }

            // The find result describes the target tower and its pets, the finish packet carries
            // the win flag and dead pet count, and the finish result carries the raw resource
            // amount.
            PKT_FindPlunderSeizerResult findresult = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);
            PKT_FinishPlunderSeizer pkt = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
            PKT_FinishPlunderSeizerResult getresult = ( PKT_FinishPlunderSeizerResult )cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizerResult);

            Dictionary<RESOURCE_TYPE, int> itemlist = GetWalletResource();
            PKT_GetSeizerInfoResult pktsiz = cPacketManager.Instance.GetSeizerInfoResult();
            // Writes the earlier tower ID back into the shared seizer info packet, so later
            // readers of SelectTowerID see OldSelectTowerID.
            pktsiz.SelectTowerID = pktsiz.OldSelectTowerID;

            PKT_GetUserInfoResult pktui = cPacketManager.Instance.GetUserInfoResult();
            // The medal row for the user's mark grade supplies BonusGold and BonusMithril for the
            // bonus labels.
            SeizerMedalProperty userwithmedalproperty = SeizerMedalTable.MedalList[pktui.UserInfo2Seizer.MarkGrade];

            for ( int i = 0;i< m_ResourceInfo.Length;++i)
            {
                m_ResourceInfo[i].MyObject.SetActive(false);
            }

            for ( int i = 0;i< m_lbBonusName.Length;++i )
            {
                m_lbBonusName[i].gameObject.SetActive(false);
            }

            for ( int i = 0;i< m_lbBonusCount.Length;++i )
            {
                m_lbBonusCount[i].gameObject.SetActive(false);
            }

            SeizerTowerInfoProperty neartower = SeizerTowerInfoTable.GetTowerInfoProerty(findresult.PlunderTower.TowerID);
            // The production row for the plundered tower's resource type, tower type and level
            // supplies ProductExchange, which turns the raw resource amount into a material count.
            SeizerProductionProperty sp = SeizerProductionTable.GetSeizerProductionProperty(neartower.ResourceType, neartower.TowerType, findresult.PlunderTower.Level);

            // first resource
            Dictionary<SEIZER_RESOURCE_TYPE, int> m_resultresource = new Dictionary<SEIZER_RESOURCE_TYPE, int>();
            int resourceindex = 0;
            int bonuscount = 0;

            // Integer division: a Resource of 250 with a ProductExchange of 100 gives 2 items,
            // while 50 gives 0 and no row. Gold, mithril and gem are left out here because they
            // are shown from the wallet map below.
            bool bresource = (getresult.Resource > 0 && (getresult.Resource / sp.ProductExchange) > 0);
            if (bresource == true &&
                neartower.ResourceType != SEIZER_RESOURCE_TYPE.GOLD &&
                neartower.ResourceType != SEIZER_RESOURCE_TYPE.MITHRIL &&
                neartower.ResourceType != SEIZER_RESOURCE_TYPE.GEM)
            {
                m_resultresource[neartower.ResourceType] = getresult.Resource / sp.ProductExchange;
            }



            // A second material source is the inventory item whose Index equals resourceID,
            // counted as Count minus OldCount and kept only when positive. Indexer assignment
            // overwrites any entry of the same type set above.
            if (findresult.resourceID > 0 && findresult.PlunderMithril >0)
            {
                SEIZER_RESOURCE_TYPE stype = SeizerManager.Instance.GetResourceSeizerType(findresult.resourceID);

                if (stype != SEIZER_RESOURCE_TYPE.NONE &&
                    stype != SEIZER_RESOURCE_TYPE.GOLD &&
                    stype != SEIZER_RESOURCE_TYPE.MITHRIL &&
                    stype != SEIZER_RESOURCE_TYPE.GEM)
                {
                    MaterialItemInfo mii =  pktui.MaterialItemInven.Find((MaterialItemInfo r) => { return r.Index == findresult.resourceID; });
                    if(mii != null )
                    {
                        int count = mii.Count - mii.OldCount;
                        if (count > 0 )
                        {
                            m_resultresource[stype] =  count;
                        }
                    }
                }
            }



            // Each material entry takes the next row, with its icon and a name-and-count label.
            foreach ( SEIZER_RESOURCE_TYPE rtype in m_resultresource.Keys )
            {
                string name = SeizerManager.Instance.GetResourceName(rtype);

                m_ResourceInfo[resourceindex].MyObject.SetActive(true);
                m_ResourceInfo[resourceindex].Sprite.spriteName = string.Format("{0}", SeizerTowerIcon.GetPlunderResultResourceSpriteName(rtype));
                m_ResourceInfo[resourceindex].Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, name, m_resultresource[rtype]);

                ++resourceindex;
            }

            if ( itemlist != null )
            {
                // gold
                if( itemlist.ContainsKey(RESOURCE_TYPE.GOLD) == true)
                {
                    string name = SeizerManager.Instance.GetResourceName(SEIZER_RESOURCE_TYPE.GOLD);

                    m_ResourceInfo[resourceindex].MyObject.SetActive(true);
                    m_ResourceInfo[resourceindex].Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, name, itemlist[RESOURCE_TYPE.GOLD]);
                    m_ResourceInfo[resourceindex].Sprite.spriteName = string.Format("{0}", SeizerTowerIcon.GetPlunderResultResourceSpriteName(SEIZER_RESOURCE_TYPE.GOLD));

                    // bonus
                    if (userwithmedalproperty.BonusGold > 0)
                    {
                        m_lbBonusName[bonuscount].gameObject.SetActive(true);
                        m_lbBonusCount[bonuscount].gameObject.SetActive(true);

                        m_lbBonusName[bonuscount].text = Table<InGameMessageTable, GameMessage>.GetProperty("F_GOLD").text;
                        m_lbBonusCount[bonuscount].text = string.Format("+ {0}",userwithmedalproperty.BonusGold);

                        ++bonuscount;
                    }

                    ++resourceindex;
                }

                // The mithril row appears only when the finish packet reports a win, even if the
                // wallet map holds mithril.
                if (itemlist.ContainsKey(RESOURCE_TYPE.MITHRIL) == true && pkt.IsWin == true )
                {
                    string name = SeizerManager.Instance.GetResourceName(SEIZER_RESOURCE_TYPE.MITHRIL);

                    m_ResourceInfo[resourceindex].MyObject.SetActive(true);
                    m_ResourceInfo[resourceindex].Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, name, itemlist[RESOURCE_TYPE.MITHRIL]);
                    m_ResourceInfo[resourceindex].Sprite.spriteName = string.Format("{0}", SeizerTowerIcon.GetPlunderResultResourceSpriteName(SEIZER_RESOURCE_TYPE.MITHRIL));

                    // bonus
                    if (userwithmedalproperty.BonusMithril > 0)
                    {
                        m_lbBonusName[bonuscount].gameObject.SetActive(true);
                        m_lbBonusCount[bonuscount].gameObject.SetActive(true);

                        m_lbBonusName[bonuscount].text = Table<InGameMessageTable, GameMessage>.GetProperty("F_MITHRIL").text;
                        m_lbBonusCount[bonuscount].text = string.Format("+ {0}",userwithmedalproperty.BonusMithril);

                        ++bonuscount;
                    }

                    ++resourceindex;
                }
            }

            // The battle trophy change takes a row whether it rose or fell.
            UserInfo2Seizer findinfo = pktui.UserInfo2Seizer;
            if (findinfo != null)
            {
                int trophy = findinfo.TrophyBattle - findinfo.OldTrophyBattle;
                if (trophy != 0)
                {             
                    m_ResourceInfo[resourceindex].MyObject.SetActive(true);
                    m_ResourceInfo[resourceindex].Sprite.spriteName = string.Format("{0}","Icon_Result_Medal");
                    m_ResourceInfo[resourceindex].Label.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, Table<InGameMessageTable, GameMessage>.GetProperty("F_TROPHY").text, trophy);

                    ++resourceindex;
                }
            }

            // Fetches the same finish packet again. The bonus box shows only on a win and only
            // when at least one bonus label was filled.
            PKT_FinishPlunderSeizer pktplunder = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
            
            if (pktplunder.IsWin == true)
            {
                if (bonuscount > 0)
                {
                    m_Obj_Bonus.SetActive(true);
                }
            }

            m_Animation.gameObject.SetActive(true);

            // Counts active rows for the clip suffix, as PlayAni does. MakePixelPerfect then runs
            // on every row's sprite, active or not.
            int playcount = 0;

            for (int i = 0; i < m_ResourceInfo.Length; ++i)
            {
                if (m_ResourceInfo[i].MyObject.activeInHierarchy == true)
                {
                    ++playcount;
                }
            }

            foreach (ResourceInfo info in m_ResourceInfo)
            {
                info.Sprite.MakePixelPerfect();
            }

            // Returning here also leaves the stars and the percentage label untouched when no row
            // is active.
            if (playcount == 0)
            {
                return;
            }

            m_Animation.Play(string.Format("FX_ICon3_01_Ani_0{0}", playcount));

            // Stars: with no pets, a win gives 3 and a loss gives 0; if all pets died, 3.
            // Otherwise the integer percentage decides: at least Per2 gives 2, at least Per1 gives
            // 1. For example, 5 of 8 dead gives 500/8 = 62.
            int deadtowerpetcount = pktplunder.TowerPetDeadCont;
            int totaltowerpetcount = findresult.PlunderTowerPetList.Count;
            int starcount = 0;

            if (totaltowerpetcount == 0 )
            {
                if (pkt.IsWin == true)
                {
                    starcount = 3;
                }
            }
            else
            {
                if (deadtowerpetcount == totaltowerpetcount)
                {
                    starcount = 3;
                }
                else
                {
                    if (deadtowerpetcount * 100 / totaltowerpetcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer2)
                    {
                        starcount = 2;
                    }
                    else
                    {
                        if (deadtowerpetcount * 100 / totaltowerpetcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer1)
                        {
                            starcount = 1;
                        }
                    }
                }
            }

            // With no pets the label reads 100% or 0% by the win flag. Otherwise the float ratio
            // is truncated, so 5 of 8 reads 62%.
            if (totaltowerpetcount == 0)
            {
                m_lbPersent.text = string.Format("{0}%", pkt.IsWin ? 100 : 0);
            }
            else
            {
                m_lbPersent.text = string.Format("{0}%", (int)(((float)deadtowerpetcount / (float)totaltowerpetcount) * 100));
            }

            // Lights stars from index 0 and stops at the array length even if starcount is larger.
            for (int i = 0; i < starcount && i < m_sptStar.Length; ++i)
            {
                m_sptStar[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Adds no members, so its Init only activates the panel root.
    /// </summary>
    [System.Serializable]
    public class InvasionObject : ReusltObject
    {
    }

    /// <summary>
    /// Win and lose decoration objects; OnActivateWindow hides both and then activates the one for
    /// the outcome.
    /// </summary>
    public GameObject m_Obj_Lose;
    public GameObject m_Obj_Win;
    public UISprite m_ResultSprite;
    public GameObject m_StarAnimation;

    public SeizerObject m_seizerObject;
    public PlunderObject m_plunderObject;
    public InvasionObject m_invasionObject;

    /// <summary>
    /// The state is cast with as, so it is null when MyGameState is some other type.
    /// </summary>
    private SeizerResultState m_myState;
    /// <summary>
    /// Animations of the effects from CreateResultEffect; UpdatePlayEffect prunes the list, and
    /// m_createanimPlay stays true while that coroutine runs, which blocks OnOK.
    /// </summary>
    private List<Animation> m_PlayingAnimationList = new List<Animation>(); 
    private Animation m_effectAnim;
    private bool m_createanimPlay = false;

    /// <summary>
    /// Everything is hidden first so that only the branch for the current finish type shows its
    /// panel.
    /// </summary>
    void OnActivateWindow()
    {
        m_myState = MyGameState as SeizerResultState;

        m_seizerObject.m_myObject.SetActive(false);
        m_plunderObject.m_myObject.SetActive(false);
        m_invasionObject.m_myObject.SetActive(false);
        m_Obj_Lose.SetActive(false);
        m_Obj_Win.SetActive(false);

        // Each battle mode reads the same packet and flag that SeizerObject.Init used. On a win
        // the reward animation is started by name through Invoke after 0.1 seconds, so renaming
        // SeizerObjectPlayAni breaks it.
        if (m_myState.FinishType == SeizerResultState.FINISH_TYPE.SEIZER)
        {
            m_seizerObject.Init();

            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking) == true)
            {
                PKT_FinishRankBattleSeizer pkt = (PKT_FinishRankBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishRankBattleSeizer);
                if (pkt.IsWin == true)
                {
                    Invoke("SeizerObjectPlayAni", 0.1f);
                    this.m_ResultSprite.spriteName = WIN_SPRITE;
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_WIN);
                    m_Obj_Win.SetActive(true);
                }
                else
                {
                    m_ResultSprite.spriteName = LOSE_SPRITE;
                    m_Obj_Lose.SetActive(true);
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_LOSE);
                }            
            }
            else if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack) == true)
            {
                PKT_FinishUnderAttackSeizer pkt = (PKT_FinishUnderAttackSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnderAttackSeizer);
                if (pkt.IsBossReward == true)
                {
                    Invoke("SeizerObjectPlayAni", 0.1f);
                    this.m_ResultSprite.spriteName = WIN_SPRITE;
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_WIN);
                    m_Obj_Win.SetActive(true);
                }
                else
                {
                    m_Obj_Lose.SetActive(true);
                    m_ResultSprite.spriteName = LOSE_SPRITE;
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_LOSE);
                }                
            }
            else
            {
                PKT_FinishBattleSeizer pkt = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer);
                if (pkt.IsBossReward == true)
                {
                    Invoke("SeizerObjectPlayAni", 0.1f);
                    this.m_ResultSprite.spriteName = WIN_SPRITE;
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_WIN);
                    m_Obj_Win.SetActive(true);
                }
                else
                {
                    m_Obj_Lose.SetActive(true);
                    m_ResultSprite.spriteName = LOSE_SPRITE;
                    PKT_GetSeizerInfoResult pkt2siz = cPacketManager.Instance.GetSeizerInfoResult();
                    // Only the default seizer-battle loss reports the selected tower to the quest
                    // manager.
                    QuestManager.Instance.SeizerMissionFailAlram(pkt2siz.SelectTowerID);
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_LOSE);
                }
            }
        }

        else if (m_myState.FinishType == SeizerResultState.FINISH_TYPE.PLUNDER)
        {
            PKT_FinishPlunderSeizer pkt = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
            PKT_FindPlunderSeizerResult pktfind = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);

            // With tower pets, the win test uses the same Per1 threshold as the one-star rule in
            // PlunderObject.Init. With no pets, the server's IsWin decides.
            int deadcount = pkt.TowerPetDeadCont;
            int totalcount = pktfind.PlunderTowerPetList.Count;
            bool bwin = false;
            if(totalcount == 0 )
            {
                bwin = pkt.IsWin;
            }
            else
            {
                if ((deadcount * 100 / totalcount) >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer1)
                {
                    bwin = true;
                }
            }

            // The panel is filled before the description label is set, and Init does not touch
            // that label.
            m_plunderObject.Init();
            if (bwin == true)
            {
                SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_WIN);

                // Plunder results use no result sprite, so the sprite name is cleared for both
                // outcomes.
                this.m_ResultSprite.spriteName = string.Empty;
                m_plunderObject.m_lbDescript.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_SUCCESSED").text;
                m_Obj_Win.SetActive(true);
            }
            else
            {
                SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_RESULT_LOSE);
                m_Obj_Lose.SetActive(true);

                this.m_ResultSprite.spriteName = string.Empty;
                m_plunderObject.m_lbDescript.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_FAIL").text;
            }
        }

        else if (m_myState.FinishType == SeizerResultState.FINISH_TYPE.INVASION)
        {
            m_invasionObject.Init();
        }
    }

    /// <summary>
    /// Target of the name-based Invoke in OnActivateWindow.
    /// </summary>
    void SeizerObjectPlayAni()
    {
        m_seizerObject.PlayAni();
    }

    void PlunderObjectPlayAni()
    {
        CreateEffectFinishPlunder();
    }

    /// <summary>
    /// Picks the star effect clip by the same rules as the star count. Clip 03 plays for a no-pet
    /// win or a full kill, 02 when the percentage reaches Per2 and 01 when it reaches Per1. An
    /// empty name means no effect. Any earlier star object is destroyed first, so at most one
    /// exists, and m_StarAnimation then holds the new instance.
    /// </summary>
    void CreateEffectFinishPlunder()
    {
        PKT_FinishPlunderSeizer pkt = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
        PKT_FindPlunderSeizerResult findresult = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);
        string ani = string.Empty;
        int deadcount = pkt.TowerPetDeadCont;
        int totalcount = findresult.PlunderTowerPetList.Count;

        if(totalcount == 0 )
        {
            if(pkt.IsWin == true)
            {
                ani = string.Format("FX_New2_Star_01_Ani_03");
            }
        }
        else
        {
            if (deadcount == totalcount)
            {
                ani = string.Format("FX_New2_Star_01_Ani_03");
            }
            else
            {
                if (deadcount * 100 / totalcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer2)
                {
                    ani = string.Format("FX_New2_Star_01_Ani_02");
                }
                else
                {
                    if (deadcount * 100 / totalcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer1)
                    {
                        ani = string.Format("FX_New2_Star_01_Ani_01");
                    }
                    else
                    {
                        if (deadcount == 0)
                        {
                            ani = string.Empty;
                        }
                    }
                }
            }
        }
        

        if (ani != string.Empty)
        {
            if (m_StarAnimation != null)
            {
                Destroy(m_StarAnimation);
                m_StarAnimation = null;
            }


            m_StarAnimation = CreateResultEffect(CLEAR_EFFECT_NAME);
            Animation anime = m_StarAnimation.GetComponent<Animation>();

            
            anime.Play(ani);
        }
    }


    /// <summary>
    /// Instantiates the effect and immediately plays the named clip on its Animation.
    /// </summary>
    private void CreateResultEffect(String EffectName, String aniName)
    {
        GameObject NGUIEffectGo = CreateResultEffect(EffectName);
        Animation anime = NGUIEffectGo.GetComponent<Animation>();
        anime.Play(aniName);
    }

    /// <summary>
    /// Loads the prefab through the resource manager and places it under this object at the local
    /// origin with unit scale and this object's layer. It registers the effect's Animation and
    /// restarts the coroutine by name; stopping it first keeps a single poller running.
    /// </summary>
    private GameObject CreateResultEffect(String EffectName)
    {
        GameObject loadObject = ResourceManager.Instance.RetrieveObject<GameObject>(EffectName);
        GameObject fxEffect = Instantiate(loadObject) as GameObject;

        fxEffect.transform.parent = this.transform;
        fxEffect.transform.localPosition = Vector3.zero;
        fxEffect.transform.localScale = new Vector3(1f, 1f, 1f);

        GameUtil.SetGameObjectLayer(fxEffect, this.gameObject.layer);
         
        Animation anyEffectAnim = fxEffect.GetComponent<Animation>();
        m_PlayingAnimationList.Add(anyEffectAnim);
        StopCoroutine("UpdatePlayEffect");
        StartCoroutine("UpdatePlayEffect");

        return fxEffect;
    }

    /// <summary>
    /// Sets the busy flag, then every 0.1 seconds removes destroyed or stopped animations. Once the
    /// list is empty it clears the flag and ends.
    /// </summary>
    private IEnumerator UpdatePlayEffect()
    {
        m_createanimPlay = true;
        while (true)
        {
            if (m_PlayingAnimationList.Count <= 0)
            {
                m_createanimPlay = false;
                yield break;
            }

            m_PlayingAnimationList.RemoveAll(x =>
            {
                return x == null || x.isPlaying == false;
            });

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Clicks are ignored while tracked effect animations are still playing; otherwise the player
    /// returns to the seizer main state.
    /// </summary>
    void OnOK()
    {
        if (m_createanimPlay == true)
        {
            return;
        }

        IngamePlay.Instance.OnReturnBack(StateType.Game_SeizerMainState);
    }
}
