/*
 * Regenerates HP during quest battles, adding the owner's HP_RECOVER fraction of max HP every
 * RECOVER_TIME seconds. It skips stopped fights and dead owners. Owner must be set before Start,
 * which reads the recovery rate.
 */
using UnityEngine;


public class RecoveState : MonoBehaviour {
	private float STANDRAD_TIME = 1.0f;

	private Character m_Owner;
	private float m_hprecoverTime;
	private SecureValueFloat m_hprecoverValue;
	
	public RecoveState(){
	}
	
	
	public Character Owner{
		set{ m_Owner = value;}
	}
	
	// Use this for initialization
	void Start () {
		STANDRAD_TIME = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.RECOVER_TIME);
	    float recoverValue = m_Owner.GetAdjustPoint(AdjustSecure.HP_RECOVER);
        // The recovery rate is kept as a float so a fractional rate of max HP is applied per tick.
        m_hprecoverValue = new SecureValueFloat(recoverValue);

	}
	
	void LateUpdate () {
		if(WorldManager.Instance.StopFight)
			return;
		if(!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest)) return;
		if(m_Owner.Machine == null) return;
		if(m_Owner.Machine.IsEnable(StateGroupType.Character, StateType.die)) return;
		
		
		int temphp;
		float recovervalue = (float)m_hprecoverValue;
		if(recovervalue != 0){
			if( (temphp=RecoverUpdate(ref m_hprecoverTime, m_Owner.TotalHP, m_Owner.TotalMaxHP, recovervalue)) != -1)
				m_Owner.TotalHP = temphp;
		}
	}
	
	/// <summary>
	/// Returns -1 when nothing should change, otherwise the new HP clamped to max.
	/// </summary>
	int RecoverUpdate(ref float time, int currentpoint, int maxpoint, float recovervalue){
		
		time+=Time.deltaTime;
		
		// At full HP the timer resets, so regeneration starts a full interval after damage.
		if(currentpoint == maxpoint){ time = 0; return -1; }
		if(time< STANDRAD_TIME) return -1;
		
		// Whole elapsed intervals are applied together: with a 1 s interval, 2.3 s elapsed, max
		// 200 and rate 0.05, two ticks of 10 HP add 20 HP and leave 0.3 s on the timer.
		int recoveramounttimes = (int)(time / STANDRAD_TIME);
		currentpoint += (int)(recoveramounttimes * (maxpoint * recovervalue));
		
		
		if(currentpoint> maxpoint) currentpoint = maxpoint;
		
		time -= STANDRAD_TIME * recoveramounttimes;
		
		return currentpoint;
	}
					
	
}
