/*
 * Runs the ranking-battle mode as a PetBattlePlayState. Enter resets the kill counts and world
 * flags, loads the ranking scene unless it is already loaded, then initialises data. The player's
 * side comes from the cached seizer-info and user-info packets: the previously selected hero plus
 * its saved pets. The opponent side comes from the cached rank-battle match packet. The local pet
 * formation is read from PlayerPrefs and packed into SendFormation. SendFinishMode reports the
 * outcome to the server.
 */
using UnityEngine;
using System.Collections.Generic;

using net.fenreto.dreamc.proto;

public class SeizerRankingModeState : PetBattlePlayState 
{
	/// <summary>
	/// Holds the packed formation, one 4-bit slot per position, filled by SetSendFomation.
	/// </summary>
	long m_sendFormation	= 0;
	private void Awake()
	{
		Statetype = StateType.Game_SeizerRankingModeState;
		UIIndex = 0;
		UIPrefabsName = "GameSquence/PVP_Packet";
	}
	
	public override void Enter()
	{
		m_myteamdeadCount = 0;
		m_otherteamdeadCount = 0;
		WorldManager.Instance.StopFight = false;
		WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_None;
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_SeizerRanking;

		// When the scene must change, music stops and friendly nav agents are disabled before the
		// world is cleared, and LoadDone is set as the loader callback. Otherwise condition UIs
		// are reset and LoadDone runs at once with null.
		if(Main.Instance.LoadedLevelName() != DCSceneLoader.SEIZER_RANKING_SCENE_NAME)
		{
			SoundManager.Instance.StopMusic();
			foreach(Character character in WorldManager.Instance.Friendly)
			{
				if(null == character)
					continue;
				character.NavAgent.enabled = false;
			}
			WorldManager.Instance.ClearWorld();
			
			DCSceneLoader.Instance.loadingdonecallback = LoadDone;
			DCSceneLoader.Instance.LoadStage = DCSceneLoader.SEIZER_RANKING_SCENE_NAME;
		}
		else
		{
			foreach(ConditionUI condition in WindowManager.Instance.ConditionUIs)
			{
				condition.OldMod = WorldManager.BattleMod.BattleMod_None;
			}
			LoadDone(null);
		}

		InitData();
	}

	protected override void InitMyTeam()
	{
		PKT_GetSeizerInfoResult pkt = cPacketManager.Instance.GetSeizerInfoResult();
		PKT_GetUserInfoResult userinfopkt	= cPacketManager.Instance.GetUserInfoResult();
		int selectidx = 0;
		// Finds the index of the previously selected character. If none matches, selectidx ends
		// equal to the character count, and that index is passed on.
		for (; selectidx < userinfopkt.Characters.Count; ++selectidx)
		{
			if(pkt.OldSelectCharacterUID == userinfopkt.Characters[selectidx].CharacterUID)
				break;
		}
		m_heroCharacter = GameObjGenerator.Instance.CreateHeroObject(selectidx);

		WorldManager.Instance.MainCharacter = m_heroCharacter;
		GameObject initPos		= GameObject.Find(MY_TEAM_POS[0]);
		// The agent is off while the hero is moved, so the direct position write is not overridden
		// by navigation. It is turned back on afterwards.
		m_heroCharacter.NavAgent.enabled   = false;
		m_heroCharacter.transform.position			= initPos.transform.position;
		// Adds a 180-degree turn around Y, so the hero faces the opposite way from the spawn
		// marker.
		m_heroCharacter.transform.localRotation	= initPos.transform.localRotation*Quaternion.Euler(0.0f, 180.0f, 0.0f) ;
		m_heroCharacter.MaxStat();
		m_heroCharacter.SetHPInfoBar(true);
		m_heroCharacter.Hero	= true;
		m_heroCharacter.NavAgent.enabled   = true;
		m_heroCharacter.PartyMember = true;
		m_myTeam.Add(m_heroCharacter, initPos.transform.position);
		InitMyTeamParty();
		foreach(Character item in m_myTeam.Keys)
		{
			SetCharacterLayer(item, true);
		}
	}

	protected override void InitMyTeamParty()
	{
		MyPetDic.Clear();
		
		PKT_GetSeizerInfoResult seizerInfo	= cPacketManager.Instance.GetSeizerInfoResult();
		
		List<SeizerPartyPet>  listPetInfo	= seizerInfo.GetOldSelectPartyList;
		// With no pet list the method returns before the formation calls, so SendFormation keeps
		// whatever value it already held.
		if (listPetInfo == null) return;
		Character ch				= m_heroCharacter;
		
		ch.PartyPetList.Clear();
		
		for(int i = 0; i < listPetInfo.Count; ++i)
		{
			PetInfo info = listPetInfo[i].GetPetInfo();

			if(null == info)
				continue;
			
			// Every pet spawns at the hero's team marker, or at the origin with no rotation if the
			// marker is missing.
			GameObject initPos	= GameObject.Find(MY_TEAM_POS[0]);
			Vector3 pos;
			Quaternion rot;
			if (null == initPos)
			{
				pos						= Vector3.zero;
				rot						= Quaternion.identity;
			}
			else
			{
				pos						= initPos.transform.position;
				rot						= initPos.transform.rotation;
			}
			
			Character character			= SetMember(pos, rot, info, true);
			
			if(null == character)
				continue;
			character.transform.position	= pos;
			character.Chrdatainfo.CharacterUID	= info.PetUID;
			character.RanDomSkill			= true;
			character.ResetEquipAttributeItem(info);
			character.PetOwner				= ch;
			
			ch.PartyPetList.Add(character);
			
			if(null != character.Property)
				PreAnimationLoad(character.Property);
			// Keys are list indices, so pets that are skipped leave gaps in MyPetDic.
			MyPetDic.Add(i, character);
		}
		
		PartyManager.Instance.PetPartyFomationList(ch.PartyPetList);
		SetSendFomation();
	}

	public long SendFormation
	{
		get { return m_sendFormation; }
	}

	void SetSendFomation()
	{
		// The key joins the hero's character index and the selected formation number, for example
		// Seizer_Formation_2_1. The default order is 0,1,2,3,4,5.
		string fomationKey		= string.Format("{0}_{1}_{2}", "Seizer_Formation", m_heroCharacter.CharacterIndex, PlayerPrefs.GetInt("Seizer_Select_Formation"));
		string fomation			= PlayerPrefs.GetString(fomationKey, "0,1,2,3,4,5");
		List<string> decodeList	= new List<string>(fomation.Split(','));

		m_sendFormation			= 0;
		for(int i=0; i<decodeList.Count; ++i)
		{
			long offset			= long.Parse(decodeList[i]);
			// Entry i fills bits 4i upward, so the default list packs to 0x543210. A value above
			// 15 overlaps the next slot, and long.Parse throws on a non-numeric entry.
			m_sendFormation |= offset << ((i*4) & 63);
		}
	}

	protected override void InitOtherTeam()
	{
		// The opponent's character and pets come from the match packet cached under this ID.
		PKT_FindRankBattleSeizerResult pkt			= cPacketManager.Instance.Allocate<PKT_FindRankBattleSeizerResult>((uint)ePacketID.PKT_FindRankBattleSeizerResult);
		m_OtherTeamLeader										= pkt.BattleCharacterInfo.UserUID;
		OtherPetDic.Clear();
		
		List<Character> list						= new List<Character>();
		Transform trans								= GameObject.Find(OTHER_TEAM_POS[0]).transform;
		OtherTeamHero										= SetMember(trans.position, trans.rotation, pkt.BattleCharacterInfo, false);
		int idx										= 0;
		
		foreach(PetInfo info in pkt.BattlePetList)
		{
			GameObject initPos	= GameObject.Find(OTHER_TEAM_POS[0]);
			Vector3 pos;
			Quaternion rot;
			if (null == initPos)
			{
				pos						= Vector3.zero;
				rot						= Quaternion.identity;
			}
			else
			{
				pos						= initPos.transform.position;
				rot						= initPos.transform.rotation;
			}
			// Opposing pets spawn at the opponent marker, or at the origin if it is missing.
			Character character			= SetMember(pos, rot, info, false);
			
			if(null == character)
				continue;
			character.transform.position	= pos;
			character.Chrdatainfo.CharacterUID	= info.PetUID;
			character.RanDomSkill			= true;
			character.ResetEquipAttributeItem(info);
			character.PetOwner				= OtherTeamHero;
			
			if(null != character.Property)
				PreAnimationLoad(character.Property);
			OtherPetDic.Add(idx, character);
			list.Add(character);
			// idx advances only for pets that were created, so OtherPetDic keys stay contiguous.
			idx++;
		}
		
		// Opponent pets take their formation from the packet, not from PlayerPrefs.
		PartyManager.Instance.PetPartyFomationList(list, pkt.GetPartyFomation());
		
		foreach(Character item in m_theirTeam.Keys)
		{
			SetCharacterLayer(item, false);
		}
	}

	protected override void SendFinishMode()
	{
		bool bWin =false;
		// Any outcome other than Win, including a draw, is reported as a loss.
		if (VictoryState == PvpKillState.eVictoryState.Win)
		{
			bWin = true;
		}
		// The defence-history index from SeizerManager is sent together with the win flag.
		int historyDefindex = SingletonMonoBehaviour<SeizerManager>.Instance.GetSeizerMyTeamResult();
		cLinkManager.Instance.FinishRankBattleSeizer(historyDefindex, bWin);
	}

	protected override Transform GetEffectTrans()
	{
		return SeizerRankWindow.Instance.transform;
	}

	protected override Character GetCameraTarget()
	{
		return m_heroCharacter;
	}
}
