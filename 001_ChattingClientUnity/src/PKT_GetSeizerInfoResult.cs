/*
 * Holds the client's view of the seizer tower mode after the server answers a seizer info request.
 * PROTOUnmarshall turns the protobuf payload into lookup tables: towers by id and by state, tower
 * pets by pet uid, party pets per character sorted by slot, battle and plunder logs, and ranked
 * towers by id. The selection properties (tower, current and previous character) index into those
 * tables, and the Add/Delete methods edit them locally between responses. New-log flags compare
 * the newest log index against a value cached in PlayerPrefs, which is written back only when a
 * flag is cleared. The first successful SetMarbleLog call adds login figures to the log list, and
 * later calls add nothing.
 */
using System.Collections.Generic;

using System.Text;
using System;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerInfoResult : cPacket
{

    /// <summary>
    /// Server result codes. Only SUCCESS (0) lets PROTOUnmarshall and SetMarbleLog go past their
    /// first check.
    /// </summary>
    public enum e_ResultCode : int
    {
        SUCCESS                                         = 0,
        FAILURE_BATTLE_TIME_ERROR                       = 1,
        FAILURE_NOT_SEIZER_INIT                         = 2,
        FAILURE_SEIZER_SERVICE_CLOSE                    = 3,
        FAILURE_UNKNOWN                                 = 4,
    }

    public const int MAX_PARTY_PET = 4;

    byte m_ResultCode;

    /// <summary>
    /// Towers grouped by their state and rebuilt in PROTOUnmarshall. The count and max-level
    /// helpers skip the FALL group.
    /// </summary>
    Dictionary<TOWER_STATE, List<SeizerTower>> m_towerstateList = new Dictionary<TOWER_STATE, List<SeizerTower>>();

    /// <summary>
    /// Towers keyed by TowerID. Level and GetSelectTowerInfo read from here.
    /// </summary>
    Dictionary<int, SeizerTower> m_towerInfoList = new Dictionary<int, SeizerTower>();

    /// <summary>
    /// Party pets per character uid. Each list is sorted by ArrayIndex after unmarshalling, but
    /// local adds append without re-sorting.
    /// </summary>
    Dictionary<long, List<SeizerPartyPet>> m_seizerPartyPetList = new Dictionary<long, List<SeizerPartyPet>>();

    /// <summary>
    /// Tower pets keyed by PetUID2. The first entry for a uid wins and later duplicates are
    /// dropped.
    /// </summary>
    Dictionary<long, SeizerTowerPet> m_SeizerTowerPetList = new Dictionary<long, SeizerTowerPet>();

   
    /// <summary>
    /// The subset of battle logs whose state is BATTLE_LOSE or DEFEND_SUCCESS. Its newest LogIndex
    /// drives the plunder flag.
    /// </summary>
    List<SeizerBattleLog> m_plunderLogList = new List<SeizerBattleLog>();
    List<SeizerBattleLog> m_battleLogList = new List<SeizerBattleLog>();

    Dictionary<int, SeizerRankTower> m_rankTower = new Dictionary<int, SeizerRankTower>();

    /// <summary>
    /// True when any received log is BATTLE_LOSE or BATTLE_SUCCESS.
    /// </summary>
    bool m_existDamageTower = false;

    /// <summary>
    /// Set when a log newer than the cached one arrives. Unmarshalling never resets these flags;
    /// only the property setters do.
    /// </summary>
    bool m_isrecordLog = false;
    bool m_isexistPlunderLog = false;

    /// <summary>
    /// Starts true so that the first successful SetMarbleLog reports login details. It is cleared
    /// after that.
    /// </summary>
    bool m_bLogin = true;

    /// <summary>
    /// A value of -1 means not loaded yet, and the Old...Time getters then read the cached value
    /// from PlayerPrefs.
    /// </summary>
    long m_oldrecordTime = -1;
    long m_oldplunderTime = -1;

    bool m_isnewMedal = true;

    /// <summary>
    /// The last nonzero character uid, kept when the current selection is reset to 0.
    /// </summary>
    long m_oldselectcharacterUID;
    long m_selectchracterUID;

    int m_selectTowerID;

    public PKT_GetSeizerInfoResult()
        : base()
    {
        base.PacketID = (ushort)ePacketID.PKT_GetSeizerInfoResult;
        m_bLogin = true;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    public Dictionary<TOWER_STATE, List<SeizerTower>> TowerStateList
    {
        get { return m_towerstateList; }
    }
    /// <summary>
    /// Returns 0 for a state that no received tower has.
    /// </summary>
    public int GetTowerStateCount(TOWER_STATE state)
    {
        if (!m_towerstateList.ContainsKey(state))
            return 0;
        return m_towerstateList[state].Count;
    }

    /// <summary>
    /// Counts towers in every state except FALL. Example: groups of 3 FALL towers and 2 towers in
    /// another state give 2.
    /// </summary>
    public int GetSeizerPossibleTotalCount()
    {
        int value = 0;
        foreach (TOWER_STATE state in m_towerstateList.Keys)
        {
            if (state == TOWER_STATE.FALL)
                continue;
            List<SeizerTower> list = m_towerstateList[state];
            value += list.Count;
        }
        return value;
    }
    /// <summary>
    /// The highest Level among non-FALL towers, or 0 when there are none.
    /// </summary>
    public int GetTowerMaxLevel()
    {
        int value = 0;
        foreach (TOWER_STATE state in m_towerstateList.Keys)
        {
            if (state == TOWER_STATE.FALL)
                continue;
            List<SeizerTower> list = m_towerstateList[state];
            foreach (SeizerTower tower in list)
            {
                if (value < tower.Level)
                    value = tower.Level;
            }
        }
        return value;
    }

    public Dictionary<int, SeizerTower> TowerInfoList
    {
        get { return m_towerInfoList; }
    }
    public Dictionary<long, List<SeizerPartyPet>> SeizerPartyPetList
    {
        get { return m_seizerPartyPetList; }
    }
    public Dictionary<long, SeizerTowerPet> SeizerTowerPetList
    {
        get { return m_SeizerTowerPetList; }
    }
    public List<SeizerBattleLog> PlunderLogList
    {
        get { return m_plunderLogList; }
    }
    public List<SeizerBattleLog> BattleLogList
    {
        get { return m_battleLogList; }
    }
    public Dictionary<int,SeizerRankTower> RankTower
    {
        get { return m_rankTower; }
        set { m_rankTower = value; }
    }

    public bool ExistDamageTower
    {
        get { return m_existDamageTower; }
        set { m_existDamageTower = false; }
    }

    /// <summary>
    /// Empties the payload's notify, tower, party pet and battle log lists before the payload is
    /// reused.
    /// </summary>
    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
        m_PayLoad.towerInfoList.Clear();
        m_PayLoad.seizerPartyPetList.Clear();
        m_PayLoad.battleLogList.Clear();
    }

    public override void PROTOMarshall()
    {

    }

    /// <summary>
    /// Reports Login until SetMarbleLog has run once with a successful result, then None.
    /// </summary>
    protected override e_MarbleLog GetMarbleLogID()
    {
        if (m_bLogin)
        {
            m_MarbleLogID = e_MarbleLog.Login;
        }
        else
        {
            m_MarbleLogID = e_MarbleLog.None;
        }

        return m_MarbleLogID;
    }

    /// <summary>
    /// Returns false on a failed result without touching list. Otherwise, on the first call only,
    /// it adds currencies, energies, trophies, per-character seizer energy and the leader character
    /// to list. Dictionary.Add throws if list already holds one of these keys.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        if (m_bLogin)
        {
            PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
            list.Add("MyCash", info.UserInfo2Inven.Gem);
            list.Add("MyGold", info.UserInfo2Inven.Gold);
            list.Add("MyHeart", info.UserInfo2Inven.Heart);
            list.Add("MyMithril", info.UserInfo2Seizer.MithRil);

            list.Add("MyActivity", info.UserInfo2Inven.Activity);
            list.Add("MyUnlimitedActivity", info.UserInfo2Inven.UnlimitedEnergy);
            list.Add("MyPetPvpActivity", info.UserInfo2Inven.PetPvpEnergy);

            list.Add("MyTrophyProduct", info.UserInfo2Seizer.TrophyProduct);
            list.Add("MyTrophyBattle", info.UserInfo2Seizer.TrophyBattle);
            list.Add("MyTrophy", info.UserInfo2Seizer.TotalTrophyPoint);
            // Builds Index-SeizerEnergy pairs joined by commas, with no trailing comma. Characters
            // (1, 5) and (2, 3) give "1-5,2-3", and no characters give an empty string.
            string strCharacter = string.Empty;
            for (int i = 0; i < info.Characters.Count; ++i)
            {
                strCharacter = string.Format("{0}{1}", strCharacter, string.Format("{0}-{1}", info.Characters[i].Index, info.Characters[i].SeizerEnergy));
                if (i + 1 == info.Characters.Count)
                    break;
                strCharacter = string.Format("{0}{1}", strCharacter, ",");
            }
            list.Add("CharacterSeizerActivity", strCharacter);

            list.Add("CharacterIdx", info.GetLeaderCharacterDataInfo().Index);
            list.Add("CharacterLevel", info.GetLeaderCharacterDataInfo().CharLevel);
            // Clearing this stops later calls from logging again and switches GetMarbleLogID to
            // None.
            m_bLogin = false;
        }
        return true;
    }

    /// <summary>
    /// On a failed result code, only the tower-by-id and party pet tables have been emptied. The
    /// state groups, tower pets, logs and ranked towers keep their previous contents.
    /// </summary>
    public override void PROTOUnmarshall()
    {
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;

        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }

        m_SeizerTowerPetList.Clear();
        // Protobuf tower pets become SeizerTowerPet entries keyed by PetUID2. A repeated uid keeps
        // the first entry.
        for (int i = 0; i < m_PayLoad.seizerTowerPetList.Count; i++)
        {
            SeizerTowerPet info = new SeizerTowerPet();
            info.PROTOUnmarshall(m_PayLoad.seizerTowerPetList[i]);

            if (!m_SeizerTowerPetList.ContainsKey(info.PetUID2))
                m_SeizerTowerPetList.Add(info.PetUID2, info);
        }

        m_towerInfoList.Clear();
        m_towerstateList.Clear();
        // Each tower goes into the id table and into its state group. A repeated TowerID makes
        // Dictionary.Add throw.
        for (int i = 0; i < m_PayLoad.towerInfoList.Count; i++)
        {
            SeizerTower info = new SeizerTower();
            info.PROTOUnmarshall(m_PayLoad.towerInfoList[i]);
            m_towerInfoList.Add(info.TowerID, info);
            if (m_towerstateList.ContainsKey((TOWER_STATE)info.State)) {
                m_towerstateList[(TOWER_STATE)info.State].Add(info);
            }
            else {
                List<SeizerTower> list = new List<SeizerTower>();
                list.Add(info);
                m_towerstateList.Add((TOWER_STATE)info.State, list);
            }
        }

        PKT_GetUserInfoResult pktUserInfo = cPacketManager.Instance.GetUserInfoResult();

        m_seizerPartyPetList.Clear();
        // Party pets are grouped by CharacterUID in arrival order and sorted afterwards.
        for (int i = 0; i < m_PayLoad.seizerPartyPetList.Count; i++)
        {
            SeizerPartyPet info = new SeizerPartyPet();
            info.PROTOUnmarshall(m_PayLoad.seizerPartyPetList[i]);

            if (!m_seizerPartyPetList.ContainsKey(info.CharacterUID))
            {
                List<SeizerPartyPet> applist = new List<SeizerPartyPet>();
                applist.Add(info);
                m_seizerPartyPetList.Add(info.CharacterUID, applist);
            }
            else
            {
                List<SeizerPartyPet> applist = m_seizerPartyPetList[info.CharacterUID];
                applist.Add(info);
                m_seizerPartyPetList[info.CharacterUID] = applist;
            }
        }

        foreach (long charuid in m_seizerPartyPetList.Keys)
        {
            List<SeizerPartyPet> list = m_seizerPartyPetList[charuid];
            // Sorts ascending by ArrayIndex, so slots 3, 1, 2 become 1, 2, 3.
            list.Sort(delegate(SeizerPartyPet x, SeizerPartyPet y)
            {
                return x.ArrayIndex - y.ArrayIndex;
            });
        }

        // Both log lists and the damage flag are rebuilt from scratch on every successful
        // response.
        m_existDamageTower = false;
        m_battleLogList.Clear();
        m_plunderLogList.Clear();
        for (int i = 0; i < m_PayLoad.battleLogList.Count; i++)
        {
            SeizerBattleLog info = new SeizerBattleLog();
            info.PROTOUnmarshall(m_PayLoad.battleLogList[i]);
            m_battleLogList.Add(info);

            if (info.BattleState == (int)DBDefine.SEIZER_BATTLE_STATE.BATTLE_LOSE || info.BattleState == (int)DBDefine.SEIZER_BATTLE_STATE.DEFEND_SUCCESS)
                m_plunderLogList.Add(info);

            if (!m_existDamageTower)
            {
                if (info.BattleState == (int)DBDefine.SEIZER_BATTLE_STATE.BATTLE_LOSE || info.BattleState == (int)DBDefine.SEIZER_BATTLE_STATE.BATTLE_SUCCESS)
                    m_existDamageTower = true;
            }
        }

        // These calls must run after the log lists are filled, because both scan them for the
        // newest LogIndex.
        CheckRecordTime();
        CheckPlunderTime();

        // Ranked towers are keyed by towerId. The same payload objects are also exposed through
        // RankTowerList.
        RankTower.Clear();
        foreach (SeizerRankTower info in m_PayLoad.rankTowerInfoList)
        {
            RankTower.Add(info.towerId, info);
        }
    }

    /// <summary>
    /// Finds the highest LogIndex among battle logs. With no logs the index stays long.MinValue,
    /// which can never raise the flag.
    /// </summary>
    void CheckRecordTime()
    {
        long index = long.MinValue;
        foreach (SeizerBattleLog log in m_battleLogList)
        {
            if (index < log.LogIndex)
                index = log.LogIndex;
        }
        if(index != long.MaxValue)
            CheckRecordTime(index);
    }
    /// <summary>
    /// Finds the highest LogIndex among plunder logs, or long.MinValue when there are none.
    /// </summary>
    void CheckPlunderTime()
    {
        long index = long.MinValue;

        foreach (SeizerBattleLog log in m_plunderLogList)
        {
            if (index < log.LogIndex)
                index = log.LogIndex;
        }

        CheckPlunderTime(index);
    }

    /// <summary>
    /// Builds a new dictionary of the given tower's pets keyed by ArrayIndex. Two pets in the same
    /// slot of one tower make Add throw.
    /// </summary>
    public Dictionary<int, SeizerTowerPet> GetTowerPetDic(int nTowerID)
    {
        Dictionary<int, SeizerTowerPet> dicPetList = new Dictionary<int, SeizerTowerPet>();

        foreach (KeyValuePair<long, SeizerTowerPet> pair in m_SeizerTowerPetList)
        {
            if (pair.Value.TowerID != nTowerID)
                continue;
            dicPetList.Add(pair.Value.ArrayIndex, pair.Value);
        }

        return dicPetList;
    }
    /// <summary>
    /// Raises the plunder flag when index is newer than the cached time, then stores index in
    /// memory only. Example: with 10 cached, a newest log of 12 sets the flag and caches 12. A
    /// later response whose newest log is still 12 leaves the flag as it was.
    /// </summary>
    void CheckPlunderTime(long index)
    {
        if (OldPlunderTime < index)
            m_isexistPlunderLog = true;
        
        OldPlunderTime = index;
        
    }
    /// <summary>
    /// Applies the same rule to all battle logs, using the record time.
    /// </summary>
    void CheckRecordTime(long index)
    {
        if (OldRecordTime < index)
            m_isrecordLog = true;
        
        OldRecordTime = index;
        
    }

    /// <summary>
    /// Lazily loads the cached value from PlayerPrefs key SeizerRecordDetailTime. The default of
    /// long.MinValue makes any log count as new on the first run.
    /// </summary>
    public long OldRecordTime
    {
        get
        {
            if (m_oldrecordTime == -1)
                m_oldrecordTime = long.Parse(UnityEngine.PlayerPrefs.GetString("SeizerRecordDetailTime", System.Int64.MinValue.ToString()));
            return m_oldrecordTime;
        }
        set
        {
            m_oldrecordTime = value;
        }
    }
    /// <summary>
    /// Setting false saves the in-memory record time to PlayerPrefs, so the current newest log no
    /// longer counts as new after a restart. Setting true saves nothing.
    /// </summary>
    public bool IsRecordLog {
        get
        {
            return m_isrecordLog;
        }
        set
        {
            m_isrecordLog = value;
            if(!value)
                UnityEngine.PlayerPrefs.SetString("SeizerRecordDetailTime",m_oldrecordTime.ToString());
        }
    }
    /// <summary>
    /// Lazily loads the cached value from PlayerPrefs key SeizerRecordTime, with long.MinValue as
    /// the default.
    /// </summary>
    public long OldPlunderTime
    {
        get
        {
            if (m_oldplunderTime == -1)
                m_oldplunderTime = long.Parse(UnityEngine.PlayerPrefs.GetString("SeizerRecordTime", System.Int64.MinValue.ToString()));
            return m_oldplunderTime;
        }
        set
        {
            m_oldplunderTime = value;
        }
    }
    /// <summary>
    /// Setting false persists OldPlunderTime under SeizerRecordTime.
    /// </summary>
    public bool IsExistPlunderLog
    {
        get { return m_isexistPlunderLog; }
        set { 
            m_isexistPlunderLog = value;
            if (!value)
                UnityEngine.PlayerPrefs.SetString("SeizerRecordTime", OldPlunderTime.ToString());
        }
    }
    public bool IsNewMedal
    {
        get { return m_isnewMedal; }
        set { m_isnewMedal = value; }
    }

    /// <summary>
    /// Empties only the tower-by-id and party pet tables. It is called at the start of every
    /// unmarshall.
    /// </summary>
    void Clear()
    {
        m_towerInfoList.Clear();
        m_seizerPartyPetList.Clear();
    }
    public long OldSelectCharacterUID
    {
        get { return m_oldselectcharacterUID; }
        set { m_oldselectcharacterUID = value; }
    }

    /// <summary>
    /// A nonzero uid is also remembered as the previous selection. Setting 0 clears only the
    /// current one, so the Old... getters keep working.
    /// </summary>
    public long SelectCharacterUID
    {
        get { return m_selectchracterUID; }
        set
        {
            if (value != 0)
                m_oldselectcharacterUID = value;
            m_selectchracterUID = value;
        }
    }
    /// <summary>
    /// Choosing a tower resets the character selection to 0, while OldSelectCharacterUID keeps the
    /// last character.
    /// </summary>
    public int SelectTowerID
    {
        get { return m_selectTowerID; }
        set 
        { 
            m_selectTowerID = value;
            m_selectchracterUID = 0;
        }
    }
    public int OldSelectTowerID { get; set; }

    /// <summary>
    /// Returns null when no tower is selected (0) or when the server sent no tower with that id.
    /// </summary>
    public SeizerTower GetSelectTowerInfo()
    {
        if (m_selectTowerID == 0)
            return null;
        if (!m_towerInfoList.ContainsKey(m_selectTowerID))
            return null;

        return m_towerInfoList[m_selectTowerID];
    }
    /// <summary>
    /// Returns null when the selected character has no party list.
    /// </summary>
    public List<SeizerPartyPet> GetCurrentSelectPartyList
    {
        get
        {
            if (!m_seizerPartyPetList.ContainsKey(m_selectchracterUID))
                return null;
            return m_seizerPartyPetList[m_selectchracterUID];
        }
    }
    public List<SeizerPartyPet> GetOldSelectPartyList
    {
        get
        {
            if (!m_seizerPartyPetList.ContainsKey(m_oldselectcharacterUID))
                return null;
            return m_seizerPartyPetList[m_oldselectcharacterUID];
        }
    }

    /// <summary>
    /// Uses the current character uid, or the previous one when current is 0, and searches the user
    /// info characters for it. Returns null if none matches.
    /// </summary>
    public CharacterDataInfo GetCurrentDataInfo
    {
        get
        {
            PKT_GetUserInfoResult pktUser = cPacketManager.Instance.GetUserInfoResult();
            long finduid = m_selectchracterUID == 0 ? m_oldselectcharacterUID : m_selectchracterUID;
            CharacterDataInfo data = pktUser.Characters.Find(delegate(CharacterDataInfo x)
            {
                return x.CharacterUID == finduid;
            });
            return data;
        }
    }

    /// <summary>
    /// Shared buffer behind both CurrentPetInfoList and OldPetInfoList. Each read clears and
    /// refills it, so a list obtained earlier changes on the next read.
    /// </summary>
    List<PetInfo> m_petinfoList = new  List<PetInfo>();
    public List<PetInfo> CurrentPetInfoList
    {
        get
        {
            GetCurrentPetInfo(true);
            return m_petinfoList;
        }
    }
    public List<PetInfo> OldPetInfoList
    {
        get
        {
            GetCurrentPetInfo(false);
            return m_petinfoList;
        }
    }

    /// <summary>
    /// Fills the buffer from the current or previous character's party pets in list order. The
    /// buffer stays empty when that uid is 0 or has no party.
    /// </summary>
    void GetCurrentPetInfo(bool current)
    {
        m_petinfoList.Clear();

        if (current && m_selectchracterUID == 0)
            return;

        if (!current && m_oldselectcharacterUID == 0)
            return;

        long uid = current ? m_selectchracterUID : m_oldselectcharacterUID;

        if (!m_seizerPartyPetList.ContainsKey(uid))
            return;

        List<SeizerPartyPet> list = m_seizerPartyPetList[uid];
        foreach (SeizerPartyPet info in list)
        {
            PetInfo petinfo = info.GetPetInfo();
            m_petinfoList.Add(petinfo);
        }
    }
    /// <summary>
    /// Appends a copy of info at slot array to the current character's party, creating the list
    /// when absent. There is no duplicate check and no re-sort, and with no character selected the
    /// entry goes under uid 0.
    /// </summary>
    public void AddCurrentPetInfo(PetInfo info , int array)
    {
        if (!m_seizerPartyPetList.ContainsKey(m_selectchracterUID))
        {
            List<SeizerPartyPet> list = new List<SeizerPartyPet>();
            SeizerPartyPet petInfo = new SeizerPartyPet();
            petInfo.Clone(m_selectchracterUID, info, array);
            list.Add(petInfo);
            m_seizerPartyPetList.Add(m_selectchracterUID, list);
        }
        else
        {
            SeizerPartyPet petInfo = new SeizerPartyPet();
            petInfo.Clone(m_selectchracterUID, info, array);
            m_seizerPartyPetList[m_selectchracterUID].Add(petInfo);
        }
    }

    

    public SeizerTowerInfoProperty CurrentTowerInfoProerty
    {
        get
        {
            return SeizerTowerInfoTable.GetTowerInfoProerty(SelectTowerID);
        }
    }
    /// <summary>
    /// Looks up control data by the selected tower's type and its Level.
    /// </summary>
    public SeizerTowerControlProperty CurrentTowerControlProperty
    {
        get
        {
            return SeizerTowerControlTable.GetTowerControlProperty((int)CurrentTowerInfoProerty.TowerType, Level);
        }
    }

    /// <summary>
    /// The server-reported level of the selected tower, or the table's DefaultLevel when the server
    /// sent no tower with that id.
    /// </summary>
    public int Level
    {
        get
        {
            SeizerTowerInfoProperty pro = CurrentTowerInfoProerty;
            int level = 0;
            if (!TowerInfoList.ContainsKey(pro.ID))
                level = pro.DefaultLevel;
            else
                level = TowerInfoList[pro.ID].Level;
            return level;
        }
    }

    /// <summary>
    /// Hides the base static handler. It only raises the panel event for this packet id and returns
    /// 0.
    /// </summary>
    public static new  int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "GetSeizerInfoResult");
        return 0;
    }

    net.fenreto.dreamc.proto.Proto_GetSeizerInfoResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_GetSeizerInfoResult();

    public override object getPayload() {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public List<SeizerRankTower> RankTowerList
    {
        get
        {
            return m_PayLoad.rankTowerInfoList;
        }
    }

    /// <summary>
    /// Returns the payload's own list, so the next response replaces what callers see.
    /// </summary>
    public List<GuildSeizerTowerDonate> ListGuildSeizerTowerDonate
    {
        get
        {
            return m_PayLoad.towerDonate;
        }
    }

    public List<GuildSeizerTowerDonateMember> MyListGuildSeizerTowerDonateMember
    {
        get
        {
            return m_PayLoad.myTowerDonateMember;
        }
    }

    /// <summary>
    /// True if any entry in the player's own donate list has this userId.
    /// </summary>
    public bool IsMySupportUser(long uid)
    {
        GuildSeizerTowerDonateMember info = MyListGuildSeizerTowerDonateMember.Find(delegate (GuildSeizerTowerDonateMember x)
        {
            return x.userId == uid;
        });

        return info != null;
    }

    public List<GuildSeizerTowerDonateMember> OtherListGuildSeizerTowerDonateMember
    {
        get
        {
            return m_PayLoad.otherTowerDonateMember;
        }
    }

    /// <summary>
    /// True only when the first entry with this userId in the other list has a nonzero donateState.
    /// </summary>
    public bool IsOtherSupportUser(long uid)
    {
        bool bIsOtherSupportUser = false;

        GuildSeizerTowerDonateMember info = OtherListGuildSeizerTowerDonateMember.Find(delegate (GuildSeizerTowerDonateMember x)
        {
            return x.userId == uid;
        });

        if (info != null)
        {
            if (info.donateState != 0)
            {
                bIsOtherSupportUser = true;
            }
        }

        return bIsOtherSupportUser;
    }


    /// <summary>
    /// Checks by PetUID2, the key used for tower pets.
    /// </summary>
    public bool IsSeizerTowerPet(long uid)
    {
        return m_SeizerTowerPetList.ContainsKey(uid);
    }

    /// <summary>
    /// Looks in one character's party only. The overload below searches every character.
    /// </summary>
    public bool IsSeizerPartyPet(long charUid, long uid)
    {
        if (!m_seizerPartyPetList.ContainsKey(charUid))
            return false;

        return m_seizerPartyPetList[charUid].Find(delegate(SeizerPartyPet x) { return x.PetUID == uid; }) != null;
    }

    public bool IsSeizerPartyPet(long uid)
    {
        foreach (KeyValuePair<long, List<SeizerPartyPet>> pair in m_seizerPartyPetList)
        {
            if(pair.Value.Find(x=>x.PetUID == uid)!=null)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Adds a tower pet built from info only when its uid is new. An existing entry is left
    /// unchanged.
    /// </summary>
    public void AddSeizerTowerPetList(PetInfo info, int ArrayIndex, int TowerID)
    {
        if (!m_SeizerTowerPetList.ContainsKey(info.PetUID))
        {
            SeizerTowerPet seizerTowerPet = new SeizerTowerPet();
            seizerTowerPet.PetUID2 = info.PetUID;
            seizerTowerPet.ArrayIndex = ArrayIndex;
            seizerTowerPet.TowerID = TowerID;
            seizerTowerPet.PetIndex = info.PetIndex;
            seizerTowerPet.EnchantLevel = info.EnchantLevel;

            m_SeizerTowerPetList.Add(seizerTowerPet.PetUID2, seizerTowerPet);
        }
    }

    /// <summary>
    /// Creates the character's list if needed, then appends a pet with only uid and slot set,
    /// unless that uid is already there. The list is not re-sorted.
    /// </summary>
    public void AddSeizerPartyPetList(long charUid, long petUID, int nArray)
    {
        if (!m_seizerPartyPetList.ContainsKey(charUid))
        {
            List<SeizerPartyPet> partyPetList = new List<SeizerPartyPet>();
            m_seizerPartyPetList.Add(charUid, partyPetList);
        }

        SeizerPartyPet FindPartyPet = m_seizerPartyPetList[charUid].Find(delegate(SeizerPartyPet x) { return x.PetUID == petUID; });
        
        if (FindPartyPet == null)
        {
            FindPartyPet = new SeizerPartyPet();
            FindPartyPet.PetUID = petUID;
            FindPartyPet.ArrayIndex = nArray;
    
            m_seizerPartyPetList[charUid].Add(FindPartyPet);
        }
    }

    /// <summary>
    /// Does nothing when the uid is absent.
    /// </summary>
    public void DeleteSeizerTowerPetList(long petUID)
    {
        if (m_SeizerTowerPetList.ContainsKey(petUID))
        {
            m_SeizerTowerPetList.Remove(petUID);
        }
    }

    /// <summary>
    /// Removes every entry with that pet uid. An emptied list stays in the table.
    /// </summary>
    public void DeleteSeizerPartyPetList(long charUid, long petUID)
    {
        if (m_seizerPartyPetList.ContainsKey(charUid))
        {
            m_seizerPartyPetList[charUid].RemoveAll(delegate(SeizerPartyPet x) { return x.PetUID == petUID; });
        }
    }
}
