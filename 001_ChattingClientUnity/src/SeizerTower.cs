/*
 * Models one seizer tower on the client. PROTOUnmarshall copies the server message, clamps
 * negative dates to 0, unpacks per-slot pet values from the packed PetStar and recomputes
 * production through SeizerManager. Elapsed time is measured with Unity's realtimeSinceStartup
 * from stored start, receive and reset marks, and compared with the tower's date fields in
 * milliseconds, so those fields act as offsets from the moment the data was received. Several
 * state changes fire CheckTowerStateFunc, and setting ProgressProduction caps the value at
 * ProductionMax and fires CheckProgressProductionFunc.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using static DBDefine;
using UnityEngine;

public class SeizerTower 
{
	public delegate void CheckProgressProductionDelegate(int value);
	public delegate void CheckProgressTimeDelegate(long time);
	public delegate void CheckTowerStateDelegate();

	private int		m_towerId;

	private int		m_state;
	private int		m_level;
	/// <summary>
	/// Six byte-wide pet values packed into one long; PROTOUnmarshall splits them into m_petList.
	/// </summary>
	private long		m_petStar;
	private int		m_productResource;
	private long		m_productionDate;
	private long		m_productFastDateStart;
	private long		m_productFastDateEnd;
	private long		m_upgradeDate;
	private long		m_underAttackDate;

	private int			m_GuardCount;

	private bool			m_IsUpgradeSaveProduct;
	private int				m_OldSaveProductPoint;

	/// <summary>
	/// Passed by ref to SeizerManager.CheckProduction together with m_productionMax, so that call
	/// can write both.
	/// </summary>
	public int			m_productionPoint;
	private int			m_productionTotal;
	private int			m_productionMax;

	/// <summary>
	/// Invoked with the capped value each time ProgressProduction is set.
	/// </summary>
	public CheckProgressProductionDelegate 	CheckProgressProductionFunc;
	private int         					m_progressProduction;

	public CheckProgressTimeDelegate 		CheckProgressTimeFunc;
	public CheckTowerStateDelegate		CheckTowerStateFunc;
	public CheckTowerStateDelegate		CheckFullProductFunc;
	
	
	
	/// <summary>
	/// Maps slots 0 to 5 to that slot's byte from PetStar; 0 means the slot is empty.
	/// </summary>
	private Dictionary<int,int>			m_petList = new Dictionary<int, int>();
	private	int							m_petTotalCount = 0;
	private	int							m_petDeadCount = 0;
	private	int							m_petEquipCount = 0;


	/// <summary>
	/// Marks in realtimeSinceStartup seconds; the elapsed-time methods turn differences from them
	/// into milliseconds.
	/// </summary>
	private float m_startTime;
	private float m_receviveTime;
	private float m_resetTime;
	private float m_checkTime;

	public SeizerTower() { }
	
	public int TowerID
	{
		get{ return m_towerId; }
		set{ m_towerId = value; }
	}

	public int State
	{
		get{ return m_state; }
		set{ m_state = value; }
	}
	
	public int Level
	{
		get{ return m_level; }
		set{ m_level = value; }
	}

	public long PetStar
	{
		get{ return m_petStar; }
	}

	public int ProductResource
	{
		get{ return m_productResource; }
	}
	
	public long ProductDate
	{
		get{ return m_productionDate; }
		set{ m_productionDate = value ;}
	}

	public long ProductFastDateStart
	{
		get{ return m_productFastDateStart; }
	}

	public long ProductFastDateEnd
	{
		get{ return m_productFastDateEnd; }
	}

	public long UpgradeDate
	{
		get{ return m_upgradeDate; }
		set{ m_upgradeDate = value; }
	}
	
	public long UnderAttackData
	{
		get{ return m_underAttackDate; }
	}
	public int GuardCount 
	{
		set { m_GuardCount = value; }
		get { return m_GuardCount; }
	}

	public bool IsUpgradeSaveProduct
	{
		get { return m_IsUpgradeSaveProduct; }
		set { m_IsUpgradeSaveProduct = value; }
	}
	public int OldSaveProductPoint
	{
		get { return m_OldSaveProductPoint; }
		set { m_OldSaveProductPoint = value; }
	}

	/// <summary>
	/// Returns early when no fast production end is set. Otherwise it puts the tower back to
	/// normal, notifies state listeners, then has the manager recompute the maximum and point.
	/// </summary>
	public void CompliteProductFast()
	{
		if( 0 == m_productFastDateEnd ) { return; }

		m_state = (int)DBDefine.SEIZER_TOWER_STATE.STATE_NORMAL;
		m_productFastDateEnd = 0;
		ActionCheckToweState();

		int pkt_production = 0;
		// pkt_production only receives the total and is then dropped, so m_productionTotal and
		// ProgressProduction keep their values.
		SingletonMonoBehaviour<SeizerManager>.Instance.CheckProduction(this, ref pkt_production, ref m_productionMax, ref m_productionPoint);
	}

	/// <summary>
	/// With ingore true the level rises even when no upgrade date is set; otherwise an unset date
	/// (0) means there is nothing to complete.
	/// </summary>
	public void CompliteUpgrade(bool ingore)
	{
		if( !ingore && 0 == m_upgradeDate ) { return; }

		m_state = (int)DBDefine.SEIZER_TOWER_STATE.STATE_NORMAL;
		m_upgradeDate = 0;
		// Production restarts from 0, and the setter notifies progress listeners before the level
		// goes up.
		ProgressProduction = 0;
		m_level++;
		ActionCheckToweState();

		int pkt_production = 0;
		SingletonMonoBehaviour<SeizerManager>.Instance.CheckProduction(this, ref pkt_production, ref m_productionMax, ref m_productionPoint);
		
		// Sets the check mark to now, where CheckProduction backdates it by RemainTime.
		CheckTIme = Time.realtimeSinceStartup;
	}

	public void CompliteUpgrade()
	{
		CompliteUpgrade(false);
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SeizerTower protoinfo)
	{
		// Clear zeroes every date field first; m_upgradeDate is not read from the message, so it
		// keeps that 0.
		Clear();
		m_towerId = protoinfo.towerId;
		m_state = protoinfo.state;
		m_level = protoinfo.level;
		m_petStar = protoinfo.petStar;
		m_productResource = protoinfo.productResource;
		m_productionDate = protoinfo.productDate;
		m_productFastDateStart = protoinfo.productFastDateStart;
		m_productFastDateEnd = protoinfo.productFastDateEnd;
		m_underAttackDate = protoinfo.underAttackDate;
		m_GuardCount = protoinfo.guardCount;

		// Negative dates are treated as unset (0), which the timing checks read as no fast
		// production and no attack time.
		if( m_productionDate < 0 ) { m_productionDate = 0; }
		if( m_productFastDateStart < 0 ) { m_productFastDateStart = 0; }
		if( m_productFastDateEnd < 0 ) { m_productFastDateEnd = 0; }
		if( m_upgradeDate < 0 ) { m_upgradeDate = 0; }
		if( m_underAttackDate < 0 ) { m_underAttackDate = 0; }


		m_petList.Clear();
		m_petTotalCount = 0;
		m_petDeadCount = 0;
		m_petEquipCount = 0;
		for(int i=0; i< 6; ++i)
		{
			// Takes byte i of PetStar. Example: PetStar 0x0B0503 gives slot 0 = 3, slot 1 = 5,
			// slot 2 = 11, and slots 3 to 5 = 0.
			int per = (int)((m_petStar >> (i*8)) & 255);  //  0xFF
			m_petList.Add(i, per);
			// Empty slots are still added to m_petList but are not counted.
			if(per == 0) { continue; }
			
			// Values above 10 count as dead and values below 10 as equipped, while exactly 10
			// counts only toward the total. With the example above: total 3, equipped 2, dead 1.
			if(per > 10) { m_petDeadCount++; }
			if(per < 10) { m_petEquipCount++; }
			if(per != 0) { m_petTotalCount++; }
		}

		// An under-attack state with no attack date is turned into re-attack.
		if(m_state == (int)DBDefine.SEIZER_TOWER_STATE.STATE_UNDER_ATTACK && UnderAttackData == 0)
		{
			m_state = (int)DBDefine.SEIZER_TOWER_STATE.STATE_RE_ATTACK;
		}
		// Runs last, so the manager receives this tower with its level, state and pets already
		// loaded.
		CheckProduction();
	}
	public void ResetStartTime()
	{
		m_startTime = Time.realtimeSinceStartup;
	}
	/// <summary>
	/// Gets the total, maximum and point from the manager. It then backdates the start and check
	/// marks by RemainTime, seeds ProgressProduction with the total (capped at the maximum) and
	/// records now as the receive mark.
	/// </summary>
	public void CheckProduction()
	{
		m_productionTotal = 0;
		SingletonMonoBehaviour<SeizerManager>.Instance.CheckProduction(this, ref m_productionTotal, ref m_productionMax, ref m_productionPoint);
		// Example: at realtimeSinceStartup 100 with RemainTime 30, m_startTime becomes 70, so
		// ProgressProductTime reads 30000 ms at once.
		m_startTime = Time.realtimeSinceStartup - RemainTime;
		CheckTIme = Time.realtimeSinceStartup - RemainTime;
		ProgressProduction = m_productionTotal;
		// IsFastProduct, IsUnderAttack, IsReAttack and CheckProductState all measure elapsed time
		// from this mark.
		m_receviveTime = Time.realtimeSinceStartup;
	}
	public int ProductionPoint
	{
		get { return m_productionPoint; }
	}
	public int ProductionTotal
	{
		get { return m_productionTotal; }
	}
	public int ProductionMax
	{
		get{ return m_productionMax; }
	}

	public int ProgressProduction
	{
		get{ return m_progressProduction; }
		set
		{
			m_progressProduction = value;
			// Example: with ProductionMax 500, setting 620 stores 500 and the callback receives
			// 500.
			if(m_progressProduction > ProductionMax)
			{
				m_progressProduction = ProductionMax;
			}
			if(null != CheckProgressProductionFunc)
			{
				CheckProgressProductionFunc.Invoke(m_progressProduction);
			}
		}
	}


	public void ActionCheckToweState()
	{
		if(null != CheckTowerStateFunc)
		{
			CheckTowerStateFunc.Invoke();
		}
	}
	
	/// <summary>
	/// Towers in any state other than normal, fast production or pet-dead are never full. Otherwise
	/// full means progress has reached the maximum, so with a maximum of 0 such a tower always
	/// counts as full.
	/// </summary>
	public bool IsFull()
	{
		
		if( State != (int)SEIZER_TOWER_STATE.STATE_NORMAL &&
		   State != (int)SEIZER_TOWER_STATE.STATE_FAST_PRODUCTION &&
		   State != (int)SEIZER_TOWER_STATE.STATE_CREATURE_DEAD)
		{
			return false;
		}

		if(ProgressProduction >= ProductionMax) { return true; }
		return false;
	}
	
	
	public bool IsFastProduct()
	{
		// Fast production lasts while its end offset is still ahead of the milliseconds elapsed
		// since receive. Example: end 60000 with 45 s elapsed gives true; after 60 s it gives
		// false.
		if( State == (int)SEIZER_TOWER_STATE.STATE_FAST_PRODUCTION
		   && ProductFastDateEnd > ProgressTimeMiliSec())
		{
			return true;
		}
		return false;
	}

	public bool IsUnderAttack()
	{
		// An attack date of 0 never counts as under attack, and neither does a date already
		// passed.
		if( State == (int)SEIZER_TOWER_STATE.STATE_UNDER_ATTACK &&
		   UnderAttackData != 0 &&
		   UnderAttackData > ProgressTimeMiliSec() )
		{
			return true;
		}
		
		return false;
	}

	public bool IsReAttack()
	{
		// A stored re-attack state counts at once.
		if( State == (int)SEIZER_TOWER_STATE.STATE_RE_ATTACK )
		{
			return true;
		}
		// Unlike the other checks, this one changes state: once the attack date has passed, the
		// tower becomes re-attack and listeners are notified. When elapsed time equals the date
		// exactly, neither this branch nor IsUnderAttack is true.
		if( State == (int)SEIZER_TOWER_STATE.STATE_UNDER_ATTACK &&
		   UnderAttackData != 0 &&
		   UnderAttackData < ProgressTimeMiliSec() )
		{
			m_state = (int)SEIZER_TOWER_STATE.STATE_RE_ATTACK;
			ActionCheckToweState();
			return true;
		}
		return false;
	}
	/// <summary>
	/// Milliseconds since the start mark, which CheckProduction backdates by RemainTime.
	/// </summary>
	public float ProgressProductTime()
	{
		return (Time.realtimeSinceStartup - m_startTime) * 1000f;
	}

	public float ProgressTimeMiliSec()
	{
		return (Time.realtimeSinceStartup - m_receviveTime) * 1000f;
	}

	/// <summary>
	/// Measures from m_resetTime, which in this class only the ResetTime setter changes.
	/// </summary>
	public float ResetProgressTimeMiliSec()
	{
		return (Time.realtimeSinceStartup - m_resetTime) * 1000f;
	}
	public Dictionary<int, int> PetList { get { return m_petList; } }
	public int PetTotalCount { get { return m_petTotalCount; } }
	public int PetDeadCount { get { return m_petDeadCount; } }
	public int PetEquipCount { get { return m_petEquipCount; } }

	public float StartTime { get { return m_startTime;} }
	public float RecevieTime { get  { return m_receviveTime; } }
	public float ResetTime { set { m_resetTime = value; } get { return m_resetTime; } }
	public float RemainTime { get; set; }
	public float CheckTIme 
	{
		get { return m_checkTime; }
		set  { m_checkTime = value; }
	}

	/// <summary>
	/// Resets only the tower data taken from the message and the pet counters; production values,
	/// timers, guard count, callbacks and the upgrade-save fields keep their values.
	/// </summary>
	public void Clear()
	{
		m_towerId = 0;
		m_state = 0;
		m_level = 0;
		
		m_petStar = 0;
		m_productResource = 0;
		m_productionDate = 0;
		m_productFastDateStart = 0;
		m_productFastDateEnd = 0;
		m_upgradeDate = 0;
		m_underAttackDate = 0;

		m_petList.Clear();
		m_petTotalCount = 0;
		m_petDeadCount = 0;
		m_petEquipCount = 0;
	}

	public void CheckProductState()
	{
		// Only a normal tower moves to another state here, and state listeners are not notified.
		if( m_state != (int)SEIZER_TOWER_STATE.STATE_NORMAL ) { return; }
		
		// 빠른생산 체크
		if(m_productFastDateEnd > ProgressTimeMiliSec())
		{
			m_state = (int)SEIZER_TOWER_STATE.STATE_FAST_PRODUCTION;
			return;
		}
		
		// 펫 사망상태 체크
		if(PetDeadCount > 0)
		{
			m_state = (int)SEIZER_TOWER_STATE.STATE_CREATURE_DEAD;
			return;
		}
	}

	public bool IsMyTower()
	{
		// Re-attack, and any state not listed here, gives false.
		if( State == (int)SEIZER_TOWER_STATE.STATE_VOID ||
		   State == (int)SEIZER_TOWER_STATE.STATE_NORMAL ||
		   State == (int)SEIZER_TOWER_STATE.STATE_FAST_PRODUCTION ||
		   State == (int)SEIZER_TOWER_STATE.STATE_CREATURE_DEAD ||
		   State == (int)SEIZER_TOWER_STATE.STATE_UPGRADE ||
		   State == (int)SEIZER_TOWER_STATE.STATE_UNDER_ATTACK)
		{
			return true;
		}
		return false;
	}

	public bool IsAbleProduct()
	{
		// The same three states that IsFull accepts.
		if( State == (int)SEIZER_TOWER_STATE.STATE_NORMAL ||
		   State == (int)SEIZER_TOWER_STATE.STATE_FAST_PRODUCTION ||
		   State == (int)SEIZER_TOWER_STATE.STATE_CREATURE_DEAD )
		{
			return true;
		}
		return false;
	}

	public bool IsNormalTower()
	{
		// The same list as IsMyTower without under-attack.
		if( State == (int)SEIZER_TOWER_STATE.STATE_VOID ||
		   State == (int)SEIZER_TOWER_STATE.STATE_NORMAL ||
		   State == (int)SEIZER_TOWER_STATE.STATE_FAST_PRODUCTION ||
		   State == (int)SEIZER_TOWER_STATE.STATE_CREATURE_DEAD ||
		   State == (int)SEIZER_TOWER_STATE.STATE_UPGRADE)
		{
			return true;
		}
		return false;
	}
}
