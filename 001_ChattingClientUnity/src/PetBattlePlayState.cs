/*
 * Runs the pet-versus-pet battle. Enter loads the battle scene, or reuses it when it is already
 * loaded, and resets world and match state. Both teams of up to five pets are spawned from the
 * user-info packet and the opponent start packet. Each pet is built from its character table row,
 * registered with the world and put into the inherited team maps. Slot-indexed dictionaries are
 * also kept for the panel to bind HP and skills. On finish, the win and computed points are sent
 * to the server, and Exit destroys every spawned character.
 */
using UnityEngine;
using nTypesID;
using System.Collections.Generic;
using System;
using System.Linq;

public class PetBattlePlayState : PvpKillState
{
    /// <summary>
    /// Pet slots per team; position object names are read at slot + 1, because index 0 is the
    /// hero's spot.
    /// </summary>
    private const int PARTY_COUNT = 5;
    #region ==============================Event Variable
    #endregion
    #region ==============================NonEventVariable
    private const float m_moverate = 1.5f;

    /// <summary>
    /// Kept so pets spawned after a toggle start with the chosen auto-skill setting.
    /// </summary>
    bool autoskillPlay;
    /// <summary>
    /// Keys are pet slot positions 0–4; slots with no pet, or whose spawn failed, have no key.
    /// </summary>
    private Dictionary<int, Character> m_mypetDic = new Dictionary<int, Character>();
    private Dictionary<int, Character> m_otherpetDic = new Dictionary<int, Character>();
    #endregion

    #region ==============================Event Fuction
    #endregion

    public PetBattlePlayState()
    {
    }

    void Awake()
    {
        Statetype = StateType.Game_PetBattlePlayState;
        UIIndex = 0;
        UIPrefabsName = "GameSquence/PVP_Packet";
        TransParentBack = false;
    }

    public override void Enter()
    {
		DCSceneLoader.Instance.InitPetBattleScene();
		m_myteamdeadCount = 0;
        m_otherteamdeadCount = 0;

        WorldManager.Instance.StopFight = false;
        WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_None;
        WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_PetBattle;
        
        
        // With another scene loaded, this stops music, disables friendly nav agents before
        // clearing the world, then requests the battle scene with LoadDone as its completion
        // callback. With the scene already loaded, it resets each condition UI's mode and calls
        // LoadDone at once.
        if(Main.Instance.LoadedLevelName() != DCSceneLoader.Instance.GetPetBattleScene())
        {
            SoundManager.Instance.StopMusic();
            foreach(Character friendchr in WorldManager.Instance.Friendly)
            {
                if(friendchr == null)
                {
                    continue;
                }
                friendchr.NavAgent.enabled = false;
            }
            
            
            WorldManager.Instance.ClearWorld();

            DCSceneLoader.Instance.loadingdonecallback = LoadDone;
            DCSceneLoader.Instance.LoadStage = DCSceneLoader.Instance.GetPetBattleScene();
        }
        else
        {
            foreach(ConditionUI uiobj in WindowManager.Instance.ConditionUIs)
            {
                uiobj.OldMod = WorldManager.BattleMod.BattleMod_None;
            }
            
            LoadDone(null);
        }

        InitData();
    }

    protected void InitData()
    {
        WorldManager.Instance.SetSummonCharacter();
        WorldManager.Instance.ResetDataInfo();

        VictoryState = eVictoryState.None;

        m_myteamdeadCount = 0;
        m_otherteamdeadCount = 0;
        m_setuppvpPlay = false;

        PvpModeState pvpstate = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game,StateType.Game_PvpModeState);
        // Resets the pvp mode state's flag at the start of each match.
        pvpstate.IsSendPetPvpInfo = false;
        
    }

    /// <summary>
    /// Instantiates and immediately destroys one copy of each effect prefab named in the damage
    /// condition table. Names are deduplicated through the list, empty names are ignored, and
    /// prefabs that fail to load are skipped.
    /// </summary>
    private void InitPrefabs()
	{
		List<string> prefabslist = new List<string>();
		foreach(DamageConditionProperty prop in Table<DamageConditionTable, DamageConditionProperty>.DataList)
		{
			if(string.IsNullOrEmpty(prop.m_prefabName) == true)
			{
				continue;
			}
			
			if(prefabslist.Contains(prop.m_prefabName))
			{
				continue;
			}
			
			prefabslist.Add(prop.m_prefabName);

            string path = string.Format("Resources/Effects/{0}", prop.m_prefabName);
            GameObject effectobj = ResourceManager.Instance.RetrieveObject<GameObject>(path);
			
			if(effectobj == null)
			{
				continue;
			}

            GameObject parobj = Instantiate(effectobj) as GameObject;
			Destroy(parobj);
		}
	}

    public override void Exit()
    {
        base.Exit();

        // Destroys both teams' spawned characters, skipping null keys, and clears the maps so the
        // next Enter starts empty.
        foreach (Character ch in m_myTeam.Keys)
        {
            if (ch == null)
            {
                continue;
            }
            Destroy(ch.gameObject);
        }
        m_myTeam.Clear();

        foreach (Character ch in m_theirTeam.Keys)
        {
            if (ch == null)
            {
                continue;
            }
            Destroy(ch.gameObject);
        }
        m_theirTeam.Clear();

        MouseInput.Instance.NoneCharacterTarget = null;

        RemoveUIPrefabs();
        ResetEnviroment();
    }
    protected override void InitMyTeam()
    {
        // The hero is placed at position 0, turned 180° about Y, with navigation and AI combat
        // switched off.
        m_heroCharacter = GameObjGenerator.Instance.CreateHeroObject();
        WorldManager.Instance.MainCharacter = m_heroCharacter;
        
        GameObject obj = GameObject.Find(MY_TEAM_POS[0]);
        m_heroCharacter.NavAgent.enabled = false;
        m_heroCharacter.transform.position = obj.transform.position;
        m_heroCharacter.transform.localRotation = obj.transform.localRotation * Quaternion.Euler(0, 180, 0);
        
        m_heroCharacter.AICombat.enabled = false;
        
        // Cleared so InitMyTeamParty can refill it with only this match's pets.
        m_heroCharacter.PartyPetList.Clear();
        InitMyTeamParty();

        foreach (Character ch in m_myTeam.Keys)
        {
            SetCharacterLayer(ch, true);
        }
    }

    protected override Character GetCameraTarget()
    {
        return null;
    }

    public Dictionary<int, Character> MyPetDic { get { return m_mypetDic; } }
    public Dictionary<int, Character> OtherPetDic { get { return m_otherpetDic; } }

    /// <summary>
    /// Spawns each of the player's pets at position object slot + 1, falling back to the origin
    /// when the object is missing. Each pet is attached to the hero's party and recorded under its
    /// slot in m_mypetDic. Empty pets or unknown table rows leave their slot absent, which
    /// InitPetSkill checks with ContainsKey.
    /// </summary>
    protected override void InitMyTeamParty()
    {
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();

        m_mypetDic.Clear();
        for (int count = 0; count < PARTY_COUNT; ++count)
        {
            PetInfo petInfo = packet.GetPetBattlePetInfo(count);

            if (petInfo == null)
            {
                continue;
            }

            Vector3 position;
            Quaternion rotation;
            GameObject obj = GameObject.Find(MY_TEAM_POS[count + 1]);
            if (obj == null)
            {
                position = Vector3.zero;
                rotation = new Quaternion(0, 0, 0, 0) * Quaternion.Euler(0, 180, 0);
            }
            else
            {
                position = obj.transform.position;
                rotation = obj.transform.rotation * Quaternion.Euler(0, 180, 0);
            }

            Character petChrInfo = SetMember(position, rotation, petInfo, true);

            if (petChrInfo == null)
            {
                continue;
            }

            petChrInfo.transform.position = position;
            petChrInfo.Chrdatainfo.CharacterUID = petInfo.PetUID;
            // Newly spawned pets take the current auto-skill flag.
            petChrInfo.RanDomSkill = autoskillPlay;
            petChrInfo.ResetEquipAttributeItem(petInfo);
            petChrInfo.PetOwner = m_heroCharacter;
            petChrInfo.CameraSkillEffectCharacter = true;
            m_heroCharacter.PartyPetList.Add(petChrInfo);

            if(petChrInfo.Property != null)
            {
                PreAnimationLoad(petChrInfo.Property);
            }

            m_mypetDic.Add(count, petChrInfo);
        }
    }

    protected void PreAnimationLoad(CharacterProperty property)
    {
        if(property == null)
        {
            return;
        }

        SeizerManager.PreLoadDefaultAnimation(property.SkillID, property.AnimationFolder);
        SeizerManager.PreLoadAnmationEffect(property.Prefab);
    }

    protected override void InitOtherTeam()
    {
        PKT_StartPetPvpResult pack = (PKT_StartPetPvpResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartPetPvpResult);

        m_OtherTeamLeader = pack.Opponent.m_UserUID;

        m_otherpetDic.Clear();
        Character petOwnerChr = null;
        for (int count = 0; count < PARTY_COUNT; ++count)
        {
            PetInfo petInfo = pack.Opponent.GetPetInfo(count);
            if (petInfo == null)
            {
                continue;
            }
            Vector3 position;
            Quaternion rotation;
            GameObject obj = GameObject.Find(OTHER_TEAM_POS[count + 1]);
            if (obj == null)
            {
                position = Vector3.zero;
                rotation = new Quaternion(0, 0, 0, 0) * Quaternion.Euler(0, 180, 0);
            }
            else
            {
                position = obj.transform.position;
                rotation = obj.transform.rotation * Quaternion.Euler(0, 180, 0);
            }

            Character chrInfo = SetMember(position, rotation, pack.Opponent.GetPetInfo(count), false);
            if (chrInfo == null)
            {
                continue;
            }

			// The first opponent pet that spawns becomes the owner: its owner is cleared and later
			// pets join its party list. For example, with pets at slots 1, 2 and 4, the slot-1 pet
			// owns the other two.
			if(petOwnerChr == null)
			{
                petOwnerChr = chrInfo;
                petOwnerChr.PetOwner = null;
                petOwnerChr.PartyPetList.Clear();
			}

			chrInfo.transform.position = position;
            chrInfo.Chrdatainfo.CharacterUID = petInfo.PetUID;
            // Opponent pets always pick skills automatically, whatever the player's toggle.
            chrInfo.RanDomSkill = true;
            chrInfo.ResetEquipAttributeItem(petInfo);

            if (chrInfo.Property != null)
            {
                PreAnimationLoad(chrInfo.Property);
            }

			if(petOwnerChr != chrInfo)
			{
                chrInfo.PetOwner = petOwnerChr;
                petOwnerChr.PartyPetList.Add(chrInfo);
			}

			m_otherpetDic.Add(count, chrInfo);
		}

        foreach (Character ch in m_theirTeam.Keys)
        {
            SetCharacterLayer(ch, false);
        }
    }

    /// <summary>
    /// Sets the layer and HP bar by side. Only the player's pets are registered as friendly and
    /// party members, and each pet enters its side's team map with its spawn position.
    /// </summary>
    void AddTeam(Character chrinfo, Vector3 position, bool myteam)
    {
        GameUtil.SetGameObjectLayer(chrinfo, myteam);
        chrinfo.SetHPInfoBar(myteam);

        if (myteam)
        {
            chrinfo.PartyMember = true;
            WorldManager.Instance.AddFriendlyCharacter(chrinfo);

            m_myTeam.Add(chrinfo, position);
        }
        else
        {
            chrinfo.PartyMember = false;
            m_theirTeam.Add(chrinfo, position);
        }
    }   


    /// <summary>
    /// Deep-copies the character table row into a Monster, spawns it with the given data, then
    /// overrides level and name. A missing row returns null with nothing spawned or added to a
    /// team.
    /// </summary>
    protected Character SetMember(Vector3 position, Quaternion rotate, CharacterDataInfo datainfo, bool myteam)
    {
        Monster monsterinfo = new Monster();
        CharacterProperty chrproperty = Table<CharacterTable, CharacterProperty>.GetProperty((int)datainfo.Index);

        if (chrproperty == null)
        {
            return null;
        }

        GameUtil.DeepCopy(chrproperty, monsterinfo);
        monsterinfo.Name = "Player";
        monsterinfo.position = position;
        // Stores yaw + 180. For example, a spot at yaw 90, already flipped to 270 by the caller,
        // is stored as 450.
        monsterinfo.rotation = rotate.eulerAngles.y + 180;
        
        Character chrinfo = GameObjGenerator.Instance.generateCharacter(monsterinfo, datainfo);
        
        chrinfo.Property.Level = datainfo.CharLevel;
        chrinfo.Property.Name = chrproperty.Name;
        WorldManager.Instance.AddCharacter(chrinfo);
        chrinfo.SecureCharacter = true;

        AddTeam(chrinfo, position, myteam);
        
        return chrinfo;
    }

    /// <summary>
    /// Same flow as the overload above, but builds a fresh CharacterDataInfo with new enchant and
    /// skill records and sets UserUID to the pet's UID.
    /// </summary>
    protected Character SetMember(Vector3 position, Quaternion rotate, PetInfo pet, bool myteam)
    {
        Monster monsterinfo = new Monster();
        
        CharacterDataInfo datainfo = new CharacterDataInfo();
        
        CharacterProperty chrproperty = Table<CharacterTable, CharacterProperty>.GetProperty(pet.PetIndex);

        if (chrproperty == null)
        {
            return null;
        }

        GameUtil.DeepCopy(chrproperty, monsterinfo);

        s_CharacterEnchant CEnchant = new s_CharacterEnchant();
        s_SkillEnchant SEnchant = new s_SkillEnchant();

        datainfo.Enchant = CEnchant;
        datainfo.Skill = SEnchant;

        monsterinfo.Name = "Player";
        monsterinfo.position = position;
        monsterinfo.rotation = rotate.eulerAngles.y + 180;

        datainfo.UserUID = pet.PetUID;
        Character chrinfo = GameObjGenerator.Instance.generateCharacter(monsterinfo, datainfo);

        chrinfo.Property.Level = pet.Level;
        chrinfo.Property.Name = chrproperty.Name;
        WorldManager.Instance.AddCharacter(chrinfo);
        chrinfo.SecureCharacter = true;

        AddTeam(chrinfo, position, myteam);
        
        return chrinfo;
    }

    protected override void SendFinishMode()
    {
        // Only Win counts as a win; every other state, None included, is sent as a loss.
        bool win = false;
        if(VictoryState == eVictoryState.Win)
        {
            win = true;
        }

        PKT_GetPetPvpInfoResult petPvpinfo = cPacketManager.Instance.GetPetPvpInfoResult();
        // Points come from this result, the previous game's stored result, and both teams.
        int getwinpoint = (int)PetBattleVariableTable.GetWinPoint(win, petPvpinfo.IsLastGameWin, MyTeam, TheirTeam);
        cLinkManager.Instance.SendFinishPetPvp(win, getwinpoint);
    }

    /// <summary>
    /// Updates every spawned own pet and keeps the flag for pets spawned later.
    /// </summary>
    public void ClickAutoSkill(bool autoskill)
    {
        autoskillPlay = autoskill;
        
        foreach(Character pet in m_mypetDic.Values)
        {
            pet.RanDomSkill = autoskill;
        }
    }
}
