/*
 * Runs the client side of the tower seizure mode as a scene singleton. Init builds a mission's
 * enemy deck, either from balance tables or from the pets in a plunder or ranking result packet.
 * GetSelectCard draws cards, and the AddSeizerMob family turns cards, guardians and a guard tower
 * into Monster entries in WorldManager's Mobpos. For production, StartCheckProduction recomputes
 * each tower's stored amount and starts a once-per-second coroutine that adds whole minutes of
 * output and reports per-state tower counts to CheckTowerStateFunc listeners. Menu checks read
 * properties cached by InitCheck for one tower, state and level, so InitCheck must run before any
 * CheckButtonTower call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using net.fenreto.dreamc.proto;
/// <summary>
/// Awake fills CheckButtonTowerFunc, so CheckButtonTower can only be used after this component has
/// woken.
/// </summary>
public class SeizerManager : SingletonMonoBehaviour<SeizerManager> {
    /// <summary>
    /// Sixty is used both as seconds per production tick in ProgressProduction and as minutes per
    /// hour in the production and gem-cost arithmetic.
    /// </summary>
    public const int PRODUCT_CHECK_TIME = 60;

    private const int DEFENC_TOWER_ID = 9000101;
    /// <summary>
    /// Effect prefab path and animation state name that SeizerClearEffect hands to ClearEffect.
    /// </summary>
    private const string CLEAR_EFFECT_NAME = "Resources/Effects/FX_Result_Star_01";
    private const string CLEAR_EFFECT_ANIMNAME = "FX_Result_Star_01_Ani";

    /// <summary>
    /// Each value indexes CLEAR_EFFECT_FRAME, picking the time where the star animation stops:
    /// STAR_NONE 0.483, STAR_1 0.667, STAR_2 1.0, STAR_COMPLETE 1.333.
    /// </summary>
    enum STAR_STATE{
        STAR_NONE       =0,
        STAR_1,
        STAR_2,
        STAR_COMPLETE,
    }

    /// <summary>
    /// FIRST places a mob at the BOSS deploy trigger and makes the camera follow it; NOT_FIRST uses
    /// the MONSTER trigger.
    /// </summary>
    enum MOB_POS_TYPE{ //몹 생성위치 타입
        FIRST = 0,     //1번째
        NOT_FIRST = 1, //2번째 이상
    }
    
    /// <summary>
    /// Stays -1 outside the under-attack mode, where Init sets it to the table's Battle_MissionNum.
    /// </summary>
    int m_maxspawnCount = -1;
    
    //방어미션 정보 
    MissionMonsterProperty m_bossProperty;
    /// <summary>
    /// Boss and monster templates for the current mission; Init copies them into deck cards, and
    /// StartSpawnTimeMob spawns straight from them.
    /// </summary>
    MissionMonsterProperty m_monsterProperty;
    MissionGuardianProperty m_guardianProperty;
    /// <summary>
    /// Supplies trigger IDs to GetPosition; when null, every spawn keeps the zero position and
    /// rotation its caller passed in.
    /// </summary>
    SeizerDeployProperty m_deployProperty;
    /// <summary>
    /// Filled lazily by SeizerInfo and never cleared in this class, so the first packet fetched is
    /// the one used afterwards.
    /// </summary>
    PKT_GetSeizerInfoResult m_seizerInfo;
    int m_selectTheme;
    bool m_IsLastClickCharacter;
    bool m_inseizerMode;
    bool m_CreateIcon;
    bool m_inseizerStage;
    bool m_IsShowTowerPetSet;
    
    /// <summary>
    /// Only handed out through OldProcutSavePoint; this class never reads or writes its entries.
    /// </summary>
    Dictionary<int, int> m_OldProcutSavePoint = new Dictionary<int, int>();
    
    bool m_touchPanel = true;
    /// <summary>
    /// Assigning through IsRetryGetSeizerInfo rather than this field is what starts or stops the
    /// heartbeat coroutines.
    /// </summary>
    RetryGetSeizerInfoState m_IsRetryGetSeizerInfo = RetryGetSeizerInfoState.None_Send;
    
    //카드정보
    List<MissionMonsterProperty> m_cardmonsterList = new List<MissionMonsterProperty>();
    /// <summary>
    /// Deck size right after Init, before any draw removes cards; the timed spawner uses it as its
    /// total.
    /// </summary>
    int m_totalcardCount;//최초 카드개수

    //선택된 카드정보
    Dictionary<int, MissionMonsterProperty> m_selectinfoList = new Dictionary<int, MissionMonsterProperty>();
    /// <summary>
    /// Boss chance in percent for each draw, indexed by the number of cards drawn so far.
    /// </summary>
    List<int> BossSelectRate;//보스선출확률

    //플렁더 정보
    PKT_FindPlunderSeizerResult m_FinplunderSeizerResult;

    //명예의 전당 정보
    PKT_FindRankBattleSeizerResult m_FindRankBattleSeizerResult;
    
    /// <summary>
    /// Card drawn by GetSelectCard and waiting for AddSeizerMob, which moves it into
    /// m_currentProperty.
    /// </summary>
    MissionMonsterProperty m_spawnProperty;
    /// <summary>
    /// Card currently being fought; IsFinish, IsSelectCard and SeizerStageClear all read it.
    /// </summary>
    MissionMonsterProperty m_currentProperty;
    

    /// <summary>
    /// Cards recorded by SeizerStageClear; Init empties it.
    /// </summary>
    List<MissionMonsterProperty> m_clearList = new List<MissionMonsterProperty>();
    
    //생산확인
    bool m_checkprogressProduction;
    /// <summary>
    /// Real seconds collected since the last heartbeat; CheckHeartBit sends one when this reaches
    /// 300.
    /// </summary>
    float m_checkheartbitTime;
    float m_checkoldrealTime;

    //성정보 상태리스트
    Dictionary<TowerState, List<SeizerTowerInfoProperty>> m_towerstateList = new Dictionary<TowerState, List<SeizerTowerInfoProperty>>();
    public delegate void CheckTowerStateDelegate(int max);
    /// <summary>
    /// Listeners indexed by TowerState; each one receives the current length of that state's list.
    /// StopCheckProduction clears them all.
    /// </summary>
    public CheckTowerStateDelegate[] CheckTowerStateFunc = new CheckTowerStateDelegate[(int)TowerState.Max];

    //버튼확인
    delegate bool CheckButtonTowerDelegate();
    /// <summary>
    /// Any SEIZER_MENU value not registered in RegisterDelegate stays null here, and
    /// CheckButtonTower would throw on it.
    /// </summary>
    CheckButtonTowerDelegate[] CheckButtonTowerFunc = new CheckButtonTowerDelegate[(int)SEIZER_MENU.Max];

    /// <summary>
    /// Last tower that newly entered some state list in AddTowerState.
    /// </summary>
    int m_laststatetowerID;
    

    //클리어 이펙트
    GameObject m_cleareffectObject;
    Animation m_cleareffectAnim;
    /// <summary>
    /// Animation times in seconds, indexed by STAR_STATE.
    /// </summary>
    float[] CLEAR_EFFECT_FRAME = new float[5] {0.48333333f, 0.6666667f, 1f, 1.3333334f, 1.3333334f};
    UILabel m_plundereffectLabel;

    /// <summary>
    /// End time of the last clear animation played. UpdateClearAnimation skips replaying the same
    /// target, and ClearEffect resets this to -1 so a new effect always plays.
    /// </summary>
    float m_oldFrame = -1f;
    /// <summary>
    /// Carries the animation and its state into the UpdateClearAnimation coroutine, which
    /// StartCoroutine receives as a single argument.
    /// </summary>
    class ClearEffectInfo{
        public Animation anim;
        public AnimationState animstate;
    }
    ClearEffectInfo m_cleareffectInfo = new ClearEffectInfo();

    public List<int> m_Temp_ItemIndex = new List<int>();
    public List<int> m_Temp_ItemCount = new List<int>();

    int m_SelectTowerID;
    public int SelectTowerID{
        get{return m_SelectTowerID;}
        set{m_SelectTowerID = value;}
    }
    
    /// <summary>
    /// Key of the tower whose table properties are cached below; InitCheck drops the caches when
    /// state, tower ID or level changes.
    /// </summary>
    TOWER_STATE m_oldState;
    int m_oldTowerID;
    int m_oldLevel;
    SeizerTowerInfoProperty m_towerinfoproperty;
    SeizerTowerControlProperty m_controlproperty;
    SeizerTowerStateProperty m_stateproperty;

    public int  MaxSpawnCount{ get { return m_maxspawnCount; } }
    /// <summary>
    /// Fetched from cPacketManager on first use and reused afterwards.
    /// </summary>
    public PKT_GetSeizerInfoResult SeizerInfo{
        get{
            if(m_seizerInfo == null)
                m_seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
            return m_seizerInfo;
        }
    }

    /// <summary>
    /// May return null when the server data has no selected tower; several callers check for that.
    /// </summary>
    public SeizerTower SelectTowerInfo{
        get{return SeizerInfo.GetSelectTowerInfo();}
    }
    
    public int SelectTheme{
        get{return m_selectTheme;}
        set{m_selectTheme = value;}
    }

    public Dictionary<int, int> OldProcutSavePoint{
        get{return m_OldProcutSavePoint;}
    }

    public bool TouchPanel{
        get { return m_touchPanel; }
        // The backing field is set to true whatever value arrives; only a false value starts the
        // reconnect handling below.
        set { 
                //값들이 제대로 동작한다면 해당 코드는 무시.   패치 될때까지 유효
                m_touchPanel = true;

                if (!value)
                {
                    // Setting this state through the property stops both heartbeat coroutines
                    // before any dialog is shown.
                    IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;

                    // During a tutorial, nothing beyond stopping the heartbeat happens.
                    if (NewTutorialManager.Instance != null && NewTutorialManager.Instance.isTutorial())
                        return;

                    // Inside seizure play, the OK and close callbacks both send the player back
                    // into the game.
                    if (InSeizerMode || WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerBattleFieldMode))
                    {
                        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_NO_TOUCH").text, new Callback(IngamePlay.Instance.OnReturnBackInGame), null, new Callback(IngamePlay.Instance.OnReturnBackInGame));
                    }
                    
                    // On the in-game screen, a heartbeat is sent at once, or only after the dialog
                    // is closed when the seizer mode is limited by ModeLimitedTable.
                    GameState game = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
                    if (game != null && game.Statetype == StateType.Game_ingame)
                    {
                        if (ModeLimitedTable.IsLimited(WorldManager.BattleMod.BattleMod_Seizer))
                        {
                            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("MAIN_NO_TOUCH").text, new Callback(SendSerizerInfo), null, new Callback(SendSerizerInfo));
                        }
                        else
                        {
                            SendSerizerInfo(); 
                        }
                    }
                }
            }
    }

    /// <summary>
    /// Parameterless wrapper so the heartbeat request can be used as a dialog Callback.
    /// </summary>
    void SendSerizerInfo()
    { 
        cLinkManager.Instance.SeizerHeartBit();
    }

	public bool IsLastClickCharacter{ get{ return m_IsLastClickCharacter; } set{ m_IsLastClickCharacter = value; } }
    public bool InSeizerMode { get { return m_inseizerMode; } set { m_inseizerMode = value; } }
    public bool IsCreateIcon { get { return m_CreateIcon; } set { m_CreateIcon = value; } }
    public bool InSeizerStage { get { return m_inseizerStage; } set { m_inseizerStage = value; } }
    public bool IsShowTowerPetSet { get { return m_IsShowTowerPetSet; } set { m_IsShowTowerPetSet = value; } }
    

    /// <summary>
    /// None_Send restarts the heartbeat loop; any other state stops both heartbeat coroutines.
    /// </summary>
    public RetryGetSeizerInfoState IsRetryGetSeizerInfo
    {
        get { return m_IsRetryGetSeizerInfo;}
        set 
        { 
            m_IsRetryGetSeizerInfo = value;
            
            if(value == RetryGetSeizerInfoState.None_Send)
                StartHeartHit();
            else
                EndHeartHit();
        }
    }
    
    /// <summary>
    /// Returns the live deck list, so changes made by callers change what GetSelectCard can draw.
    /// </summary>
    public List<MissionMonsterProperty> CardMonsterList{
        get{return m_cardmonsterList;}
    }

    public Dictionary<int, MissionMonsterProperty> SelectInfoList{
        get{return m_selectinfoList;}
    }
    
    public int TotalSelectCard{
        get{return m_totalcardCount;}
    }

    public Dictionary<TowerState, List<SeizerTowerInfoProperty>> TowerStateList{
        get{return m_towerstateList;}
    }
    
    /// <summary>
    /// Registers the menu checks before anything can call CheckButtonTower.
    /// </summary>
    void Awake(){
        RegisterDelegate();
    }
    

    /// <summary>
    /// Maps each menu entry to its check. Party always reports false, and BeAttack returns false on
    /// both of its paths.
    /// </summary>
    void RegisterDelegate(){
        CheckButtonTowerFunc[(int)SEIZER_MENU.Party]                = CheckButtonTower_Party;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Info]                 = CheckButtonTower_Info;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Save]                 = CheckButtonTower_Save;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Heal]                 = CheckButtonTower_Heal;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Product_Fast]         = CheckButtonTower_ProductFast;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Product_Fasting]      = CheckButtonTower_ProductFasting;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Upgrade]              = CheckButtonTower_Upgrade;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Upgrade_Instance]     = CheckButtonTower_UpgradeInstance;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Battle]               = CheckButtonTower_Battle;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Retake]               = CheckButtonTower_Retake;        
        CheckButtonTowerFunc[(int)SEIZER_MENU.Attack]               = CheckButtonTower_Attack;
        CheckButtonTowerFunc[(int)SEIZER_MENU.BeAttack]             = CheckButtonTower_BeAttack;
        CheckButtonTowerFunc[(int)SEIZER_MENU.Plunder]              = CheckButtonTower_Plunder;
        CheckButtonTowerFunc[(int)SEIZER_MENU.DefenceTower]         = CheckButtonTower_DefenceTower;
        CheckButtonTowerFunc[(int)SEIZER_MENU.RANK]                 = CheckButtonTower_RANK;
        CheckButtonTowerFunc[(int)SEIZER_MENU.RANK_RANKING]         = CheckButtonTower_RANK_RANKING;
    }

    /// <summary>
    /// The mission counts as over when the hero is dead, when no card is in play, when the card in
    /// play is a boss, or when the deck is empty.
    /// </summary>
    public bool IsFinish(){
        if(WorldManager.Instance.MainCharacter != null && WorldManager.Instance.MainCharacter.IsDead){
            return true;
        }

        if(m_currentProperty == null || m_currentProperty.Sort == SeizerMissionMonsterSort.BOSS || m_cardmonsterList.Count == 0){
            return true;
        }

        return false;
    }

    /// <summary>
    /// True once any cleared card is a plain monster; IsClearBoss does the same test for bosses.
    /// </summary>
    public bool IsClearMonster(){
        foreach(MissionMonsterProperty prop in m_clearList){
            if(prop.Sort == SeizerMissionMonsterSort.MONSTER){
                return true;
            }
        }
        return false;
    }
    
    public bool IsClearBoss(){
        foreach(MissionMonsterProperty prop in m_clearList){
            if(prop.Sort == SeizerMissionMonsterSort.BOSS){
                return true;
            }
        }        
        return false;
    }

    /// <summary>
    /// Records the card in play only on a successful clear. Calling it twice for the same card adds
    /// it twice.
    /// </summary>
    public void SeizerStageClear(bool isclear){
        if(isclear == false)
            return;
        if(m_currentProperty == null){
            return;        
        }
        m_clearList.Add(m_currentProperty);
    }

    /// <summary>
    /// Rebuilds all mission state for the current battle mode, so it must run after the world's
    /// battle field is set and before cards are drawn or spawned. Each mode branch fills the boss
    /// and monster templates, the guardian and the deploy table. The deck then gets SummonNum
    /// copies of the boss template followed by SummonNum copies of the monster template, and their
    /// resources are preloaded.
    /// </summary>
    public void Init(){
        // Clearing both packet references keeps AddSeizerMob from attaching pet data from an
        // earlier plunder or ranking battle.
        m_FinplunderSeizerResult = null;
        m_FindRankBattleSeizerResult = null;
        m_maxspawnCount = -1;
        m_currentProperty = null;
        // The server result is read fresh here instead of through the cached SeizerInfo.
        PKT_GetSeizerInfoResult getseizer = cPacketManager.Instance.GetSeizerInfoResult();  
        SeizerTowerInfoProperty towerinfoproperty = SeizerTowerInfoTable.GetTowerInfoProerty(getseizer.SelectTowerID); 
        m_clearList.Clear();
        
        m_bossProperty = null;
        m_monsterProperty = null;
        m_guardianProperty = null;

        //방어미션
        if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack)){
            m_maxspawnCount = NonePropertyTable<SeizerSettingTable>.Instacne.Battle_MissionNum;
            m_bossProperty = DefenceMissionMonsterTable.GetBalanceProperty(getseizer.GetSelectTowerInfo().Level, towerinfoproperty.Theme, SeizerMissionMonsterSort.BOSS);
            m_monsterProperty = DefenceMissionMonsterTable.GetBalanceProperty(getseizer.GetSelectTowerInfo().Level, towerinfoproperty.Theme, SeizerMissionMonsterSort.MONSTER);
            int questid = towerinfoproperty.QuestID(SeizerModeState.SEIZER_MODE.UNDERATTACK);
            // A quest with no deploy entry leaves m_deployProperty null, so its mobs spawn at the
            // zero position.
            if(SeizerDeployTable<DefenceMissionDeployTable, DefenceMissionDeployProperty>.DeployList.ContainsKey(questid))
                m_deployProperty = SeizerDeployTable<DefenceMissionDeployTable, DefenceMissionDeployProperty>.DeployList[questid];
            else
                m_deployProperty = null;
            m_guardianProperty = DefenceMissionGuardianTable.GetSeizerGuardian(getseizer.GetSelectTowerInfo().Level);
        }
        else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRetake)){
            m_bossProperty = RetakeMissionMonsterTable.GetBalanceProperty(getseizer.GetSelectTowerInfo().Level, towerinfoproperty.Theme, SeizerMissionMonsterSort.BOSS);
            m_monsterProperty = RetakeMissionMonsterTable.GetBalanceProperty(getseizer.GetSelectTowerInfo().Level, towerinfoproperty.Theme, SeizerMissionMonsterSort.MONSTER);
            int questid = towerinfoproperty.QuestID(SeizerModeState.SEIZER_MODE.RETAKE);
            if(SeizerDeployTable<RetakeMissionDeployTable, RetakeMissionDeployProperty>.DeployList.ContainsKey(questid))
                m_deployProperty = SeizerDeployTable<RetakeMissionDeployTable, RetakeMissionDeployProperty>.DeployList[questid];
            else
                m_deployProperty = null;
            m_guardianProperty = RetakeMissionGuardianTable.GetSeizerGuardian(getseizer.GetSelectTowerInfo().Level);
        }
        else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder)){
            // In plunder mode, the defending tower's pets replace the table templates, with
            // neutral multipliers of 1.
            m_FinplunderSeizerResult = (PKT_FindPlunderSeizerResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindPlunderSeizerResult);
            PlunderMissionWarProperty warproperty = SeizerWarTable<PlunderMissionWarTable, PlunderMissionWarProperty>.GetWarProperty(m_FinplunderSeizerResult.PlunderTower.Level, PetBattleWinsReviseProperty.TEAM_TYPE.OTHER_TEAM) as PlunderMissionWarProperty;
            // The first pet becomes a single boss card. Its LastSelect will be 0, which
            // AddSeizerMob later uses to pick pet 0's data.
            if(m_FinplunderSeizerResult.PlunderTowerPetList.Count > 0){
                m_bossProperty = new MissionMonsterProperty();
                m_bossProperty.SummonNum = 1;
                m_bossProperty.Sort = SeizerMissionMonsterSort.BOSS;
                m_bossProperty.HP_RATE = 1f;
                m_bossProperty.HP_ADD = 1;
                m_bossProperty.ATK_RATE = 1;
                m_bossProperty.ATK_ADD = 1;
                m_bossProperty.Scale = warproperty == null ? 1 : warproperty.BossSize;
                m_bossProperty.MonsterID1 = m_FinplunderSeizerResult.PlunderTowerPetList[0].petIndex;
                m_bossProperty.PetLevel = m_FinplunderSeizerResult.PlunderTowerPetList[0].level;
                m_bossProperty.PetEnchantLevel = m_FinplunderSeizerResult.PlunderTowerPetList[0].enchantLevel;
                m_bossProperty.ResetRandomState();
            }

            // The other pets form the monster template. With 4 pets, SummonNum is 3 and
            // MonsetidList becomes pet1, pet2 and pet3, followed by zeros.
            if(m_FinplunderSeizerResult.PlunderTowerPetList.Count > 1){
                m_monsterProperty = new MissionMonsterProperty();
                m_monsterProperty.SummonNum = m_FinplunderSeizerResult.PlunderTowerPetList.Count - 1;
                m_monsterProperty.Sort = SeizerMissionMonsterSort.MONSTER;
                m_monsterProperty.HP_RATE = 1f;
                m_monsterProperty.HP_ADD = 1;
                m_monsterProperty.ATK_RATE = 1;
                m_monsterProperty.ATK_ADD = 1;
                m_monsterProperty.Scale = warproperty == null ? 1 : warproperty.MonsterSize;
                // Zeroing first makes sure no ID from an earlier template remains past the pets
                // that were copied.
                for(int i= 0; i< m_monsterProperty.MonsetidList.Length; i++)
                    m_monsterProperty.MonsetidList[i] = 0;
                for(int i=1; i< m_FinplunderSeizerResult.PlunderTowerPetList.Count; i++)
                    m_monsterProperty.MonsetidList[i - 1] = m_FinplunderSeizerResult.PlunderTowerPetList[i].petIndex;
                m_monsterProperty.ResetRandomState();
            }
            else
                m_monsterProperty = null;
            
            m_guardianProperty = PlunderMissionGuardianTable.GetSeizerGuardian(m_FinplunderSeizerResult.PlunderTower.Level);
            int questid = towerinfoproperty.QuestID(SeizerModeState.SEIZER_MODE.PLUNDER);
            if(SeizerDeployTable<SeizerMissionDeployTable, SeizerMissionDeployProperty>.DeployList.ContainsKey(questid))
                m_deployProperty = SeizerDeployTable<SeizerMissionDeployTable, SeizerMissionDeployProperty>.DeployList[questid];
            else
                m_deployProperty = null;
        }
        else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking)){
            // Ranking battles build boss and monster cards from BattlePetList the same way, at
            // scale 1, with no guardian and no deploy table.
            m_FindRankBattleSeizerResult = (PKT_FindRankBattleSeizerResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindRankBattleSeizerResult);
            if(m_FindRankBattleSeizerResult.BattlePetList.Count > 0){
                m_bossProperty = new MissionMonsterProperty();
                m_bossProperty.SummonNum = 1;
                m_bossProperty.Sort = SeizerMissionMonsterSort.BOSS;
                m_bossProperty.HP_RATE = 1f;
                m_bossProperty.HP_ADD = 1;
                m_bossProperty.ATK_RATE = 1;
                m_bossProperty.ATK_ADD = 1;
                m_bossProperty.Scale = 1;
                m_bossProperty.MonsterID1 = m_FindRankBattleSeizerResult.BattlePetList[0].PetIndex;
                m_bossProperty.PetLevel = m_FindRankBattleSeizerResult.BattlePetList[0].Level;
                m_bossProperty.PetEnchantLevel = m_FindRankBattleSeizerResult.BattlePetList[0].EnchantLevel;
                m_bossProperty.ResetRandomState();
            }

            if(m_FindRankBattleSeizerResult.BattlePetList.Count > 1){
                m_monsterProperty = new MissionMonsterProperty();
                m_monsterProperty.SummonNum = m_FindRankBattleSeizerResult.BattlePetList.Count -1;
                m_monsterProperty.Sort = SeizerMissionMonsterSort.MONSTER;
                m_monsterProperty.HP_RATE = 1f;
                m_monsterProperty.HP_ADD = 1;
                m_monsterProperty.ATK_RATE = 1;
                m_monsterProperty.ATK_ADD = 1;
                m_monsterProperty.Scale = 1;
                for(int i= 0; i< m_monsterProperty.MonsetidList.Length; i++)
                    m_monsterProperty.MonsetidList[i] = 0;
                for(int i=1; i<m_FindRankBattleSeizerResult.BattlePetList.Count; i++)
                    m_monsterProperty.MonsetidList[i - 1] = m_FindRankBattleSeizerResult.BattlePetList[i].PetIndex;
                m_monsterProperty.ResetRandomState();
            }
            else
                m_monsterProperty = null;

            m_guardianProperty = null;
            m_deployProperty = null;
        }
        //일반방어
        else{
            m_bossProperty = SeizerMissionMonsterTable.GetBalanceProperty(towerinfoproperty.ID, SeizerMissionMonsterSort.BOSS);
            m_monsterProperty = SeizerMissionMonsterTable.GetBalanceProperty(towerinfoproperty.ID, SeizerMissionMonsterSort.MONSTER);
            int questid = towerinfoproperty.QuestID(SeizerModeState.SEIZER_MODE.SEIZER);
            if(SeizerDeployTable<SeizerMissionDeployTable, SeizerMissionDeployProperty>.DeployList.ContainsKey(questid))
                m_deployProperty = SeizerDeployTable<SeizerMissionDeployTable, SeizerMissionDeployProperty>.DeployList[questid];
            else
                m_deployProperty = null;
            m_guardianProperty = SeizerMissionGuardianTable.GetSeizerGuardian(towerinfoproperty.ID);    
        }
        
        // Resets the deploy table's previous selections before trigger IDs are picked again.
        if(m_deployProperty != null)
            m_deployProperty.ClearDeploy();

        // Clears the templates' selections and any card in play or waiting to spawn.
        ResetSelected();

        //카드세팅
        m_selectinfoList.Clear();
        m_cardmonsterList.Clear();
        int count = 0;

        // Boss cards are added first, so each card's LastSelect lines up with the pet list index
        // in plunder and ranking. For example, 1 boss and 3 monsters get LastSelect 0, 1, 2 and 3.
        if(m_bossProperty != null){
            // Shares the template's list instead of copying it.
            BossSelectRate = m_bossProperty.SelectRateList;
            for(int i=0; i<m_bossProperty.SummonNum; i++){
                MissionMonsterProperty newprop = new MissionMonsterProperty();
                // Each card is its own deep copy, so selection state set on one card does not
                // reach the others or the template.
                GameUtil.DeepCopy(m_bossProperty, newprop);
                newprop.LastSelectID = m_bossProperty.GetSelectListID();
                newprop.LastSelect = count++;
                m_cardmonsterList.Add(newprop);
            }
        }

        if(m_monsterProperty != null){
            for(int i=0; i<m_monsterProperty.SummonNum; i++){
                MissionMonsterProperty newprop = new MissionMonsterProperty();
                GameUtil.DeepCopy(m_monsterProperty, newprop);
                newprop.LastSelectID = m_monsterProperty.GetSelectListID();
                newprop.LastSelect = count++;
                m_cardmonsterList.Add(newprop);
            }
        }

        // Taken before any draw, while the deck is still full.
        m_totalcardCount = m_cardmonsterList.Count;
        PreLoadMonster();
    }

    /// <summary>
    /// Loads the prefabs, animations, effects and sounds of every distinct monster in the deck and
    /// the guardian list. The shared checklist makes sure each ID is loaded once.
    /// </summary>
    void PreLoadMonster(){
        List<int> checklist = new List<int>();
        foreach(MissionMonsterProperty mons in m_cardmonsterList){
            PreLoadMonster(mons.LastSelectID, ref checklist);
        }

        if(m_guardianProperty != null)
            PreLoadMonster(m_guardianProperty.SelectList, ref checklist);
        checklist.Clear();
        checklist = null;
    }

    /// <summary>
    /// An ID of 0 is skipped, since it marks an empty slot, as in the zero-filled MonsetidList.
    /// </summary>
    void PreLoadMonster(List<int> list, ref List<int> checklist){
        foreach(int index in list){
            if(index == 0)
                continue;
            PreLoadMonster(index, ref checklist);
        }
    }

    /// <summary>
    /// An ID goes into the checklist before its table lookup, so an ID missing from the character
    /// table is also tried only once.
    /// </summary>
    void PreLoadMonster(int index, ref List<int> checklist){
        if(checklist.Contains(index))
            return;
        checklist.Add(index);

        CharacterProperty cp = Table<CharacterTable, CharacterProperty>.GetProperty(index);
        if (cp == null)
            return;
        ResourceManager.Instance.RetrieveObject<GameObject>(string.Format("Resources/{0}", cp.Prefab));
        PreLoadDefaultAnimation(cp.SkillID, cp.AnimationFolder);
        PreLoadAnmationEffect(cp.AnimationFolder);
    }

    /// <summary>
    /// Keeps only the text after the last slash of the animation folder. "Characters/Orc" becomes
    /// "Orc", which is then used to load the PreLoadRes list of effect styles and sounds.
    /// </summary>
    public static void PreLoadAnmationEffect(string prefabname){
        int index = prefabname.LastIndexOf("/")+1;
        string anmation = prefabname.Substring(index);
        PreLoadRes res = PreLoadRes.Load(anmation);
        if (res == null)
            return;
        foreach (string style in res.m_stylesList)
        {
            GameObject effectOb = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + style);
            PreLoadSound(effectOb);
        }

        foreach (string sound in res.m_soundList)
            PreLoadSound(sound);
    }

    /// <summary>
    /// Preloads the sound named by an effect's SoundPlayer, if the effect has one with a non-empty
    /// name.
    /// </summary>
    static void PreLoadSound(GameObject obj)
    {
        if (obj == null)
            return;
        SoundPlayer soundplayer = obj.GetComponent<SoundPlayer>();
        if (soundplayer == null || string.IsNullOrEmpty(soundplayer.WavName))
            return;
        PreLoadSound(soundplayer.WavName);
    }

    /// <summary>
    /// Adds the sound folder in front of the name before loading it.
    /// </summary>
    static void PreLoadSound(string soundname)
    {
        if (string.IsNullOrEmpty(soundname))
            return;
        string fullname = soundname.Insert(0, "Resources/Sound/");
        ResourceManager.Instance.RetrieveObject<GameObject>(fullname);
    }

    /// <summary>
    /// Loads the fixed set of basic state clips, then the clips of every skill slot. The index is
    /// the skill ID base that GameUtil.GetSkillID combines with the slot.
    /// </summary>
    public static void PreLoadDefaultAnimation(int index, string basefolder)
    {
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.stand);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.attackstand);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.run);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.attack);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.attack2);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.damage);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.die);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.dashstand);
        PreLoadAnimation(basefolder, CharacterState.AnimStateName.dashdamage);
        PreLoadSkillAnimation(basefolder, index);
    }

    public static void PreLoadAnimation(string basefolder, CharacterState.AnimStateName state)
    {
        string animationName = CharacterState.GetAnimationResourceName(basefolder, state);
        PreLoadAnimation(animationName);
    }

    /// <summary>
    /// Each slot is looked up at skill level 1, first in the player skill table and then in the
    /// monster skill table. Slots missing from both are skipped.
    /// </summary>
    public static void PreLoadSkillAnimation(string basefolder, int index)
    {
        for (int i = 0; i < (int)e_Character_SKILL.MAX; i++)
        {
            uint SkillID = (uint)GameUtil.GetSkillID(index, i, 1);
            SkillProperty sp = Table<SkillTable, SkillProperty>.GetProperty(SkillID);
            if (sp == null)
            {
                sp = Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty(SkillID);
                if (sp == null) continue;
            }
            PreLoadAnimation(basefolder, sp.animation);
        }
    }

    /// <summary>
    /// The clip path is Resources/{folder}/{base anim name}/{clip}, where the middle part comes
    /// from GameUtil for that folder.
    /// </summary>
    public static void PreLoadAnimation(string basefolder, string animationName)
    {
        string baseanimfilename = GameUtil.GetAnimNameFromBaseFolder(basefolder);
        string fullname = string.Format("Resources/{0}/{1}/{2}", basefolder, baseanimfilename, animationName);
        PreLoadAnimation(fullname);
    }

    static void PreLoadAnimation(string fullname)
    {
        ResourceManager.Instance.RetrieveObject<AnimationClip>(fullname);
    }
    
    /// <summary>
    /// Clears the per-template selections and both card pointers. Init calls it after building the
    /// templates.
    /// </summary>
    public void ResetSelected(){
        if(m_bossProperty!= null)
            m_bossProperty.ResetSelected();
        if(m_monsterProperty!= null)
            m_monsterProperty.ResetSelected();
        m_currentProperty = null;
        m_spawnProperty = null;
    }

    /// <summary>
    /// Returns the plunder tower's boss chance in percent, or -1 outside plunder, when the tower
    /// has no guards, or when its level has no battle row.
    /// </summary>
    int CheckPlunderTower(){
        if(!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder)){
            return -1;
        }
        PKT_FindPlunderSeizerResult findresult = (PKT_FindPlunderSeizerResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindPlunderSeizerResult);
        if(findresult.PlunderTower == null || findresult.PlunderTower.GuardCount <= 0){
            return -1;
        }
        SeizerTowerBattleProperty property = NonePropertyTable<SeizerTowerBattleTable>.Instacne.GetProperty(findresult.PlunderTower.Level);
        if(property == null){
            return -1;
        }
        return property.BOSS_SELECT_RATE;
    }    
    
    /// <summary>
    /// The integer overload of Random.Range excludes its upper bound, so every index from 0 to
    /// count-1 can come out. An empty list throws.
    /// </summary>
    MissionMonsterProperty GetRandomMissionProperty(List<MissionMonsterProperty> list){
        int count = list.Count;
        float rate = UnityEngine.Random.Range(0, count);
        return list[(int)rate];
    }

    /// <summary>
    /// Draws one card for the given slot, removes it from the deck, records it, and marks it as the
    /// next card to spawn. Draws beyond the rate list, or with no rate list at all, are uniform.
    /// Otherwise the boss is chosen with that draw's percentage.
    /// </summary>
    public MissionMonsterProperty GetSelectCard(int select){
        MissionMonsterProperty srcproperty = null;
        // Uniform path. In plunder, a drawn boss is redrawn from the other cards when a roll of 0
        // to 99 is above the tower's boss rate. With a rate of 30, the redraw happens on 69 of 100
        // rolls.
        if(BossSelectRate == null || BossSelectRate.Count <= select){
            srcproperty = GetRandomMissionProperty(m_cardmonsterList);
            if(srcproperty.Sort == SeizerMissionMonsterSort.BOSS){
                int prob = CheckPlunderTower();
                if(prob != -1 && UnityEngine.Random.Range(0, 100) > prob){
                    List<MissionMonsterProperty> monsterlist = m_cardmonsterList.FindAll(delegate (MissionMonsterProperty x) {
                        return x != srcproperty;
                    });
                    if(monsterlist.Count > 0)
                        srcproperty = GetRandomMissionProperty(monsterlist);
                }
            }
        }
        else{            
            // The rate is indexed by how many cards are already drawn. With rates 10, 30 and 100,
            // the third draw always takes the boss if it is still in the deck.
            float rate = UnityEngine.Random.Range(0f, 100f);
            bool isboss = false;
            if(rate < BossSelectRate[m_selectinfoList.Count])
                isboss = true;
            
            if(isboss){
                srcproperty = m_cardmonsterList.Find(delegate (MissionMonsterProperty x) {
                    return x.Sort == SeizerMissionMonsterSort.BOSS;
                });
            }
            else{                               
                List<MissionMonsterProperty> monsterlist = m_cardmonsterList.FindAll(delegate (MissionMonsterProperty x) {
                    return x.Sort == SeizerMissionMonsterSort.MONSTER;
                });
                int monstercount = monsterlist.Count;
                if(monstercount != 0){                
                    int randIndex = (int)UnityEngine.Random.Range(0, monstercount);
                    srcproperty = monsterlist[randIndex];
                }
            }

            // Falls back to any card when the wanted kind is gone: no boss left, or no monsters
            // left.
            if(srcproperty == null){
                int cardcount = m_cardmonsterList.Count;
                int randIndex = (int)UnityEngine.Random.Range(0, cardcount);
                srcproperty = m_cardmonsterList[randIndex];
            }
        }
        
        m_cardmonsterList.Remove(srcproperty);
        m_selectinfoList.Add(select, srcproperty);
        // Bosses get round 0; a monster gets the draw count after it is recorded, so the first
        // draw is round 1.
        srcproperty.LastSelectRound = srcproperty.Sort == SeizerMissionMonsterSort.BOSS ? 0 : m_selectinfoList.Count;
        m_spawnProperty = srcproperty;
        return srcproperty;
    }

    /// <summary>
    /// Draws a random card from the caller's own list into the given slot. The deck and the pending
    /// spawn are left unchanged.
    /// </summary>
    public void GetOnlySelectCard(int select, ref List<MissionMonsterProperty> list){
        int count = list.Count;
        int randIndex = (int)UnityEngine.Random.Range(0, count);
        MissionMonsterProperty prop = list[randIndex];
        list.Remove(prop);        
        m_selectinfoList.Add(select, prop);
    }

    public bool IsSelectCard{
        get{return m_currentProperty == null ? false : true;}
    }
    
	public void ResetSelectCard(){
        m_currentProperty = null;
    }
	
    /// <summary>
    /// Spawns either the card drawn last or, if none is waiting, the whole remaining deck.
    /// Guardians and the plunder guard tower follow, and then the first quest condition's counter
    /// is reset to the number of mobs now listed.
    /// </summary>
    public void AddSeizerMob(){
        m_currentProperty = m_spawnProperty;    //몬스터두마리같은경우현재몬스터처지정
         
        // In under-attack mode, the timed wave coroutine takes over, and it spawns the guardians
        // itself, so the code below is skipped.
        if(m_spawnProperty == null){            //몬스터가다잡힌경우
            if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack)){
                AddSeizerMobUnderAttack();
                return;
            }
            else{
                AllAddSeizerMob();
            }
            
        }
        else{
            // With checkboss true, a drawn boss also brings out every card still in the deck.
            AddSeizerMob(m_spawnProperty, true);
            m_spawnProperty = null;
        }
        
        if(m_guardianProperty != null){
            for(int i=0; i<m_guardianProperty.SummonNum; i++){
                AddGuardian(m_guardianProperty);
            }
        }

        AddGuardTower();
        
        infoItem info = new infoItem();
        info.count = 0;
        info.max = WorldManager.Instance.Mobpos.Monsters.Count;        
        // Assumes the quest progress list has at least one condition.
        QuestCondition condition = QuestManager.Instance.ProgressList[0];
        condition.SetSuccessItem(info);
    }
    
    /// <summary>
    /// Stopping by name works because the coroutine is always started by its name string.
    /// </summary>
    public void StopStartSpwanTimeMob(){
        StopCoroutine("StartSpawnTimeMob");
    }

    /// <summary>
    /// Ends the clear animation and destroys its effect object. m_cleareffectAnim is not cleared
    /// here.
    /// </summary>
    public void ClearSeizerMode(){
        StopCoroutine("UpdateClearAnimation");
        if(m_cleareffectObject != null)
        {
            GameObject.Destroy(m_cleareffectObject);
            m_cleareffectObject = null;
        }
    }
    /// <summary>
    /// Restarts the wave spawner from its beginning. The quest target becomes the remaining cards
    /// plus the guardian count.
    /// </summary>
    void AddSeizerMobUnderAttack(){
        StopCoroutine("StartSpawnTimeMob");
        StartCoroutine("StartSpawnTimeMob");
        infoItem info = new infoItem();
        info.count = 0;
        info.max = m_cardmonsterList.Count + (m_guardianProperty == null ? 0 : m_guardianProperty.SummonNum);
        QuestCondition condition = QuestManager.Instance.ProgressList[0];
        condition.SetSuccessItem(info);
    }

    /// <summary>
    /// Spawns every remaining card with checkboss false, so no boss card spawns the deck a second
    /// time, then empties the deck.
    /// </summary>
    void AllAddSeizerMob(){
        foreach(MissionMonsterProperty prop in m_cardmonsterList){
            AddSeizerMob(prop, false);
        }
        m_cardmonsterList.Clear();
    }

    /// <summary>
    /// Spawns the defence mission in waves from the templates until the deck total plus the
    /// guardian count is reached. It waits while fighting is paused, the hero is dead, or the world
    /// has more mobs than Battle_MissionNum. Each wave fills the free slots up to that limit.
    /// </summary>
    IEnumerator StartSpawnTimeMob(){
        // Starting above 1 lets the first wave spawn at once.
        float spawntime = 3f;
        int spawncount  = 0;
        MOB_POS_TYPE postype = MOB_POS_TYPE.NOT_FIRST;
        
        int spawntotal = m_totalcardCount + (m_guardianProperty != null ? m_guardianProperty.SummonNum : 0);
        
        while(true){
            if(WorldManager.Instance.StopFight){
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            if(WorldManager.Instance.MainCharacter != null && WorldManager.Instance.MainCharacter.IsDead){
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            if(spawncount >= spawntotal){
                yield break;
            }

            if(WorldManager.Instance.Mobpos == null || WorldManager.Instance.Mobpos.Monsters.Count > NonePropertyTable<SeizerSettingTable>.Instacne.Battle_MissionNum){
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            spawntime  += Time.deltaTime;
            if(spawntime < 1f){
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            // Removes the whole seconds and keeps the fraction, so the next wave waits for another
            // full second.
            spawntime -= (int)spawntime;
            for(int i=WorldManager.Instance.Mobpos.Monsters.Count; i<NonePropertyTable<SeizerSettingTable>.Instacne.Battle_MissionNum; i++){
                //보스소환
                if(spawncount + m_bossProperty.SummonNum >= spawntotal ){
                    int bosscount = 0;
                    // Every boss copy spawns in this one slot at the BOSS trigger, with the camera
                    // following it, and postype is set back afterwards.
                    while(bosscount < m_bossProperty.SummonNum){
                        postype = MOB_POS_TYPE.FIRST;
                        AddSeizerMob(m_bossProperty, false, postype, true);
                        postype = MOB_POS_TYPE.NOT_FIRST;
                        m_bossProperty.ResetSelected();
                        spawncount ++;
                        bosscount ++;
                    }
                }
                //수호자소환
                else if(m_guardianProperty != null && spawncount < m_guardianProperty.SummonNum){
                    AddGuardian(m_guardianProperty);
                    spawncount++;  
                }
                //몬스터소환
                else{                    
                    // Clearing the template's selection after each spawn lets the next monster
                    // roll its ID again.
                    AddSeizerMob(m_monsterProperty, false, postype);
                    postype = MOB_POS_TYPE.NOT_FIRST;
                    m_monsterProperty.ResetSelected();
                    spawncount++;
                }

                if(spawncount >= spawntotal){
                    yield break;
                }
            }
        }
    }

    /// <summary>
    /// Public entry point. It spawns at the boss trigger with DistanceNotInfluence set.
    /// </summary>
    public void AddSeizerMob(MissionMonsterProperty property, bool checkboss){
        AddSeizerMob(property, checkboss, MOB_POS_TYPE.FIRST);  //몹 생성시 플레이어 앞.초
    }

    void AddSeizerMob(MissionMonsterProperty property, bool checkboss, MOB_POS_TYPE postype){
        AddSeizerMob(property, checkboss, postype, true);
    }
    
    /// <summary>
    /// Builds a Monster from the character row of the card's rolled ID and places it with
    /// GetPosition. It faces the hero, takes its team and spawn type from the card, and carries its
    /// source pet in plunder or ranking. A missing character row means nothing spawns. Needs a live
    /// MainCharacter and Mobpos.
    /// </summary>
    void AddSeizerMob(MissionMonsterProperty property, bool checkboss, MOB_POS_TYPE postype, bool checkdistance){
        // The roll depends on how many cards have been drawn so far.
        int monsterid = property.GetRandomMonsterID(m_selectinfoList.Count);
        CharacterProperty mainProp = Table<CharacterTable, CharacterProperty>.GetProperty(monsterid);
        if(mainProp == null)
            return;

        Monster charInfo = new Monster();
        GameUtil.DeepCopy(mainProp, charInfo);
        
        Vector3 pos = Vector3.zero;
        float rotation = 0f;
        if(postype == MOB_POS_TYPE.FIRST){
            GetPosition(DEPLOY_SELECT_TYPE.BOSS, ref pos, ref rotation);
        }
        else{
            GetPosition(DEPLOY_SELECT_TYPE.MONSTER, ref pos, ref rotation);
        }
        
        charInfo.position = pos;
        charInfo.rotation = rotation;
        charInfo.ownercharacter = null;
        charInfo.bot = null;
        charInfo.targetPosition = WorldManager.Instance.MainCharacter.MyTransform.position;
        charInfo.DistanceNotInfluence = checkdistance;
        charInfo.Spawn_Type = (property.Sort == SeizerMissionMonsterSort.BOSS ? SPAWN_GROUP_TYPE.SeizerBoss : SPAWN_GROUP_TYPE.SeizerMonster);
        charInfo.SeizerTeamType = (property.Sort == SeizerMissionMonsterSort.BOSS ? SEIZER_TEAM_TYPE.Boss : SEIZER_TEAM_TYPE.Monster);
        charInfo.SeizerFollowCamera = (postype == MOB_POS_TYPE.FIRST) ? true : false;
        charInfo.SeizerMonsterBalance = property;
        
        // In plunder and ranking, LastSelect is also the pet list index, because Init numbered the
        // boss card before the monster cards.
        if(m_FinplunderSeizerResult != null){
            charInfo.SeizerPlunderPet = new  PetInfo();
            charInfo.SeizerPlunderPet.PROTOUnmarshall(m_FinplunderSeizerResult.PlunderTowerPetList[property.LastSelect]);
        }
        else if(m_FindRankBattleSeizerResult != null){
            charInfo.SeizerPlunderPet = new PetInfo();
            GameUtil.DeepCopy(m_FindRankBattleSeizerResult.BattlePetList[property.LastSelect], charInfo.SeizerPlunderPet);
        }
        else{
            charInfo.SeizerPlunderPet = null;
        }
        
        WorldManager.Instance.Mobpos.Monsters.Add(charInfo);
        AddFindMob(charInfo);

        // When a drawn boss spawns, the rest of the deck joins at monster positions. Those calls
        // pass checkboss false and so do not recurse.
        if(checkboss &&  property.Sort == SeizerMissionMonsterSort.BOSS){
            foreach(MissionMonsterProperty prop in m_cardmonsterList){
                AddSeizerMob(prop, false, MOB_POS_TYPE.NOT_FIRST);
            }
            m_cardmonsterList.Clear();
        }
    }

    /// <summary>
    /// Only FindMonster quest conditions track the spawned mob; other condition types are left
    /// unchanged.
    /// </summary>
    void AddFindMob(Monster mob){
        QuestCondition condition = QuestManager.Instance.ProgressList[0];
        QuestCondition_FindMonster finCondition = condition as QuestCondition_FindMonster;
        if(finCondition != null){
            finCondition.AddFindMonster(mob);
        }
    }

    /// <summary>
    /// Returns how many guard towers were spawned: 0 outside plunder.
    /// </summary>
    int AddGuardTower(){
        if(!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder)){
            return 0;
        }
        return AddGuardTowerPlunder();
    }

    int AddGuardTowerPlunder(){
        PKT_FindPlunderSeizerResult findresult = (PKT_FindPlunderSeizerResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindPlunderSeizerResult);
        if(findresult.PlunderTower == null){
            return 0;
        }
        return AddGuardTowerPlunder(findresult.PlunderTower.Level, findresult.PlunderTower.GuardCount);
    }

    /// <summary>
    /// Spawns a single tower at the defence-tower trigger. It uses the tower character when the
    /// plunder tower has at least one guard, and the default character otherwise. Returns 0 when
    /// either table row is missing.
    /// </summary>
    int AddGuardTowerPlunder(int level, int count){
        SeizerTowerBattleProperty property = NonePropertyTable<SeizerTowerBattleTable>.Instacne.GetProperty(level);
        if(property == null) return 0;
        int spawncount = 1;
        for(int i=0; i<spawncount; i++){
            CharacterProperty mainProp = Table<CharacterTable, CharacterProperty>.GetProperty(count >= 1 ? property.TOWERID : property.DEFAULID);
            if(mainProp == null)
                return 0;
            
            Monster charInfo = new Monster();
            GameUtil.DeepCopy(mainProp, charInfo);
            
            Vector3 pos = Vector3.zero;
            float rotation = 0f;
            GetPosition(DEPLOY_SELECT_TYPE.DEFENCE_TOWER, ref pos, ref rotation);        
            
            charInfo.position = pos;
            charInfo.rotation = rotation;
            charInfo.ownercharacter = null;
            charInfo.bot = null;
            charInfo.targetPosition = WorldManager.Instance.MainCharacter.MyTransform.position;
            charInfo.DistanceNotInfluence = true;
            charInfo.Spawn_Type = SPAWN_GROUP_TYPE.NORMAL;
            charInfo.SeizerTeamType = SEIZER_TEAM_TYPE.TOWER;
            
            WorldManager.Instance.Mobpos.Monsters.Add(charInfo);
            AddFindMob(charInfo);
        }
        return spawncount;
    }
   
    /// <summary>
    /// Spawns one guardian with a randomly rolled ID at the guardian trigger. A null template or
    /// missing character row does nothing.
    /// </summary>
    public void AddGuardian(MissionGuardianProperty property){
        if(property == null){
            return;
        }
        int monsterid = property.GetRandomMonsterID();
        CharacterProperty mainProp = Table<CharacterTable, CharacterProperty>.GetProperty(monsterid);
        if(mainProp == null)
            return;
        
        Monster charInfo = new Monster();
        GameUtil.DeepCopy(mainProp, charInfo);
        
        Vector3 pos = Vector3.zero;
        float rotation = 0f;
        GetPosition(DEPLOY_SELECT_TYPE.GUARDIAN, ref pos, ref rotation);
        
        charInfo.position = pos;
        charInfo.rotation = rotation;
        charInfo.ownercharacter = null;
        charInfo.bot = null;
        charInfo.targetPosition = WorldManager.Instance.MainCharacter.MyTransform.position;
        charInfo.DistanceNotInfluence = true;
        charInfo.Spawn_Type = SPAWN_GROUP_TYPE.NORMAL;
        charInfo.SeizerTeamType = SEIZER_TEAM_TYPE.Guardian;
        charInfo.SeizerGuardianBalance = property;
        WorldManager.Instance.Mobpos.Monsters.Add(charInfo);
        AddFindMob(charInfo);
    }
    
    /// <summary>
    /// Copies the trigger's position and rotation into the refs. Without a deploy table, or when no
    /// seizer trigger has the chosen ID, the refs are left as passed.
    /// </summary>
    public void GetPosition(DEPLOY_SELECT_TYPE selecttype, ref Vector3 pos, ref float rotation){                
        if(m_deployProperty == null){
            return ;
        }
        
        int triggerID = m_deployProperty.GetTriggerID(selecttype);
        
        SeizerSpawn spawnPos = WorldManager.Instance.Mobpos.seizertriggers.Find(delegate (SeizerSpawn x) {
            return x.ID == triggerID;
        });
        
        if(spawnPos == null)
        {
            return;
        }
        pos = spawnPos.position;
        rotation = spawnPos.Rotation;
    }

    /// <summary>
    /// Looks up the production row by the tower's resource type, tower type and level. An unknown
    /// tower ID would throw on the null info row.
    /// </summary>
    public SeizerProductionProperty GetProductionProperty(int towerid, int level){
        SeizerTowerInfoProperty towerinfo = SeizerTowerInfoTable.GetTowerInfoProerty(towerid);
        SeizerProductionProperty productionProperty = SeizerProductionTable.GetSeizerProductionProperty(towerinfo.ResourceType, towerinfo.TowerType, level);
        return productionProperty;
    }

    /// <summary>
    /// Scales the row's output per minute and maximum by the pets assigned to the tower. Each pet
    /// adds the percentage listed for its star grade to a base of 100. For example, ProductPoint 10
    /// with bonuses of 20 and 30 gives 10 × 150/100 = 15. The decimal result is truncated to int.
    /// </summary>
    public void CheckProduction(SeizerTower tower, ref int maxproduction, ref int productionpoint, bool ignoredamage){
        SeizerProductionProperty productionProperty = GetProductionProperty(tower.TowerID, tower.Level);
        decimal productionpointrate = new decimal(100);
        decimal maxproductionrate = new decimal(100);
        List<SeizerTowerPet> towerpets = cPacketManager.Instance.GetSeizerInfoResult().SeizerTowerPetList.Values.ToList().FindAll(delegate (SeizerTowerPet x) {
            return x.TowerID == tower.TowerID;
        });
        
        foreach(SeizerTowerPet pet in towerpets){            
            PetProperty petInfo = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
            productionpointrate += productionProperty.ProductPointPetList[petInfo.Star];
            maxproductionrate += productionProperty.ProductMaxPetList[petInfo.Star];
        }
        maxproduction = (int)(productionProperty.ProductMax * (maxproductionrate/ new decimal(100)));
        productionpoint = (int)(productionProperty.ProductPoint * (productionpointrate/ new decimal(100)));
    }

    /// <summary>
    /// Adds the tower's stored resource and the output for the elapsed ProductDate milliseconds to
    /// totalproduction, capped at maxproduction. Fast mode multiplies the rate by 1 +
    /// Product_FastSpeed/100, so 10 becomes 15 with a speed of 50.
    /// </summary>
    public void CheckProduction(SeizerTower tower, ref int totalproduction, ref int maxproduction, ref int productionpoint){
        CheckProduction(tower, ref maxproduction, ref productionpoint,true);
        tower.CheckProductState();
        tower.CheckTIme = 0;
        totalproduction += tower.ProductResource;
        
        int fastproduction = (int)(productionpoint * (1f + NonePropertyTable<SeizerSettingTable>.Instacne.Product_FastSpeed / 100f));
        // If fast mode started after the elapsed span, the whole span is counted at the fast rate.
        // Otherwise the fast part and the rest are counted separately.
        if(tower.ProductFastDateStart > tower.ProductDate){
            System.TimeSpan maxts = System.TimeSpan.FromMilliseconds(tower.ProductDate);
            // Whole minutes only: minutes + hours × 60 + days × 1440. For 5,430,000 ms (1 h 30 m
            // 30 s), that is 90 ticks, and the 30 leftover seconds become RemainTime.
            totalproduction += ((fastproduction * maxts.Minutes) + (fastproduction * maxts.Hours * PRODUCT_CHECK_TIME) + (fastproduction* maxts.Days* 24*PRODUCT_CHECK_TIME));
            tower.RemainTime = maxts.Seconds;
            tower.CheckTIme = tower.RemainTime;
        }
        //생산 두번나눠서
        else{
            System.TimeSpan productfastts = System.TimeSpan.FromMilliseconds(tower.ProductFastDateStart);
            totalproduction += ((fastproduction * productfastts.Minutes) + (fastproduction * productfastts.Hours * PRODUCT_CHECK_TIME) + (fastproduction* productfastts.Days* 24*PRODUCT_CHECK_TIME));
            
            System.TimeSpan restts = System.TimeSpan.FromMilliseconds(tower.ProductDate - tower.ProductFastDateStart);
            totalproduction += ((productionpoint * restts.Minutes) + (productionpoint * restts.Hours * PRODUCT_CHECK_TIME) + (productionpoint * restts.Days * 24 * PRODUCT_CHECK_TIME));
            
            System.TimeSpan maxts = System.TimeSpan.FromMilliseconds(tower.ProductDate);
            tower.RemainTime = maxts.Seconds;
            tower.CheckTIme = tower.RemainTime;
        }
        if(totalproduction > maxproduction){
            totalproduction = maxproduction;
        }
    }
    
    /// <summary>
    /// 서버의 갱신시간을 기준으로 생산량을 측정하기 때문에 사용자가 게임을 다시 실행시키지 않는다면 해당 코드는 돌지 않음. 
    /// </summary>
    public void StartCheckProduction(){
        m_towerstateList.Clear();
        ResetCheckProduction();
        if(m_checkprogressProduction){
            return;
        }

        m_checkprogressProduction = true;
        StopCoroutine("ProgressProduction");
        StartCoroutine("ProgressProduction");
    }

    /// <summary>
    /// Restarts the heartbeat loop cleanly. The accumulated time is kept, so a restart does not
    /// delay the next send.
    /// </summary>
    public void StartHeartHit()
    {
        StopCoroutine("CheckFocusOutForHeartBit");
        StopCoroutine("CheckHeartBit");
        
        StartCoroutine("CheckHeartBit");
    }

    public void EndHeartHit()
    {
        StopCoroutine("CheckFocusOutForHeartBit");
        StopCoroutine("CheckHeartBit");
    }
    
    /// <summary>
    /// Checks every 10 real seconds and sends SeizerHeartBit once 300 real seconds have built up.
    /// It stops when TouchPanel reads false. While the app has lost focus, it hands over to
    /// CheckFocusOutForHeartBit.
    /// </summary>
    IEnumerator CheckHeartBit()
    {
        m_checkoldrealTime = Time.realtimeSinceStartup;
        while (true)
        {
            // realtimeSinceStartup keeps counting while the game is paused, so the timer measures
            // real time.
            m_checkheartbitTime += Time.realtimeSinceStartup - m_checkoldrealTime;
            m_checkoldrealTime = Time.realtimeSinceStartup;
                 
            if(m_checkheartbitTime < 300f)
            {
                yield return new WaitForSeconds(10f);
                continue;
            }

            // During the tutorial battle, the counter is reset instead of a heartbeat being sent.
            if (NewTutorialManager.Instance.isTutorial() && WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode))
            {
                yield return new WaitForSeconds(0.1f);
                m_checkheartbitTime = 0f;
                continue;
            }

            if (TouchPanel == false)
                yield break;
            
            m_checkheartbitTime = 0;
            if (cLinkManager.Instance.FocusOut == false)
            {
                cLinkManager.Instance.SeizerHeartBit();
            }else
            {
                StopCoroutine("CheckFocusOutForHeartBit");
                StartCoroutine("CheckFocusOutForHeartBit");
                yield break;
            }
        }
    }

    /// <summary>
    /// Polls every 0.1 s until focus returns, then sends a heartbeat at once and restarts the
    /// normal loop.
    /// </summary>
    IEnumerator CheckFocusOutForHeartBit()
    {        
        while (true)
        {
            if(cLinkManager.Instance.FocusOut == true)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            cLinkManager.Instance.SeizerHeartBit();
            StartHeartHit();
            yield break;       
        }
    }

    /// <summary>
    /// Removes the listeners only. ProgressProduction keeps running and m_checkprogressProduction
    /// stays set.
    /// </summary>
    public void StopCheckProduction(){
        for(int i=0; i< (int)TowerState.Max; i++){
            CheckTowerStateFunc[i] = null;
        }
    }

    /// <summary>
    /// Recomputes every tower, then gives each state's listener the size of its list.
    /// </summary>
    void ResetCheckProduction(){
        foreach(SeizerTower tower in SeizerInfo.TowerInfoList.Values){
            ResetCheckProduction(tower);
        }

        foreach(TowerState state in m_towerstateList.Keys){
            if(CheckTowerStateFunc[(int)state] != null)
                CheckTowerStateFunc[(int)state](m_towerstateList[state].Count);
        }
    }

    /// <summary>
    /// Returns the first tower in the fast-production state, or null if none is.
    /// </summary>
    public SeizerTower GetProductionFastTower(){
        SeizerTower faststate = null;
        foreach(SeizerTower tower in SeizerInfo.TowerInfoList.Values){
            if(tower.State == (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FAST){
                return tower;
            }
        }
        return faststate;
    }
    
    /// <summary>
    /// Sets a tower's ProgressProduction to its server total plus the whole minutes produced since
    /// StartTime. Fast mode runs up to ProductFastDateEnd and the normal rate after it. For
    /// example, with rate 10, fast rate 15, fast end at 10 min and 15 min elapsed: 150 + 50 = 200
    /// is added.
    /// </summary>
    public void ResetCheckProduction(SeizerTower info){
        if(info.IsAbleProduct() == false){
            return;
        }
        
        int fastproduction = (int)(info.ProductionPoint * (1f + NonePropertyTable<SeizerSettingTable>.Instacne.Product_FastSpeed / 100f));        
        // Real seconds since the tower's StartTime, converted to milliseconds to match the date
        // fields.
        float curTime = (Time.realtimeSinceStartup - info.StartTime) * 1000; 
        int accamount = info.ProductionTotal;

        if(info.ProductFastDateEnd != 0){
            if(info.ProductFastDateEnd > curTime){
                accamount += GetProduct(curTime, fastproduction);
            }
            else{
                accamount += GetProduct(info.ProductFastDateEnd, fastproduction);
                accamount += GetProduct(curTime - info.ProductFastDateEnd, info.ProductionPoint);
            }                    
        }
        else{
            accamount += GetProduct(curTime, info.ProductionPoint);
        }
        info.ProgressProduction = accamount;
        info.ResetTime = Time.realtimeSinceStartup;
        CheckTowerState(info);
    }

    /// <summary>
    /// Rechecks the selected tower only, but reports the counts of every state list.
    /// </summary>
    public void CheckTowerState(){        
        CheckTowerState(SelectTowerInfo);
        
        foreach(TowerState state in m_towerstateList.Keys){
            if(CheckTowerStateFunc[(int)state] != null)
                CheckTowerStateFunc[(int)state](m_towerstateList[state].Count);
        }
    }
    
    /// <summary>
    /// Only works in seizure mode once icons have been created. InitCheck first points the cached
    /// properties at this tower, which the button checks below depend on. Then the tower is added
    /// to or removed from each of the four state lists.
    /// </summary>
    public void CheckTowerState(SeizerTower tower){
        if(InSeizerMode == false || IsCreateIcon == false)
            return;

        if(tower == null)
            return;
        
        //상태 초기화
        InitCheck((TOWER_STATE)tower.State, tower.TowerID, tower.Level);

        //Save
        if(CheckTowerState_1(tower)){
            AddTowerState(TowerState.Check1, tower);
        }else{
            RemoveTowerState(TowerState.Check1, tower);
        }

        //Battle
        if(CheckTowerState_2(tower)){
            AddTowerState(TowerState.Check2, tower);
        }else{
            RemoveTowerState(TowerState.Check2, tower);
        }
        
        //Revival
        if(CheckTowerState_3(tower)){
            AddTowerState(TowerState.Check3, tower);
        }else{
            RemoveTowerState(TowerState.Check3, tower);
        }

        //Retake
        if(CheckTowerState_4(tower)){
            AddTowerState(TowerState.Check4, tower);
        }else{
            RemoveTowerState(TowerState.Check4, tower);
        }

        // The timer-based completion checks are skipped while the pet setting view is shown.
        if (!SingletonMonoBehaviour<SeizerManager>.Instance.IsShowTowerPetSet)
        {
            //Upgrading (업그레이드 시간 끝남)
            CheckFinishUpgrade(tower);
            //ProgressProduction
            CheckFinishProductFast(tower);
            //ProductionFull
            CheckFullProduct(tower);
        }
    }

    public int LastStateTowerID{
        get{
            return m_laststatetowerID;
        }
        set{
            m_laststatetowerID = value;
        }
    }

    /// <summary>
    /// Adds the tower to the state's list, or moves it if it is already there. m_laststatetowerID
    /// changes only when the tower is new to the list. After each insert into an existing list, the
    /// list is sorted by Theme and then by ID.
    /// </summary>
    void AddTowerState(TowerState state, SeizerTower tower){
        SeizerTowerInfoProperty prop = Table<SeizerTowerInfoTable, SeizerTowerInfoProperty>.GetProperty(tower.TowerID);
        if(m_towerstateList.ContainsKey(state) == false){            
            List<SeizerTowerInfoProperty> list = new List<SeizerTowerInfoProperty>();            
            list.Add(prop);
            m_towerstateList.Add(state, list);
            m_laststatetowerID = tower.TowerID;
        }
        else{
            List<SeizerTowerInfoProperty> list = m_towerstateList[state];            
            if(list.Contains(prop))
                list.Remove(prop);
            else
                m_laststatetowerID = tower.TowerID;
            
            list.Add(prop);
            list.Sort(delegate (SeizerTowerInfoProperty x, SeizerTowerInfoProperty y) {
                if(x.Theme == y.Theme){
                    return x.ID - y.ID;
                }
                else
                    return x.Theme - y.Theme;
            });            
            m_towerstateList[state] = list;
        }
    }

    /// <summary>
    /// Removes the tower by ID. A missing state, an empty list or a tower not in the list are all
    /// ignored.
    /// </summary>
    void RemoveTowerState(TowerState state, SeizerTower tower){
        if(!m_towerstateList.ContainsKey(state)){            
            return;
        }

        if(m_towerstateList[state].Count <= 0){
            return;
        }

        List<SeizerTowerInfoProperty> list = m_towerstateList[state];
        int idx = list.FindIndex(delegate (SeizerTowerInfoProperty x) {
            return x.ID == tower.TowerID;
        });

        if(idx == -1){
            return;
        }

        list.RemoveAt(idx);
        m_towerstateList[state] = list;
    }

    bool CheckTowerState_1(SeizerTower tower){
        return CheckButtonTower_Save();
    }

    bool CheckTowerState_2(SeizerTower tower){
        return CheckButtonTower_Battle();
    }
    
    bool CheckTowerState_3(SeizerTower tower){
        // The third state means at least one of the tower's pets is dead.
        return tower.PetDeadCount > 0 ? true : false;
    }

    bool CheckTowerState_4(SeizerTower tower){
        return CheckButtonTower_Retake();
    }

    /// <summary>
    /// Same four checks as CheckTowerState, but it returns at the first match and changes no list.
    /// It also ignores the seizure mode and icon flags.
    /// </summary>
    public bool CheckAllStateTower(SeizerTower tower){
        //상태 초기화
        InitCheck((TOWER_STATE)tower.State, tower.TowerID, tower.Level);

        //Save
        if(CheckTowerState_1(tower)){
            return true;
        }

        //Battle
        if(CheckTowerState_2(tower)){
            return true;
        }
        
        //Revival
        if(CheckTowerState_3(tower)){
            return true;
        }

        //Retake
        if(CheckTowerState_4(tower)){
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Reports the remaining fast-production time in milliseconds to the tower's callback. Then it
    /// completes fast mode if the tower is in the fast state and its end time is non-negative and
    /// already passed.
    /// </summary>
    void CheckFinishProductFast(SeizerTower tower){
        if(SeizerInfo.TowerInfoList.ContainsKey(tower.TowerID) == false){
            return;
        }
        
        if(tower.CheckProgressTimeFunc != null)
            tower.CheckProgressTimeFunc((long)(tower.ProductFastDateEnd - tower.ProgressTimeMiliSec()));
        if(tower.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FAST){
            return;
        }

        if(tower.ProductFastDateEnd < 0 || tower.ProductFastDateEnd > tower.ProgressTimeMiliSec()){
            return;
        }

        tower.CompliteProductFast();
    }

    /// <summary>
    /// Calls the tower's full-production callback when any production state has reached the tower's
    /// cap.
    /// </summary>
    void CheckFullProduct(SeizerTower tower){
        if(SeizerInfo.TowerInfoList.ContainsKey(tower.TowerID) == false){
            return;
        }

        if(tower.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION && tower.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FAST && tower.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FASTING){
            return;
        }

        if(!tower.IsFull()){
            return;
        }

        if(tower.CheckFullProductFunc != null)
            tower.CheckFullProductFunc();
    }
    
    /// <summary>
    /// Reports the remaining upgrade time to the tower's callback. An upgrading tower with an
    /// UpgradeDate of 0 finishes through CompliteUpgrade(true). Otherwise the upgrade completes
    /// once a positive UpgradeDate has passed.
    /// </summary>
    void CheckFinishUpgrade(SeizerTower tower){
        if(SeizerInfo.TowerInfoList.ContainsKey(tower.TowerID) == false){
            return;
        }
        
        if(tower.CheckProgressTimeFunc != null)
            tower.CheckProgressTimeFunc((long)(tower.UpgradeDate - tower.ProgressTimeMiliSec()));
        
        if(tower.State == (int)TOWER_STATE.TOWER_STATE_SAVE_UPGRADE && tower.UpgradeDate == 0 ){
            tower.CompliteUpgrade(true);
            return;
        }
        
        if(tower.State != (int)TOWER_STATE.TOWER_STATE_SAVE_UPGRADE || tower.UpgradeDate <= 0f || tower.UpgradeDate > tower.ProgressTimeMiliSec()){
            return;
        }

        SeizerInfo.TowerInfoList[tower.TowerID].CompliteUpgrade();
    }

    /// <summary>
    /// Counts only whole minutes. 150,000 ms (2 m 30 s) gives 2 × point, and 3,660,000 ms (1 h 1 m)
    /// gives 61 × point.
    /// </summary>
    int GetProduct(float milsec, int point){
        System.TimeSpan gap = System.TimeSpan.FromMilliseconds(milsec);
        return (gap.Minutes * point) + (gap.Hours * point * PRODUCT_CHECK_TIME) + (gap.Days * point * PRODUCT_CHECK_TIME * 24);
    }

    /// <summary>
    /// Once per second, each producing tower is credited with the whole 60-second periods since its
    /// CheckTIme, at the fast rate if fast mode has not yet ended. Afterwards the state listeners
    /// get updated counts. The coroutine ends when there are no towers.
    /// </summary>
    IEnumerator ProgressProduction(){
        foreach (SeizerTower info in SeizerInfo.TowerInfoList.Values)
        {
            // Moves each tower's check clock back by its RemainTime and by the whole seconds
            // reported by ResetProgressTimeMiliSec, so time already elapsed counts toward the
            // first period.
            info.CheckTIme = (Time.realtimeSinceStartup - info.RemainTime) - (int)(info.ResetProgressTimeMiliSec() / 1000);
        }

        while (true)
        {
            if (SeizerInfo.TowerInfoList == null || SeizerInfo.TowerInfoList.Count == 0)
            {
                yield break;
            }

            yield return new WaitForSeconds(1f);
            float realtime = Time.realtimeSinceStartup;
            foreach (int key in SeizerInfo.TowerInfoList.Keys)
            {
                SeizerTower info = SeizerInfo.TowerInfoList[key];
                if (info.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION && info.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FASTING && info.State != (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FAST)
                {
                    continue;
                }

                int count = (int)((realtime - info.CheckTIme) / PRODUCT_CHECK_TIME); // 이전 체크시간과 현재시간 사이의 차이. (분단위)
                if (count <= 0)
                {
                    continue;
                }

                // Advances the clock while keeping the leftover. With CheckTIme 100 and a realtime
                // of 230, count is 2 and CheckTIme becomes 230 − (130 − 120) = 220.
                info.CheckTIme = realtime - ((realtime - info.CheckTIme) - (count * PRODUCT_CHECK_TIME));

                // A full tower still has its clock advanced, so the time spent full is not
                // credited later.
                if (info.IsFull())
                {
                    continue;
                }

                int progressproduct = 0;
                float progresstime = info.ProgressTimeMiliSec();

                if (info.ProductFastDateEnd != 0 && info.ProductFastDateEnd > progresstime)
                {
                    int fastproduction = (int)(info.ProductionPoint * (1f + NonePropertyTable<SeizerSettingTable>.Instacne.Product_FastSpeed / 100f));
                    progressproduct = fastproduction;
                }
                else
                {
                    progressproduct = info.ProductionPoint;
                }
                
                info.RemainTime = 0;
                info.ProgressProduction += (progressproduct * count);
                CheckTowerState(info);
            }

            foreach (TowerState state in m_towerstateList.Keys)
            {
                if (CheckTowerStateFunc[(int)state] != null)
                {
                    CheckTowerStateFunc[(int)state](m_towerstateList[state].Count);
                }
            }
        }
    }

	/// <summary>
	/// Gold cost of placing a pet of star grade 1 to 7 in a tower; any other grade costs the same
	/// as grade 1.
	/// </summary>
	public int GetTowerEquipGold (int start)
	{
		switch (start) {
		case 1:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_1StarGold;
		case 2:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_2StarGold;
		case 3:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_3StarGold;
		case 4:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_4StarGold;
		case 5:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_5StarGold;
		case 6:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_6StarGold;
		case 7:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_7StarGold;
		default:
			return NonePropertyTable<SeizerSettingTable>.Instacne.PetSetting_1StarGold;
		}
	}

	/// <summary>
	/// Hire cost = base gold × BuyStarper% × (1 + (BuyUpgradeper × star + BuyAwakenper)%). For
	/// example, base 1000, 50%, 10% per star, 5% and star 3 give 1000 × 0.5 × 1.35 = 675, truncated
	/// to int.
	/// </summary>
	public int GetTowerEquipMercenaryGold (int start)
	{
		int cost = GetTowerEquipGold(start);

		float end = cost * ( NonePropertyTable<SeizerSettingTable>.Instacne.PetHire_BuyStarper * 0.01f )
			* ( 1 + ( (NonePropertyTable<SeizerSettingTable>.Instacne.PetHire_BuyUpgradeper * start) + NonePropertyTable<SeizerSettingTable>.Instacne.PetHire_BuyAwakenper ) * 0.01f);
		
		return (int)end;
	}

	/// <summary>
	/// Sell refund = the star's base gold × PetHire_Sellper percent, truncated.
	/// </summary>
	public int GetTowerUnEquipMercenaryGold (int start)
	{
		int cost = GetTowerEquipGold (start);

		float end = cost * ( NonePropertyTable<SeizerSettingTable>.Instacne.PetHire_Sellper * 0.01f );
		
		return (int)end;
	}

    /// <summary>
    /// Gem cost to finish the selected tower's upgrade now. Each unit covers Exchange_GemTime ×
    /// 60,000 ms, and one is added. With GemTime 10, 1,500,000 ms left costs 2 + 1 = 3, and 0 ms
    /// left costs 1. Returns -1 with no selected tower or when the date has passed.
    /// </summary>
    public int CalculationUpgradeInstance(){
        if(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo == null)
            return -1;
        
        float time = SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.ProgressTimeMiliSec();
        int ret = (int)SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.UpgradeDate - (int)time;
        
        if (ret < 0)
            return -1;
        
        return (ret / (NonePropertyTable<SeizerSettingTable>.Instacne.Exchange_GemTime * SeizerManager.PRODUCT_CHECK_TIME* 1000)) + 1;
    }

    /// <summary>
    /// Same cost for any owned tower. An unknown tower gives 0 instead of -1.
    /// </summary>
    public int CalculationUpgradeInstance(int nTowerId)
    {
        SeizerTower seizerInfo = GetSeizerTower(nTowerId);
        if (seizerInfo == null)
        {
            return 0;
        }
            
        float time = seizerInfo.ProgressTimeMiliSec();
        int ret = (int)seizerInfo.UpgradeDate - (int)time;
        
        if (ret < 0)
            return -1;
        
        return (ret / (NonePropertyTable<SeizerSettingTable>.Instacne.Exchange_GemTime * SeizerManager.PRODUCT_CHECK_TIME * 1000)) + 1;
    }

    /// <summary>
    /// Gem cost for the full upgrade time of the next level, in seconds, with units of
    /// Exchange_GemTime × 60 seconds. It reads the tower type from the InitCheck cache and the
    /// level from the selected tower.
    /// </summary>
    public int CalculationUpgradeInstance2(){
        if(CheckSeizerTower == null)
            return -1;
            
        SeizerProductionProperty productionProperty = SeizerProductionTable.GetSeizerProductionProperty(TowerInfoProperty.ResourceType, TowerInfoProperty.TowerType, SelectTowerInfo.Level+1);
        if(productionProperty == null)
            return -1;
        int seconds = productionProperty.UpgradeTime;
        if(seconds < 0)
            return -1;
        return (seconds / (NonePropertyTable<SeizerSettingTable>.Instacne.Exchange_GemTime * SeizerManager.PRODUCT_CHECK_TIME)) + 1;
    }
    
    /// <summary>
    /// Sets the attack and damage percentages for a team type from the current mode's war table.
    /// The side is this player's own when the character is the hero or a pet owned by the hero. If
    /// there is no war row, or the team type is not listed, the refs are left as passed.
    /// </summary>
    public void GetMissionWarProperty(Character chr, SEIZER_TEAM_TYPE teamtype, ref float attackper, ref float damageper){
        PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
        PetBattleWinsReviseProperty.TEAM_TYPE mytype;
        if(chr.Hero || chr.PetOwner != null && chr.PetOwner.Hero){
            mytype = PetBattleWinsReviseProperty.TEAM_TYPE.MY_TEAM;
        }
        else{
            mytype = PetBattleWinsReviseProperty.TEAM_TYPE.OTHER_TEAM;
        }
        //모드타입
        SeizerTowerInfoProperty towerprop = SeizerTowerInfoTable.GetTowerInfoProerty(seizerinfo.SelectTowerID);
        SeizerWarProperty warproperty = null;
        //권능방어전 웨이브 미션결투(특수)
        if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack)){
            // Defence and retake use the tower's default level, plunder uses the target tower's
            // level, and normal defence uses the tower ID.
            warproperty =  SeizerWarTable<DefenceMissionWarTable, DefenceMissionWarProperty>.GetWarProperty(towerprop.DefaultLevel, mytype);
        }
        //권능탈환 웨이브 미션결투(특수)
        else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRetake)){
            warproperty = SeizerWarTable<RetakeMissionWarTable, RetakeMissionWarProperty>.GetWarProperty(towerprop.DefaultLevel, mytype);
        }
        //권능약탈전
        else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder)){
            PKT_FindPlunderSeizerResult findresult = (PKT_FindPlunderSeizerResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindPlunderSeizerResult);
            warproperty = SeizerWarTable<PlunderMissionWarTable, PlunderMissionWarProperty>.GetWarProperty(findresult.PlunderTower.Level, mytype);
        }
        //일반방어전
        else {
            warproperty = SeizerWarTable<SeizerMissionWarTable, SeizerMissionWarProperty>.GetWarProperty(seizerinfo.SelectTowerID, mytype);
        }

        if(warproperty == null)
            return;

        switch(teamtype){
            case SEIZER_TEAM_TYPE.Character :
                attackper = warproperty.AttackCharacterPer;
                damageper = warproperty.DamageCharacterPer;
                break;
            case SEIZER_TEAM_TYPE.PET :
                attackper = warproperty.AttackPetPer;
                damageper = warproperty.DamagePetPer;
                break;
            case SEIZER_TEAM_TYPE.Boss :
                attackper = warproperty.AttackBossPer;
                damageper = warproperty.DamageBossPer;
                break;
            case SEIZER_TEAM_TYPE.Monster :
                attackper = warproperty.AttackMonsterPer;
                damageper = warproperty.DamageMonsterPer;
                break;
            case SEIZER_TEAM_TYPE.Guardian :
                attackper = warproperty.AttackGuardianPer;
                damageper = warproperty.DamageGuardianPer;
                break;
        }
    }

    public void GoToSeizerMain(){
        IngamePlay.Instance.GotoSeizerMainState();
    }

    /// <summary>
    /// Creates the plunder clear effect once and caches its Animation. It is attached to the quest
    /// window's bottom-left anchor if there is one, else to the main UI panel. Outside plunder,
    /// ClearEffect returns null, so nothing is cached and a later call tries again.
    /// </summary>
    public Animation SeizerClearEffect(){
        if(m_cleareffectAnim != null){
            return m_cleareffectAnim;
        }
        
        QuestWindowAction questWindow = IngamePlay.Instance.MainUIPanel.GetComponent<QuestWindowAction>();
        if (questWindow)
        {
            m_cleareffectAnim = ClearEffect(CLEAR_EFFECT_NAME, CLEAR_EFFECT_ANIMNAME, questWindow.m_BottomLeft.transform);
        }
        else
        {
            m_cleareffectAnim = ClearEffect(CLEAR_EFFECT_NAME, CLEAR_EFFECT_ANIMNAME, IngamePlay.Instance.MainUIPanel.transform);
        }

        return m_cleareffectAnim;
    }
    
    /// <summary>
    /// Instantiates the effect at a fixed local offset and finds its percent label. It rewinds the
    /// animation to the no-star time and stops it, then starts UpdateClearAnimation. Returns null
    /// outside plunder.
    /// </summary>
    public Animation ClearEffect(string effectname, string effectaniname, Transform parent){
        if(!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
        {
            return null;
        }
                
        GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>(effectname);
        GameObject go = Instantiate(obj) as GameObject;
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(560, 390f, 0f);
        go.transform.localScale = Vector3.one;
        m_cleareffectObject = go;
        Transform temp = go.transform.FindChild("Number100_01").FindChild("Label_Persent");
        m_plundereffectLabel = temp.GetComponent<UILabel>();
        
        m_oldFrame = -1f;

        Animation anim = go.GetComponent<Animation>();
        m_cleareffectInfo.anim = anim;
        m_cleareffectInfo.animstate = anim[effectaniname];
        m_cleareffectInfo.animstate.time = CLEAR_EFFECT_FRAME[(int)STAR_STATE.STAR_NONE];
        m_cleareffectInfo.anim.Stop();

        StartClearAnimation();
        return anim;
    }

    /// <summary>
    /// Restarts the star animation for the current effect; it does nothing when none exists.
    /// </summary>
    public void StartClearAnimation(){
        if(m_cleareffectObject == null){
            return;
        }
        StopCoroutine("UpdateClearAnimation");
        StartCoroutine("UpdateClearAnimation", m_cleareffectInfo);    
    }

    /// <summary>
    /// Shows the share of the defender's pets killed and plays the star animation up to the
    /// matching end time. With 5 pets and 3 killed, the label shows 60%, and STAR_2 is reached if
    /// Plunder_MissionMonsterPer2 is at most 60. With no pets, a win gives 100% and full stars.
    /// </summary>
    IEnumerator UpdateClearAnimation(ClearEffectInfo effectinfo){
        PKT_FinishPlunderSeizer result = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
        PKT_FindPlunderSeizerResult findresult = (PKT_FindPlunderSeizerResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindPlunderSeizerResult);
        
        int count = result.TowerPetDeadCont;
        int totalcount = findresult.PlunderTowerPetList.Count;
        
        float endframe = CLEAR_EFFECT_FRAME[(int)STAR_STATE.STAR_NONE];
        if(m_plundereffectLabel){
            if(totalcount == 0){
                m_plundereffectLabel.text = string.Format("{0}%", WorldManager.Instance.QuestComplete == WorldManager.QuestState.QuestState_Win ? 100 : 0);
            }
            else{    
                m_plundereffectLabel.text = string.Format("{0}%", (int)((float)count / (float)totalcount * 100));
            }
        }

        if(totalcount == 0){
            if(WorldManager.Instance.QuestComplete == WorldManager.QuestState.QuestState_Win){
                endframe = CLEAR_EFFECT_FRAME[(int)STAR_STATE.STAR_COMPLETE];
            }
        }
        else if(count == totalcount){
            endframe = CLEAR_EFFECT_FRAME[(int)STAR_STATE.STAR_COMPLETE];
        }
        else if(count*100/totalcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer2){
            endframe = CLEAR_EFFECT_FRAME[(int)STAR_STATE.STAR_2];
        }
        else if(count*100/totalcount >= NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_MissionMonsterPer1){
            endframe = CLEAR_EFFECT_FRAME[(int)STAR_STATE.STAR_1];
        }
        
        // The same target as last time is not replayed.
        if(m_oldFrame == endframe){
            yield break;
        }
        m_oldFrame = endframe;

        yield return null;
        
        AnimationState animstate = effectinfo.animstate;
        animstate.wrapMode = WrapMode.Once;
        effectinfo.anim.Play();
        // Plays once, then on reaching the target time stops and holds there with ClampForever, so
        // the stars stay shown.
        while(true){
            if(animstate && animstate.time >= endframe){
                effectinfo.anim.Stop();
                animstate.time = endframe;
                animstate.wrapMode = WrapMode.ClampForever;
                break;
            }
            yield return null;
        }
        yield break;
    }

    /// <summary>
    /// Opens the grade up/down popup and sets whether it shows a rise.
    /// </summary>
    public void InitGradePopup(bool isgradeup)
    {
        UIModal temp = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerGradeUpDown);
        UIPopupSeizerGradeUpDown popup = temp.GetModalList<UIPopupSeizerGradeUpDown>(ModalType.ModalType_SeizerGradeUpDown);
        popup.Init(isgradeup);
    }

    /// <summary>
    /// Builds a bit mask of the previously selected party pets that are still alive, matched by
    /// UID. Entry 0 sets bit 0, entry 1 bit 8, entry 2 bit 16 and entry 3 bit 24. Returns 0 when
    /// there is no old party list.
    /// </summary>
    public int GetSeizerMyTeamResult(){
        int result =0;

        PKT_GetSeizerInfoResult getseizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
        List<SeizerPartyPet> partypets = getseizerInfo.GetOldSelectPartyList;
        
        if (partypets == null)
            return 0;

        List<Character> partyList = WorldManager.Instance.MainCharacter.PartyPetList;
        for(int i=0; i<partypets.Count; i++){
            SeizerPartyPet partypet = partypets[i];
            Character chr = partyList.Find((x)=>{
                return x.Chrdatainfo.UserUID == partypet.PetUID;
            });
            if(chr == null || chr.IsDead){
                continue;
            }
            result |= (1<<((i * 8) & 31));
        }

        return result;
    }

    /// <summary>
    /// Chooses the background sprite by tower type, with the level as two digits: level 3 gives
    /// "Building_Castle_03". The broken check reads the currently selected tower, whichever table
    /// row is passed.
    /// </summary>
    public string GetBackSpriteName(SeizerTowerInfoProperty infoProperty, int Level)
    {
        bool IsBroken = false;
        PKT_GetSeizerInfoResult serverInfo = cPacketManager.Instance.GetSeizerInfoResult();
        if (serverInfo.TowerInfoList.ContainsKey(SeizerInfo.SelectTowerID))
        {
            SeizerTower towerinfo = serverInfo.TowerInfoList[SeizerInfo.SelectTowerID];
            IsBroken = towerinfo.State == (int)TOWER_STATE.TOWER_STATE_DEFENCE;
        }
        
        string backname = "";
        switch (infoProperty.TowerType)
        {
            case SEIZER_TOWER_TYPE.MY_BASE:
                backname =  string.Format("Building_Castle_{0:D02}", Level);
                break;
            case SEIZER_TOWER_TYPE.MY_SEIZE:
                if (IsBroken)
                    backname = string.Format("BD_Base_Broken_{0:D02}", 1);
                else
                    backname = string.Format("BD_Base_{0:D02}", Level);
                break;
            case SEIZER_TOWER_TYPE.RANK_SEIZE:
                backname = string.Format("BD_Colosseum_Down_{0:D02}", Level);
                break;
            default:
                backname = string.Format("BD_Base_{0:D02}", Level);
                break;
        }

        return backname;
    }

    /// <summary>
    /// Localized name of each resource type; types not listed return an empty string.
    /// </summary>
    public string GetResourceName(SEIZER_RESOURCE_TYPE Type)
    {
        switch (Type)
        {
            case SEIZER_RESOURCE_TYPE.GEM:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_GEM").text;
            case SEIZER_RESOURCE_TYPE.GOLD:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_GOLD").text;
            case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_WSKILLBOOK").text;
            case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_WISKILLBOOK").text;
            case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_GSKILLBOOK").text;
            case SEIZER_RESOURCE_TYPE.Rune:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_RUNE").text;
            case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_FIREBREATH").text;
            case SEIZER_RESOURCE_TYPE.GROUND_BREATH: 
				return Table<InGameMessageTable, GameMessage>.GetProperty("F_GROUNDBREATH").text;
            case SEIZER_RESOURCE_TYPE.MOON_BREATH: 
				return Table<InGameMessageTable, GameMessage>.GetProperty("F_MOONBREATH").text;
            case SEIZER_RESOURCE_TYPE.WATER_BREATH: 
				return Table<InGameMessageTable, GameMessage>.GetProperty("F_WATERBREATH").text;
            case SEIZER_RESOURCE_TYPE.MITHRIL:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_MITHRIL").text;
            case SEIZER_RESOURCE_TYPE.FIRE_ESSENCE:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_E_FIRE").text;
            case SEIZER_RESOURCE_TYPE.GROUND_ESSENCE:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_E_GROUND").text;
            case SEIZER_RESOURCE_TYPE.WATER_ESSENCE:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_E_WATER").text;
            case SEIZER_RESOURCE_TYPE.MOON_ESSENCE:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_E_MOON").text;
            case SEIZER_RESOURCE_TYPE.WIND_ESSENCE:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_E_WIND").text;
        }

        return string.Empty;
        }

    /// <summary>
    /// ID of the first tower found in the upgrading state, in dictionary order, or -1.
    /// </summary>
    public int GetUpgradeTowerID()
    {
        PKT_GetSeizerInfoResult serverInfo = cPacketManager.Instance.GetSeizerInfoResult();
        int uptowerID = -1;

        foreach (var info in serverInfo.TowerInfoList)
        {
            if (info.Value.State == (int) TOWER_STATE.TOWER_STATE_SAVE_UPGRADE)
            {
                uptowerID = info.Key;
                break;
            }
        }

        return uptowerID;
    }

    public SeizerTower GetUpgradeSeizerTower()
    {
        int nTowerId = GetUpgradeTowerID();
        
        return GetSeizerTower(nTowerId);
    }

    /// <summary>
    /// Null when the server data has no such tower.
    /// </summary>
    public SeizerTower GetSeizerTower(int nTowerId)
    {
        PKT_GetSeizerInfoResult serverInfo = cPacketManager.Instance.GetSeizerInfoResult();
        if (serverInfo.TowerInfoList.ContainsKey(nTowerId) == false)
        {
            return null;
        }

        return serverInfo.TowerInfoList[nTowerId];
    }

    /// <summary>
    /// True when the player is in a guild and another member has an upgrade running (positive date)
    /// that this player has not supported yet.
    /// </summary>
    public bool IsGuildSupportList()
    {
        bool bIsSupport = false;
        
        PKT_GetSeizerInfoResult pack = (PKT_GetSeizerInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerInfoResult);

        PKT_GetUserInfoResult userinforesult = cPacketManager.Instance.GetUserInfoResult();
        if (userinforesult.UserInfoGuild.GuildUID == 0)
        {
            return false;
        }

        long myUid = userinforesult.UID;
        
        List<GuildSeizerTowerDonate> donaterList = pack.ListGuildSeizerTowerDonate;
        List<GuildSeizerTowerDonate> other = donaterList.FindAll(delegate(GuildSeizerTowerDonate x) {
            return x.userId != myUid && x.towerUpgradeDate > 0 && !pack.IsOtherSupportUser(x.userId);
        });

        if (other.Count > 0)
        {
            bIsSupport = true;
        }

        return bIsSupport;
    }

    /// <summary>
    /// Counts donation entries from other users whose donateState is 1.
    /// </summary>
    public int GetGuildSupportedListConut()
    {
        PKT_GetSeizerInfoResult pack = (PKT_GetSeizerInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerInfoResult);
        PKT_GetUserInfoResult userinforesult = cPacketManager.Instance.GetUserInfoResult();
        
        long myUid = userinforesult.UID;
        List<GuildSeizerTowerDonateMember> donaterList = pack.MyListGuildSeizerTowerDonateMember;
        List<GuildSeizerTowerDonateMember> other = donaterList.FindAll(delegate(GuildSeizerTowerDonateMember x) {
            return x.donateUserId != myUid && x.donateState == 1;
        });
        
        return other.Count;
    }

    /// <summary>
    /// The level comes from the selected tower's data, else from the tower list entry, else from
    /// the table's default level. The tower type always comes from m_SelectTowerID.
    /// </summary>
    public SeizerTowerControlProperty GetCurSelectTowerControlProperty()
    {
        SeizerTowerInfoProperty infoproperty = SeizerTowerInfoTable.GetTowerInfoProerty(m_SelectTowerID);
        SeizerTowerControlProperty controlproperty = null;
        if (SelectTowerInfo != null)
        {
            controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)infoproperty.TowerType, SelectTowerInfo.Level);
        }
        else if (SeizerInfo.TowerInfoList.ContainsKey(m_SelectTowerID))
        {
            controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)infoproperty.TowerType, SeizerInfo.TowerInfoList[m_SelectTowerID].Level);
        }
        else
        {
            controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)infoproperty.TowerType, infoproperty.DefaultLevel);
        }
        return controlproperty;
    }

    /// <summary>
    /// Polls every second until the seizer battle protection ends, then asks the server for seizer
    /// info once. Starting it again replaces any running poll.
    /// </summary>
    public void StartRetryGetSizerInfo()
    {
        StopCoroutine("UpdateRetryGetSizerInfo");
        StartCoroutine("UpdateRetryGetSizerInfo");
    }

    IEnumerator UpdateRetryGetSizerInfo()
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
        while (true)
        {
            if (!result.UserInfo2Seizer.IsSeizerBattleProtect())
            {
                cLinkManager.Instance.GetSeizerInfo();
                yield break;
            }
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Unknown towers show no stars. Base towers always do, and seized towers do unless they are
    /// broken.
    /// </summary>
    public bool IsVisibleStar(int Towerid)
    {
        bool IsBroken = false;
        PKT_GetSeizerInfoResult serverInfo = cPacketManager.Instance.GetSeizerInfoResult();
        if (serverInfo.TowerInfoList.ContainsKey(Towerid))
        {
            SeizerTower towerinfo = serverInfo.TowerInfoList[Towerid];
            IsBroken = towerinfo.State == (int)TOWER_STATE.TOWER_STATE_DEFENCE;
        }
        else
        {
            return false;
        }

        SeizerTowerInfoProperty infoProperty = SeizerTowerInfoTable.GetTowerInfoProerty(Towerid);
        if (infoProperty.TowerType == SEIZER_TOWER_TYPE.MY_BASE)
        {
            return true;
        }

        if (infoProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE && !IsBroken)
        {
            return true;
        }

        return false;
    }

    public bool IsCurModalShow()
    {
        return WindowManager.Instance.Modalbase.IsActivitedModal();
    }

    /// <summary>
    /// Only the pet bonus part of the output per minute: the production point times the sum of the
    /// pets' star percentages. Point 20 with 10% and 15% pets gives 5.
    /// </summary>
    public int GetIncreaseSaveProduct(SeizerTower stowerinfo)
    {
        SeizerProductionProperty productionProperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(stowerinfo.TowerID, stowerinfo.Level);
        decimal rate = new decimal(0);
        List<SeizerTowerPet> towerpets = cPacketManager.Instance.GetSeizerInfoResult().SeizerTowerPetList.Values.ToList().FindAll(delegate (SeizerTowerPet x) {
            return x.TowerID == stowerinfo.TowerID;
        });

        foreach (SeizerTowerPet pet in towerpets)
        {
            PetProperty petInfo = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
            rate += productionProperty.ProductPointPetList[petInfo.Star] * 0.01m;
        }

        decimal increase = stowerinfo.m_productionPoint * rate;
        return (int)increase;
    }

    /// <summary>
    /// Same bonus sum, applied to the row's ProductMax instead of the tower's point.
    /// </summary>
    public int GetIncreaseMaxProduct(SeizerTower stowerinfo)
    {
        SeizerProductionProperty productionProperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(stowerinfo.TowerID, stowerinfo.Level);
        decimal rate = new decimal(0);
        List<SeizerTowerPet> towerpets = cPacketManager.Instance.GetSeizerInfoResult().SeizerTowerPetList.Values.ToList().FindAll(delegate (SeizerTowerPet x) {
            return x.TowerID == stowerinfo.TowerID;
        });

        foreach (SeizerTowerPet pet in towerpets)
        {
            PetProperty petInfo = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
            // The max-production bonus rate is applied to the production maximum.
            rate += productionProperty.ProductMaxPetList[petInfo.Star] * 0.01m;
        }

        decimal increase = productionProperty.ProductMax * rate;
        return (int)increase;
    }

    /// <summary>
    /// Maps the listed item types to resource types. Type 110 also checks the unique material
    /// table's type. Any other item, or a missing row, gives NONE.
    /// </summary>
    public SEIZER_RESOURCE_TYPE GetResourceSeizerType(int nIndex)
    {
        MasterItemsProperty itemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(nIndex);
        if (itemProperty == null)
        {
            return SEIZER_RESOURCE_TYPE.NONE;
        }

        switch (itemProperty.ItemType)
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
                UniqueMaterialProperty uniqueProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(nIndex);
                if (uniqueProperty == null)
                {
                    return SEIZER_RESOURCE_TYPE.NONE;
                }
                if (uniqueProperty.UniqueType == 103)
                {
                    return SEIZER_RESOURCE_TYPE.FIRE_BREATH;
                }
                if (uniqueProperty.UniqueType == 104)
                {
                    return SEIZER_RESOURCE_TYPE.GROUND_BREATH;
                }
                if (uniqueProperty.UniqueType == 105)
                {
                    return SEIZER_RESOURCE_TYPE.MOON_BREATH;
                }
                if (uniqueProperty.UniqueType == 106)
                {
                    return SEIZER_RESOURCE_TYPE.WATER_BREATH;
                }
                break;
        }

        return SEIZER_RESOURCE_TYPE.NONE;
    }

    /// <summary>
    /// Current accumulated output of an owned tower, or 0 for one the player does not own.
    /// </summary>
    public int GetTowerinfoProductResult(int nTowerid)
    {
        int product = 0;
        if (cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList.ContainsKey(nTowerid))
        {
            SeizerTower towerinfo = cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList[nTowerid];
            product = towerinfo.ProgressProduction;
        }
        return product;
    }

    /// <summary>
    /// Table row for the tower InitCheck last recorded, looked up on first use after each
    /// invalidation.
    /// </summary>
    public SeizerTowerInfoProperty TowerInfoProperty{
        get{
            if(m_towerinfoproperty == null){
                m_towerinfoproperty = SeizerTowerInfoTable.GetTowerInfoProerty(m_oldTowerID);
            }
            return m_towerinfoproperty;
        }
    }
    
    /// <summary>
    /// Control row for the cached tower's type at the cached level.
    /// </summary>
    SeizerTowerControlProperty TowerControlProperty{
        get{
            if(m_controlproperty == null){
                m_controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, m_oldLevel);
            }
            return m_controlproperty;
        }
    }

    SeizerTowerStateProperty TowerStateProperty{
        get{
            if(m_stateproperty == null){
                m_stateproperty = SeizerTowerStateTable.DataList[m_oldState];
            }
            return m_stateproperty;
        }
    }

    /// <summary>
    /// State row of the server's selected tower, or null when there is none; it is not cached.
    /// </summary>
    SeizerTowerStateProperty SelectTowerStateProperty{
        get{
            if(SeizerInfo.GetSelectTowerInfo() == null){
                return null;
            }
            return SeizerTowerStateTable.DataList[(TOWER_STATE)SeizerInfo.GetSelectTowerInfo().State];
        }
    }

    /// <summary>
    /// Must run before any CheckButtonTower_* method: they read the cached rows and
    /// CheckSeizerTower, which all follow these three keys. The rows are dropped only when a key
    /// actually changes.
    /// </summary>
    public void InitCheck(TOWER_STATE state, int towerid, int level){
        if(m_oldState != state || m_oldTowerID != towerid || m_oldLevel != level){
            m_towerinfoproperty = null;
            m_controlproperty = null;
            m_stateproperty = null;
        }
        
        m_oldState      = state;
        m_oldTowerID    = towerid;
        m_oldLevel      = level;
    }

    /// <summary>
    /// Throws for menu values that RegisterDelegate did not fill.
    /// </summary>
    public bool CheckButtonTower(SEIZER_MENU menu){
        return CheckButtonTowerFunc[(int)menu]();
    }

    /// <summary>
    /// True when the tower's output has reached the save threshold for its level. Type and resource
    /// come from the InitCheck cache. Unknown towers return false.
    /// </summary>
    public bool IsSavePossible(int towerid){
        if(SeizerInfo.TowerInfoList.ContainsKey(towerid) == false){
            return false;
        }           
        SeizerTower info = SeizerInfo.TowerInfoList[towerid];
        SeizerProductionProperty productionprop = SeizerProductionTable.GetSeizerProductionProperty(TowerInfoProperty.ResourceType, TowerInfoProperty.TowerType, info.Level);
        if(info.ProgressProduction >= productionprop.CalCulationProductSave){
            return true;
        }
        return false;
    }
    
    bool CheckButtonTower_Party(){
        return false;
    }

    bool CheckButtonTower_Info(){
        if(TowerStateProperty.IsInfoPossible == 1){
            return true;
        }
        return false;
    }

    /// <summary>
    /// Needs saving allowed by both state and control rows, and enough output to reach the save
    /// threshold.
    /// </summary>
    bool CheckButtonTower_Save(){
        if(TowerStateProperty.IsSavePossible == 1 && TowerControlProperty.Production == 1 && IsSavePossible(m_oldTowerID)){
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks at the server's selected tower rather than the cached one, and needs healing allowed
    /// and at least one dead pet.
    /// </summary>
    bool CheckButtonTower_Heal(){
        if(SeizerInfo.SelectTowerID == 0){
            return false;
        }

        if(TowerStateProperty.IsHeal != 1){
            return false;
        }

        if(TowerControlProperty.IsHeal != 1){
            return false;
        }

        if(SeizerInfo.GetSelectTowerInfo() == null){
            return false;
        }
        
        if(SeizerInfo.GetSelectTowerInfo().PetDeadCount == 0){
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Offers fast production only when both rows allow it, no earlier fast period is still
    /// running, no upgrade is pending, and the tower is not full.
    /// </summary>
    bool CheckButtonTower_ProductFast(){
        if(TowerStateProperty.IsProductFastPossible != 1){
            return false;
        }

        if(TowerControlProperty.Production != 1){
            return false;
        }

        if(CheckSeizerTower.State == (int)TOWER_STATE.TOWER_STATE_SAVE_PRODUCTION_FAST &&
            CheckSeizerTower.ProductFastDateEnd != 0 &&
            CheckSeizerTower.ProductFastDateEnd > CheckSeizerTower.ProgressTimeMiliSec()){
            return false;
        }

        if(CheckSeizerTower.UpgradeDate != 0 && CheckSeizerTower.UpgradeDate > CheckSeizerTower.ProgressTimeMiliSec()){
            return false;
        }
        
        if(IsProductFull(m_oldTowerID)){
            return false;
        }

        return true;
    }

    bool IsProductFull(int towerid){
        if(SeizerInfo.TowerInfoList.ContainsKey(towerid) == false){
            return false;
        }

        SeizerTower info = SeizerInfo.TowerInfoList[towerid];
        
        return info.IsFull();
    }

    /// <summary>
    /// Needs a fast period whose end is still ahead, no pending upgrade, and a tower that is not
    /// full.
    /// </summary>
    bool CheckButtonTower_ProductFasting(){
        if(TowerStateProperty.IsProductFastingPossible != 1){
            return false;
        }

        if(TowerControlProperty.Production != 1){
            return false;
        }

        if(CheckSeizerTower == null){
            return false;
        }

        if(CheckSeizerTower.ProductFastDateEnd == 0 || CheckSeizerTower.ProductFastDateEnd < CheckSeizerTower.ProgressTimeMiliSec()){
            return false;
        }

        if(CheckSeizerTower.UpgradeDate != 0 && CheckSeizerTower.UpgradeDate > CheckSeizerTower.ProgressTimeMiliSec()){
            return false;
        }
        
        if(IsProductFull(m_oldTowerID)){
            return false;
        }

        return true;
    }

    /// <summary>
    /// Allowed when no upgrade is pending and the cached tower is below its table MaxLevel.
    /// </summary>
    bool CheckButtonTower_Upgrade(){        
        if(TowerStateProperty.IsUpgradePossible != 1){
            return false;
        }

        if(TowerControlProperty.Upgrade != 1){
            return false;
        }

        if(CheckSeizerTower == null){
            return false;
        }

        if(CheckSeizerTower.UpgradeDate != 0 &&  CheckSeizerTower.UpgradeDate > CheckSeizerTower.ProgressTimeMiliSec()){
            return false;
        }
        
        if(CheckSeizerTower.Level >= TowerInfoProperty.MaxLevel){
            return false;
        }

        return true;
    }

    /// <summary>
    /// The instant finish needs an upgrade still running and a level below the maximum.
    /// </summary>
    bool CheckButtonTower_UpgradeInstance(){
        if(TowerStateProperty.IsUpgradingPossible != 1){
            return false;
        }

        if(TowerControlProperty.Upgrade != 1){
            return false;
        }

        if(CheckSeizerTower == null){
            return false;
        }

        if(CheckSeizerTower.UpgradeDate == 0 || CheckSeizerTower.UpgradeDate < CheckSeizerTower.ProgressTimeMiliSec()){
            return false;
        }
        float prod = CheckSeizerTower.ProgressTimeMiliSec();
        if(CheckSeizerTower.UpgradeDate < prod){
            return false;
        }
        
        if(CheckSeizerTower.Level >= TowerInfoProperty.MaxLevel){
            return false;
        }
        return true;
    }
    /// <summary>
    /// Shows the defence button only while the owned tower is under attack and both rows allow
    /// defence.
    /// </summary>
    bool CheckButtonTower_Battle(){
        if(TowerStateProperty.IsDefence != 1){
            return false;
        }

        if(TowerControlProperty.IsDefence != 1){
            return false;
        }

        if(CheckSeizerTower == null){
            return false;
        }

        if(CheckSeizerTower.IsUnderAttack() == false){
            return false;
        }

        return true;
    }

    /// <summary>
    /// Needs both rows to allow a retake and the tower to report it can be attacked again.
    /// </summary>
    bool CheckButtonTower_Retake(){
        if(TowerStateProperty.IsRetake != 1){
            return false;
        }

        if(TowerControlProperty.IsRetake != 1){
            return false;
        }

        if(CheckSeizerTower == null){
            return false;
        }

        if(CheckSeizerTower.IsReAttack() == false){
            return false;
        }
        return true;
    }

    /// <summary>
    /// Attack is offered only for a MY_SEIZE tower the player does not own yet, that is, one
    /// missing from TowerInfoList.
    /// </summary>
    bool CheckButtonTower_Attack(){
        if(TowerStateProperty.IsAttackPossible != 1){
            return false;
        }

        if(TowerControlProperty.IsSeize != 1){
            return false;
        }

        if(TowerInfoProperty.TowerType != SEIZER_TOWER_TYPE.MY_SEIZE){
            return false;
        }

        if(CheckSeizerTower != null){
            return false;
        }
        return true;
    }

    /// <summary>
    /// The state row is only checked to see that a selected tower exists; the pet limits come from
    /// the cached control row.
    /// </summary>
    public bool CheckButtonTower_PetSetting(){
        if(SelectTowerStateProperty == null){
            return false;
        }
        
        if(TowerControlProperty.IsPetSetting != 1){
            return false;
        }

        if(TowerControlProperty.PetCount == 0){
            return false;
        }

        return true;
    }

    bool CheckButtonTower_BeAttack(){
        if(TowerStateProperty.IsLog != 1){
            return false;
        }
        return false;
    }

    /// <summary>
    /// The player's total trophies must reach Plunder_StartTrophy; an equal count passes.
    /// </summary>
    public bool CheckButtonTower_Plunder(){
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        if(NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_StartTrophy > user.UserInfo2Seizer.TotalTrophyPoint)
            return false;
        
        return true;
    }

    /// <summary>
    /// Needs no selected character, and an owned normal tower with fewer guard towers than its
    /// control row allows.
    /// </summary>
    public bool CheckButtonTower_DefenceTower(){
        if(SeizerInfo.SelectCharacterUID != 0){
            return false;
        }

        if(CheckSeizerTower == null){
            return false;
        }

        if(!CheckSeizerTower.IsNormalTower())
        {
            return false;
        }

        if(TowerControlProperty.GuardTower_Num <= CheckSeizerTower.GuardCount){
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Offered for RANK_SEIZE towers that both rows allow to be attacked;
    /// CheckButtonTower_RANK_RANKING checks the same conditions.
    /// </summary>
    public bool CheckButtonTower_RANK()
    {
        if (TowerStateProperty.IsAttackPossible != 1)
        {
            return false;
        }

        if (TowerControlProperty.IsSeize != 1)
        {
            return false;
        }

        if (TowerInfoProperty.TowerType != SEIZER_TOWER_TYPE.RANK_SEIZE)
        {
            return false;
        }

        return true;
    }

    public bool CheckButtonTower_RANK_RANKING()
    {
        if (TowerStateProperty.IsAttackPossible != 1)
        {
            return false;
        }

        if (TowerControlProperty.IsSeize != 1)
        {
            return false;
        }

        if (TowerInfoProperty.TowerType != SEIZER_TOWER_TYPE.RANK_SEIZE)
        {
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// The owned tower named by InitCheck's cached ID, or null when the player does not own it.
    /// </summary>
    SeizerTower CheckSeizerTower{
        get{
            if(SeizerInfo.TowerInfoList.ContainsKey(m_oldTowerID) == false)
                return null;
            return SeizerInfo.TowerInfoList[m_oldTowerID];
        }
    }

    /// <summary>
    /// Ranking tower entry for m_SelectTowerID, or null when there is none.
    /// </summary>
    public SeizerRankTower CheckRankTower
    {
        get
        {
            if (SeizerInfo.RankTower.ContainsKey(m_SelectTowerID) == false)
            {
                return null;
            }

            return SeizerInfo.RankTower[m_SelectTowerID];
        }
    }
}
