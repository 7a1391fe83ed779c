/*
 * World map state for seizer mode. Enter builds a map of which towers can be reached, starting
 * from tower 1 and using the server's tower list. It then loads the lobby scene, and LoadDone sets
 * up the main sequence and tower view. The map is stored twice: the current map and a snapshot
 * from an earlier visit. Towers found only in the current map count as newly possible until
 * CompletedNewSeizer or CheckCompleteNewSeizerTower adds them to the snapshot. Exit clears the
 * build guard so the next visit rebuilds the map. A pending revenge target can be set and is sent
 * once by SendRevenge.
 */
using System.Collections.Generic;
using UnityEngine;

public class SeizerMainState : GameState
{
	private long m_revengeUID;
	private long m_revengelogIndex;
	private PvpModeState m_modeState;

	private bool m_towerView;
	private SeizerMainSequence m_mainsequence;
	private bool m_checkroadMap;

	/// <summary>
	/// Current map: tower id to AREA (held or the player's base), SEIZER (can be attacked) or DONT
	/// (held but not a normal tower).
	/// </summary>
	private Dictionary<int, CheckRoadMapType> m_roadmapList = new Dictionary<int, CheckRoadMapType>();
	/// <summary>
	/// Snapshot of an earlier map; null until the first build.
	/// </summary>
	private Dictionary<int, CheckRoadMapType> m_oldroadmapList;
	public enum CheckRoadMapType
	{
		AREA,
		SEIZER,
		DONT
	}

	public SeizerMainState()
	{
		
	}

	public long RevengeUID
	{
		set
		{
			m_revengeUID = value;
		}
	}

	public long RevengeLogIndex
	{
		set
		{
			m_revengelogIndex = value;
		}
	}
	
	public bool TowerView
	{
		get
		{
			return m_towerView;
		}
		set
		{
			m_towerView = value;
			// Before LoadDone creates the sequence, the value is only stored.
			if (m_mainsequence != null)
			{
				m_mainsequence.SetTowerView(value);
			}
		}
	}
	
	private void Awake()
	{
		Statetype = StateType.Game_SeizerMainState;
		UIPrefabsName = "GameSquence/Seiger_WordMode";
		TransParentBack = false;
	}
	
	public override void Enter()
	{
		CheckRoadMap();
		UIMainPanel.Instance.SeizerNewView = false;
		DCSceneLoader.Instance.LoadCharacterPosition("Lobby/Lobby02", LoadDone);
		SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerMode = true;
		SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerStage = false;
	}

	private void CheckRoadMap()
	{
		// Runs once per visit; Exit sets the guard back to false.
		if (m_checkroadMap)
		{
			return;
		}
		// On later visits the snapshot becomes a copy of the map from the last visit, taken before
		// that map is cleared.
		if (m_oldroadmapList != null)
		{
			m_oldroadmapList = null;
			m_oldroadmapList = new Dictionary<int, CheckRoadMapType>(m_roadmapList);
		}
		m_checkroadMap = true;
		m_roadmapList.Clear();
		PKT_GetSeizerInfoResult seizerresult = cPacketManager.Instance.GetSeizerInfoResult();
		Dictionary<int, bool> passedlist = new Dictionary<int, bool>();
		CheckRoadMap(seizerresult.TowerInfoList, ref m_roadmapList, 1, ref passedlist);
		// On the first build the snapshot equals the new map, so no tower counts as new.
		if (m_oldroadmapList == null)
		{
			m_oldroadmapList = new Dictionary<int, CheckRoadMapType>(m_roadmapList);
		}

	}

	/// <summary>
	/// True when the tower is in the current map but not in the snapshot; entries of any type
	/// count, DONT included.
	/// </summary>
	public bool IsNewSeizerPossible(int towerid)
	{
		if (m_oldroadmapList == null)
		{
			return false;
		}
		if (!m_oldroadmapList.ContainsKey(towerid) && m_roadmapList.ContainsKey(towerid))
		{
			return true;
		}
		return false;
	}

	public void CompletedNewSeizer(int towerid)
	{
		// Duplicates are ignored; the tower is marked as seen with type SEIZER.
		if (m_oldroadmapList.ContainsKey(towerid))
		{
			return;
		}
		m_oldroadmapList.Add(towerid,CheckRoadMapType.SEIZER);
	}

	public void CheckCompleteNewSeizerTower(int towerid)
	{
		// The tower must be in the current map and not yet in the snapshot, or the dictionary call
		// throws.
		m_oldroadmapList.Add(towerid, m_roadmapList[towerid]);
	}

	/// <summary>
	/// Towers missing from the map and towers marked DONT both give false.
	/// </summary>
	public bool IsSeizerPossible(int towerid)
	{
		if (!m_roadmapList.ContainsKey(towerid))
		{
			return false;
		}
		return m_roadmapList[towerid] != CheckRoadMapType.DONT;
	}

	/// <summary>
	/// Depth-first walk over tower links. Every visited id goes into passedlist, even when it adds
	/// nothing to the map, so no tower is walked twice. LinkPoint holds linked tower ids, and 0
	/// means an empty slot.
	/// </summary>
	private void CheckRoadMap(Dictionary<int,SeizerTower> ownerlist, ref Dictionary<int, CheckRoadMapType> possibleroadlist, int linkindex, ref Dictionary<int,bool> passedlist)
	{
		passedlist.Add(linkindex,true);
		SeizerTowerInfoProperty info = SeizerTowerInfoTable.GetTowerInfoProerty(linkindex);
		// The player's base is always AREA, and the walk goes on into every linked tower not yet
		// visited.
		if (info.TowerType == SEIZER_TOWER_TYPE.MY_BASE)
		{
			possibleroadlist.Add(linkindex, CheckRoadMapType.AREA);
			for (int i = 0; i < info.LinkPoint.Length; i++)
			{
				int beforeLinkIndex = info.LinkPoint[i];
				if (beforeLinkIndex == 0)
				{
					continue;
				}
				if (passedlist.ContainsKey(beforeLinkIndex))
				{
					continue;
				}
				CheckRoadMap(ownerlist, ref possibleroadlist, beforeLinkIndex, ref passedlist);
			}
			return;
		}
		int nextLink = 0;
		for (int i = 0; i < info.LinkPoint.Length; i++)
		{
			int beforelink = info.LinkPoint[i];
			if (beforelink == 0)
			{
				continue;
			}
			// One bit per filled slot; for example links [3,0,5] give 0b101. Only whether the mask
			// is zero matters: a tower with no links is skipped.
			nextLink = nextLink | (1 << (i));
		}
		if (nextLink == 0)
		{
			return;
		}
		int nextnowlink = 0;
		for (int i = 0; i < info.LinkPoint.Length; i++)
		{
			int beforelink = info.LinkPoint[i];
			if (beforelink == 0)
			{
				continue;
			}
			// A slot counts as reached when the linked tower is already AREA in the map or is a
			// normal tower in the owned list. With links [3,0,5] and only 3 as AREA, the mask is
			// 0b001.
			if (possibleroadlist.ContainsKey(beforelink) && possibleroadlist[beforelink] == CheckRoadMapType.AREA)
			{
				nextnowlink = nextnowlink | (1 << (i));
			}
			else if (ownerlist.ContainsKey(beforelink) && ownerlist[beforelink].IsNormalTower())
			{
				nextnowlink = nextnowlink | (1 << (i));
			}
		}
		// An owned tower that is not normal is DONT whether or not it is reached. Otherwise a
		// reached tower is AREA if owned and SEIZER if not, and an unreached one gets no entry.
		if (ownerlist.ContainsKey(linkindex) && !ownerlist[linkindex].IsNormalTower())
		{
			possibleroadlist.Add(linkindex, CheckRoadMapType.DONT);
		}
		else if (nextnowlink != 0)
		{
			if (ownerlist.ContainsKey(linkindex))
			{
				possibleroadlist.Add(linkindex, CheckRoadMapType.AREA);
			}
			else
			{
				possibleroadlist.Add(linkindex, CheckRoadMapType.SEIZER);
			}
		}
		// The walk only goes on past a tower that a neighbour reaches, so the map grows out from
		// the base one link at a time.
		if (nextnowlink == 0)
		{
			return;
		}
		for (int i = 0; i < info.LinkPoint.Length; i++)
		{
			int beforelink = info.LinkPoint[i];
			if (beforelink == 0)
			{
				continue;
			}
			if (passedlist.ContainsKey(beforelink))
			{
				continue;
			}
			// Towers already in the map are not walked again.
			if (possibleroadlist.ContainsKey(beforelink))
			{
				continue;
			}
			CheckRoadMap(ownerlist, ref possibleroadlist, beforelink, ref passedlist);
		}
	}

	public override void DataReset()
	{
		TowerView = true;
		// Uses m_mainsequence, so LoadDone must have run first.
		m_mainsequence.InitMenu();
		m_mainsequence.SetPacketReceive();
		SingletonMonoBehaviour<MainBackground>.Instance.MainCameraEnable(false);
		SetTutorial();
	}

	public override void PreAction()
	{
		if (NewTutorialManager.Instance.isTutorial())
		{
			return;
		}
		// Jumps to the attack record only outside the tutorial, and only when the result reports
		// both a damaged tower and a plunder log.
		PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
		if (!result.ExistDamageTower)
		{
			return;
		}
		if (!result.IsExistPlunderLog)
		{
			return;
		}
		result.ExistDamageTower = true;
		IngamePlay.Instance.GotoSeizerAttackRecord();
	}

	public void SendRevenge()
	{
		// 0 means no revenge is pending. Both fields are cleared after sending, so each request
		// goes out once.
		if (m_revengeUID == 0)
		{
			return;
		}
		cLinkManager.Instance.FindRevengeSeizer(new object[] { m_revengeUID,m_revengelogIndex });
		m_revengeUID = 0;
		m_revengelogIndex = 0;
	}

	/// <summary>
	/// Callback from the lobby scene load. It builds the main sequence, then sets TowerView last so
	/// the setter can reach the sequence.
	/// </summary>
	private void LoadDone(GameObject obj)
	{
		if (m_modeState == null)
		{
			m_modeState = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game, StateType.Game_PvpModeState);
		}
		InGameState.InitPrefab();
		SingletonMonoBehaviour<MainBackground>.Instance.SetChangeBackGround(false);
		SingletonMonoBehaviour<MainBackground>.Instance.MainCameraEnable(false);
		m_mainsequence = SetUIPrefabs<SeizerMainSequence>();
		AddWindowFocus();
		// The alarm NPC check is skipped while a tutorial for this state is pending.
		if (!NewTutorialManager.Instance.IsStateTutorialCheck(myTutorialList))
		{
			IngamePlay.Instance.CheckAlramNpc();
		}
		TowerView = true;
	}

	public override void PreExit()
	{
		base.PreExit();
		TowerView = false;
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
		SingletonMonoBehaviour<SeizerManager>.Instance.StopCheckProduction();
		SingletonMonoBehaviour<MainBackground>.Instance.MainCameraEnable(true);
		// Clearing the guard makes the next Enter rebuild the road map.
		m_checkroadMap = false;
		SingletonMonoBehaviour<MainBackground>.Instance.SetChangeOnlyBackGround(true);
		SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerMode = false;
		SingletonMonoBehaviour<SeizerManager>.Instance.IsCreateIcon = false;
	}

	public void SetMainObject(bool active)
	{
		// Does nothing when the main sequence UI is not loaded.
		SeizerMainSequence sequence = GetUISequence<SeizerMainSequence>();
		if (sequence == null)
		{
			return;
		}
		sequence.m_MainObject.SetActive(active);
	}
}
