/*
 * Keeps a client-side copy of one battle log entry. PROTOUnmarshall resets the object, then copies
 * every scalar and the four pet lists from the protobuf message, and the getters expose the
 * result. Pet IDs and pet states are kept as separate lists for the attacking side (from) and the
 * defending side (to). IsDefenceSuccess and GetDeadCount both read only the defending pet states
 * and compare each one with the normal pet state.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class SeizerBattleLog 
{
	private long	m_battleDate;
	private int	m_towerId;
	private int	m_towerLevel;
	private int	m_battleState;
	private int	m_mithril;
	private int	m_resourceId;
	private int	m_resource;
	private int	m_trophy;
	private long	m_fromUid;
	private string m_fromKaoNick;
	private int	m_FromCharIndex;
	private long	m_toUserUid;
	private int	m_fromMarkGrade;
	private int	m_isRevenge;
	
	private List<int> m_fromPetIdList = new List<int>();
	private List<int> m_fromPetState = new List<int>();

	private List<int> m_toPetIdList = new List<int>();
	private List<int> m_toPetState = new List<int>();

	public SeizerBattleLog()
	{
	}

	public long BattleData { get { return m_battleDate; } }
	public int TowerID { get { return m_towerId; } }
	public int TowerLevel { get { return m_towerLevel; } }
	public int BattleState { get { return m_battleState; } }
	/// <summary>
	/// True for either plunder outcome, success or failure; every other battle state gives false.
	/// </summary>
	public bool IsPlunderBattleState() {
		if(m_battleState == (int)DBDefine.SEIZER_BATTLE_STATE.PLUNDER_SUCCESS ||
		   m_battleState == (int)DBDefine.SEIZER_BATTLE_STATE.PLUNDER_FAIL)
		{
			return true;
		}
		return false;
	}
	public int Mithril { get { return m_mithril; } }
	public int ResourceId { get { return m_resourceId; } }
	public int Resource { get { return m_resource; } }
	public int Trophy { get { return m_trophy; } }
	public long FromUID { get { return m_fromUid; } }
	public string FromKaoNick { get { return m_fromKaoNick; } }
	/// <summary>
	/// Widens the stored int index to long.
	/// </summary>
	public long FromCharIndex { get { return m_FromCharIndex; } }

	public List<int> FromPetIDList { get { return m_fromPetIdList; } }
	public List<int> FromPetState { get { return m_fromPetState; } }

	public long ToUserID { get { return m_toUserUid; } }
	public List<int> ToPetIDList { get { return m_toPetIdList; } }
	public List<int> ToPetState { get { return m_toPetState; } }

	/// <summary>
	/// Auto-properties filled by PROTOUnmarshall; callers may also overwrite them.
	/// </summary>
	public int IsUseTowerGuard { get; set; }
	public long LogIndex { get; set; }
	public int FromMarkGrade { get { return m_fromMarkGrade; } }
	/// <summary>
	/// Only the value 1 counts as revenge; 0, 2 or any other value reads false.
	/// </summary>
	public bool IsRevenge { get { return m_isRevenge == 1; }}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SeizerBattleLog protoinfo)
	{
		// Each list is also cleared right before its copy below, so a second unmarshall replaces
		// the list contents rather than adding to them.
		Clear();
		m_battleDate = protoinfo.battleDate;
		m_towerId = protoinfo.towerId;
		m_towerLevel = protoinfo.towerLevel;
		m_battleState = protoinfo.battleState;
		m_resourceId = protoinfo.resourceId;
		m_mithril = protoinfo.mithril;
		m_resource = protoinfo.resource;
		m_trophy = protoinfo.trophy;
		m_fromUid = protoinfo.fromUid;
		m_FromCharIndex = protoinfo.fromCharacterIndex;
		m_fromKaoNick = protoinfo.fromKaoNick;
		m_fromMarkGrade = protoinfo.fromMarkGrade;
		IsUseTowerGuard = protoinfo.isUseTowerGuard;
		LogIndex = protoinfo.logIndex;
		m_isRevenge = protoinfo.isRevenge;

		m_fromPetIdList.Clear();
		// Copies element by element, so this object owns lists that are separate from the
		// message's.
		for(int i=0; i< protoinfo.fromPetId.Count; ++i)
		{
			int value = protoinfo.fromPetId[i];
			m_fromPetIdList.Add(value);
		}
		m_fromPetState.Clear();
		for(int i=0; i< protoinfo.fromPetState.Count; ++i)
		{
			int value = protoinfo.fromPetState[i];
			m_fromPetState.Add(value);
		}

		m_toUserUid = protoinfo.toUserUid;
		m_toPetIdList.Clear();
		for(int i=0; i< protoinfo.toPetId.Count; ++i)
		{
			int value = protoinfo.toPetId[i];
			m_toPetIdList.Add(value);
		}
		m_toPetState.Clear();
		for(int i=0; i< protoinfo.toPetState.Count; ++i)
		{
			int value = protoinfo.toPetState[i];
			m_toPetState.Add(value);
		}		
	}
	public bool IsDefenceSuccess()
	{
		// Returns true at the first defending pet still in the normal state. An empty state list
		// returns false, so a log with no defending pets counts as a failed defence.
		for (int i=0; i<m_toPetState.Count; ++i)
		{
			if(m_toPetState[i] == (int)DBDefine.PET_SIEZER_STATE.STATE_NORMAL)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Counts defending pets in any state other than normal. Example: four states of which two are
	/// normal give 2; an empty list gives 0.
	/// </summary>
	public int GetDeadCount()
	{
		int per = 0;
		for(int i = 0; i < m_toPetState.Count; ++i)
		{
			if(m_toPetState[i] == (int)DBDefine.PET_SIEZER_STATE.STATE_NORMAL)
			{
				continue;
			}
			per++;
		}
		return per;
	}
	/// <summary>
	/// Called only from PROTOUnmarshall, which then assigns each field again from the message.
	/// </summary>
	private void Clear()
	{
		m_battleDate = 0; 
		m_towerId = 0; 
		m_towerLevel = 0; 
		m_battleState = 0; 
		m_mithril = 0; 
		m_resource = 0;
		m_trophy = 0; 
		m_fromUid = 0; 
		m_fromKaoNick = string.Empty;
		
		m_fromPetIdList.Clear();
		m_fromPetState.Clear();
		m_toUserUid = 0;
	
		m_toPetIdList.Clear();
		m_toPetState.Clear();
	}
}
