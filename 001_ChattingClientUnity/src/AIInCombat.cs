/*
 * Targeting component for a character: a sphere trigger collects opposing-layer characters into
 * attacklist and same-team ones into the near-team list, then picks a current target. When an
 * enemy enters, this can start the owner's AI control state, and the enemy is relayed to the pet
 * owner and party pets by SendMessage. Update drops dead targets, prunes attacklist and, with no
 * current action target, picks the nearest attackable one. m_owner must be assigned before Start,
 * since Start and SelectLayer read it. Outside battle mode None, Start also spawns an AIOutCombat
 * that forwards its trigger events here.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIInCombat : MonoBehaviour {
	public int m_followCount = 0;
	public Character m_owner;
	
	[SerializeField] public Character m_target;
	/// <summary>
	/// While set, SetTarget ignores new targets, so it must be cleared (ClearTarget, exits, deaths,
	/// lost attackability) before retargeting.
	/// </summary>
	[SerializeField] private Character currentActionTarget = null;
	/// <summary>
	/// Same-team characters that entered the trigger; NearTeamTarget alerts them.
	/// </summary>
	[SerializeField] private List<Character> m_nearteamList = new List<Character>();
	/// <summary>
	/// Enemies in range; may hold null or dead entries between prunes.
	/// </summary>
	[SerializeField] public List<Character> attacklist= new List<Character>();
	public List<Character> locklist=new List<Character>();
	
	private IdleState m_idleState = null;

	private RunState m_runState = null;
	/// <summary>
	/// Stored squared (radius * radius) to compare with squared distances.
	/// </summary>
	private float m_attackRange = 0;
	//퀘스트/보스/파티/길드/유디포딘이 타겟의 레이어...
	private int m_selectLayer;

	private AIControlState m_aicontrolState = null;
	private SphereCollider m_collider;

	private AIOutCombat m_aioutCombat = null;
	
	/// <summary>
	/// The owner's target when it left the trigger; if that same character re-enters, a hero starts
	/// attacking it again.
	/// </summary>
	private Character m_oldTarget=null;

	public List<Character> NearTeamList
	{
		get{ return m_nearteamList; }
	}
	[SerializeField] public List<Character> LockList
	{
		get{
			return locklist;
		}
	}

	public float AttackRange
	{
		get{ return m_attackRange; }
		private set{ m_attackRange = value; }
	}	
	
	/// <summary>
	/// Lazily computed mask of the opposing layer: an EnemyLayer owner selects CharacterLayer and
	/// vice versa. An owner on neither layer disables this component and leaves the mask 0, so it
	/// is recomputed on every read.
	/// </summary>
	public int SelectLayer
	{
		get
		{
            if (m_owner == null) return 0;			
	
            if (m_selectLayer == 0)
            {
                // Shift binds tighter than &, so this is nonzero only when the owner's layer is
                // exactly EnemyLayer.
                if ((1 << m_owner.gameObject.layer & 1 << LayerMask.NameToLayer("EnemyLayer")) != 0)
                {
                    m_selectLayer = 1 << LayerMask.NameToLayer("CharacterLayer");
                }
                else if ((1 << m_owner.gameObject.layer & 1 << LayerMask.NameToLayer("CharacterLayer")) != 0)
                {
                    m_selectLayer |= 1 << (LayerMask.NameToLayer("EnemyLayer"));
                }
                else
                {
                    this.enabled = false;
                }
            }

            return m_selectLayer;
        }
	}

	public SphereCollider Collider
	{
		get{return m_collider;}
	}
	
	void Awake()
	{
		// Needs a SphereCollider on the same object; another collider type makes the cast throw.
		// Start relies on this radius.
		m_collider = (SphereCollider)collider;
	}
	// Use this for initialization
	void Start () 
	{
		tag = m_owner.tag;
		currentActionTarget = null;
		// Radius grows by a global value: radius 3 plus 1 gives 4, so AttackRange becomes 16.
		m_collider.radius = m_collider.radius + GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.ADDATTACKRANGE );

		float radius = m_collider.radius;
		AttackRange = radius * radius;
		
		m_aicontrolState = m_owner.Machine.GetState( StateGroupType.AI, StateType.AI_Control) as AIControlState;
		
		if( false == WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_None ) )
		{
			if( null == m_aioutCombat )
				m_aioutCombat = AIOutCombat.CreatAIOutCombat( this, this.transform );
		}
	}

	public void LockedTarget(Character chr)
	{
		if(!locklist.Contains(chr))
		{
			locklist.Add(chr);
		}
	}

	public void ClearTarget()
	{
		currentActionTarget = null;
	}

	/// <summary>
	/// Does nothing while a target is held, or for null or non-attackable targets. Only tower kinds
	/// none and wall are sent moving toward the target; other kinds just get Target set.
	/// </summary>
	public void SetTarget(Character target)
	{
		if( null != currentActionTarget )
			return;

		if( null == target )
			return;

		if( target.IsAttackable == false )
			return;
		
		currentActionTarget = target;
		m_owner.Target = target;
		if( TOWER_KIND.TOWER_KIND_NONE == m_owner.Property.TowerKind || TOWER_KIND.TOWER_KIND_WALL == m_owner.Property.TowerKind  )
			m_owner.MoveMachine.GotoObject( target );
	}

	// Update is called once per frame
	void Update () 
	{
		if(!enabled)
			return;
		
		if( m_owner.IsDamageAction( DamageAction.NONE_ATTACK ) )
		{
			return;
		}
		
		// Dead targets are dropped every frame, so m_target mirrors a live target or null.
		if (m_owner.Target == null || (m_owner.Target != null && m_owner.Target.IsDead))
		{
			m_owner.Target = null;
		}
		
		m_target = m_owner.Target;
		
		// Target selection pauses while the owner is in a skill; the lock list is still pruned.
		if( false == m_owner.InSkill )
		{
			UpdateAttackList();
		}
		UpdateLockList();
	}

	public void ResearchAttackList()
	{
		attacklist.Clear();
		WorldManager.Instance.FindAttackList( m_owner, ref attacklist, SelectLayer, AttackRange );
	}
	
	private void UpdateAttackList()
	{	
		attacklist.RemoveAll( x => x == null || true == x.IsDead );

		// With no enemies, pet battles have non-hero, non-pet characters search again with range
		// 1000 and continue below if any are found. Heroes and pets switch to the default AI state
		// when no other AI state is active. In quest battles pets do the same.
		if( 0 == attacklist.Count ){
			if( true == WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_PetBattle ) )
			{
				if( false == m_owner.Hero && false == m_owner.IsPet )
				{	
					WorldManager.Instance.FindAttackList( m_owner, ref attacklist, SelectLayer, 1000f );
					if( 0 == attacklist.Count ){
						return;	
					}
				}
				else 
				{	
					if( null == m_owner.Machine.GetCurrentStateNotDefault( StateGroupType.AI ) )
					{	
						m_owner.Machine.EnableDefaultState( StateGroupType.AI );
					}
					return;
				}
				
			}else if( true == WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_Quest ) ){
				if( true == m_owner.IsPet)
				{
					if( null == m_owner.Machine.GetCurrentStateNotDefault( StateGroupType.AI ) )
					{
						m_owner.Machine.EnableDefaultState( StateGroupType.AI );
					}
				}
			}
			return;
		}
		
		State currentState = m_owner.Machine.GetCurrentState(StateGroupType.Character);
		// A hero retargets only while standing; any other character state drops the current action
		// target.
		if( true == m_owner.Hero )
		{
			if( currentState != null)
			{
				if(currentState.Statetype != StateType.stand)
				{
					currentActionTarget = null;				
					return;
				}
			}
		}
		
		if( null == currentActionTarget )
		{
			SetOptimizedTarget();
			return;
		}

		// A target that has become non-attackable is dropped from both this component and the
		// owner before picking anew.
		if( null != currentActionTarget && false == currentActionTarget.IsAttackable )
		{
			currentActionTarget = null;
			m_owner.Target = null;
			SetOptimizedTarget();
		}
	}
	
	private void UpdateLockList()
	{
		locklist.RemoveAll(
			rhs=> { bool bTemp = true; return bTemp == rhs.IsDead; }
		);
		if(0==locklist.Count)return;
	}
	
	private void SetOptimizedTarget()
	{
		Character targetChar = null;
		// Candidates must beat 1000 in squared distance: an enemy 40 units away (1600) is never
		// chosen, one 30 away (900) can be.
		float targetDis = 1000.0f;
	
		foreach(Character m_target in attacklist)
		{
			if( null == m_target) continue;
			if( m_target.IsAttackable == false ) continue;
			float distance = (m_target.transform.position - m_owner.transform.position).sqrMagnitude ;
			if( targetDis > distance)
			{
				targetChar = m_target;
				targetDis = distance;
			}	
		}

		if(null != targetChar)
		{
			SetTarget( targetChar );
		}	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if( WorldManager.Instance.StopFight )
		{
			return;
		}
		if(!enabled)
			return;

		if(!AddTarget(other))
			return;
		SetHeroTarget(other);
	}

	/// <summary>
	/// Returns false for non-attackable characters, recording same-team ones in the near-team list.
	/// A hero starts the AI attack only if it has no target and is idle or auto-moving, or when the
	/// entrant is the target it lost on exit. Other characters attack whenever they have no target.
	/// Attackable entrants enter attacklist once.
	/// </summary>
	private bool AddTarget(Collider other)
	{
		Character otherChar = other.gameObject.GetComponent<Character>();
		if( !IsAttackEnable( otherChar ) )
		{
			if(IsSameTeam(otherChar))
			{
				if( m_nearteamList.Contains( otherChar ) == false )
				{
					m_nearteamList.Add( otherChar );
				}
			}
			return false;
		}

		if( true == m_owner.Hero )
		{
			if( null == m_idleState )
				m_idleState = m_owner.Machine.GetState( StateGroupType.Character, StateType.stand ) as IdleState;
	
			if( null == m_runState )
				m_runState = m_owner.Machine.GetState( StateGroupType.Character, StateType.run ) as RunState;
			
			if( null == m_owner.Target && ( m_idleState.enabled ||  m_runState.AutoMove ) )
			{
				SetAIAttack(otherChar);
			}
			else
			{
				if( null!=m_oldTarget && m_oldTarget==otherChar)
				{
					SetAIAttack(otherChar);
				}
			}
		}
		else
		{
			if( null == m_owner.Target )
			{
				SetAIAttack(otherChar);
			}
		}

		if( false == attacklist.Contains( otherChar ) )
			attacklist.Add(otherChar);

		return true;
	}

	private void SetHeroTarget(Collider target)
	{
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_PetBattle ) )
		{
			return;
		}
		
		// Relays only when the owner has a living PetOwner. SendMessage reaches the private
		// AddTarget by name, so renaming it silently breaks this relay. Because it calls AddTarget
		// rather than OnTriggerEnter, the relay does not cascade further.
		if( null == m_owner.PetOwner || true == m_owner.PetOwner.IsDead )
			return;
		
		m_owner.PetOwner.AICombat.SendMessage( "AddTarget", target );
	
		foreach( Character pet in m_owner.PetOwner.PartyPetList )
		{
			if( null == pet || pet == m_owner || true == pet.IsDead )
				continue;
			pet.AICombat.SendMessage( "AddTarget", target );
		}
	}
	
	/// <summary>
	/// Finds or adds the AI control state, then sets the target before resetting HP transitions and
	/// enabling the default AI state, so the AI starts with a target.
	/// </summary>
	private void SetAIAttack( Character target )
	{
		if( null == m_aicontrolState )
		{
			m_aicontrolState = m_owner.Machine.GetState( StateGroupType.AI, StateType.AI_Control ) as AIControlState;
			
			if( null == m_aicontrolState )
			{
				m_aicontrolState = m_owner.Machine.AddState( StateGroupType.AI, StateType.AI_Control, typeof( AIControlState ) ) as AIControlState;
				m_aicontrolState.Machine.Owner = m_owner;
			}
		}
		
		if( null == m_aicontrolState )
			return;
			
		m_owner.Target = target;
		m_aicontrolState.ResetHPTrans();
		m_owner.Machine.EnableDefaultState( StateGroupType.AI );
	}
	
	public void TargetTriggerEnter(Collider other)
	{
		OnTriggerEnter(other);
	}
	
	/// <summary>
	/// Clears the action target when the list empties; if the owner's target left, it is remembered
	/// in m_oldTarget.
	/// </summary>
	public void TargetTriggerExit(Collider collide)
	{
		Character chr = collide.gameObject.GetComponent<Character>();
		attacklist.Remove(chr);
		if(attacklist.Count==0)
			currentActionTarget = null;
		
		if( m_owner.Target == chr )
		{
			m_oldTarget = chr;
			m_owner.Target = null;
		}
		m_nearteamList.Remove(chr);
	}
	
	public void Reset( MonoBehaviour obj )
	{
		attacklist.Clear();
	}
	
	/// <summary>
	/// Clears the action target only if it was the dead character, then offers attacklist[0], not
	/// the nearest enemy. SetTarget ignores it while another action target is held.
	/// </summary>
	public void DeadSignal( Character obj )
	{
		attacklist.Remove( obj );
	
		if( 0 == attacklist.Count )
		{
			ClearTarget();
		}
		else
		{
			if( currentActionTarget == obj )
				ClearTarget();
			
			SetTarget( attacklist[0] );
		}
	}
	
	public void ReAttack()
	{
		attacklist.RemoveAll(x=> x==null );
		if( 0==attacklist.Count ) return;
		SetOptimizedTarget();
	}

	/// <summary>
	/// Orders attacklist by the method and returns its first attackable entry. A hero that already
	/// has an attackable target keeps it, and the party and attacker methods read other characters
	/// instead of the list.
	/// </summary>
	public Character getSuitableTarget(TargettingMethod method)
	{
		if( 0 == attacklist.Count )
			return null;
		
		attacklist.RemoveAll( rhs => { bool bTemp = true; return bTemp == rhs.IsDead; } );
		if( 0 == attacklist.Count )
			return null;
		
		if( true == m_owner.Hero  &&  null != m_owner.Target && true == m_owner.Target.IsAttackable )
			return m_owner.Target;
		
		if( TargettingMethod.RandomMethod == method ) 
			method = (TargettingMethod) UnityEngine.Random.Range( 0, 5 );

		switch( method )
		{
			case TargettingMethod.NearTarget:
			{
				Vector3 ownerposition = m_owner.transform.position;
				// Ascending by squared distance; FarTarget sorts descending, the HP and MP cases
				// by ascending ratio, WeakTarget by ascending default damage.
				attacklist.Sort( (x, y) => ( ((x.transform.position) - ownerposition).sqrMagnitude ).CompareTo( ((y.transform.position - ownerposition).sqrMagnitude) ) );
				break;
			}
			case TargettingMethod.FarTarget:
			{
				Vector3 ownerposition = m_owner.transform.position;
				attacklist.Sort( (x, y) => ( (y.transform.position - ownerposition).sqrMagnitude ).CompareTo( ((x.transform.position - ownerposition).sqrMagnitude) ) );
				break;
			}
			case TargettingMethod.HPLessTarget:
			{
				attacklist.Sort( (x, y) => ( ((float)x.HP / (float)x.MaxHP) ).CompareTo( ((float)y.HP / (float)y.MaxHP)) );
				break;
			}
			case TargettingMethod.MPLessTarget:
			{
				attacklist.Sort( (x, y) => ( ((float)x.MP / (float)x.MaxMP) ).CompareTo( ((float)y.MP / (float)y.MaxMP) ) );
				break;
			}
			case TargettingMethod.PartyLeaderTarget:
			{
				// Returns null when Friendly holds just one character or lacks the owner;
				// otherwise it reads Friendly[0] instead of attacklist.
				if( WorldManager.Instance.Friendly.Count == 1 )
					return null;
				
				if( false == WorldManager.Instance.Friendly.Contains( m_owner ) )
					return null;
				
				return WorldManager.Instance.Friendly[0].Target;
			}
			
			case TargettingMethod.PartyLeaderAttacker:
			{
				if( WorldManager.Instance.Friendly.Count == 1 )
					return null;
				if( false == WorldManager.Instance.Friendly.Contains( m_owner ) )
					return null;
				return WorldManager.Instance.Friendly[0].Criminal;
			}
			
			case TargettingMethod.Attacker:
			{
				return m_owner.Criminal;
			}
			
			case TargettingMethod.WeakTarget:
			{
				attacklist.Sort( (x,y) => ( GameUtil.GetDefaultDamage( m_owner, x ).CompareTo( GameUtil.GetDefaultDamage( m_owner, y ) ) ) );
				break;
			}			
		}
		
		foreach( Character attack in attacklist )
		{
			if( true == attack.IsAttackable )
				return attack;	
		}
		
		// If no entry is attackable, the first one is returned anyway.
		return attacklist[0];
	}

	/// <summary>
	/// Any character whose layer isn't in SelectLayer counts as same team, neutral layers included.
	/// For example, with an owner on EnemyLayer, another EnemyLayer character gives 0 and so is
	/// same team.
	/// </summary>
	public bool IsSameTeam(Character target)
	{
		if(null == target)return false;
		if((1 << target.ColliderLayer & SelectLayer) == 0) 
			return true;
		return false;
	}
	
	/// <summary>
	/// Rejects null, characters without a capsule collider object, teammates, dead characters and
	/// defence, offence or non-damage towers.
	/// </summary>
	public bool IsAttackEnable(Character target)
	{
		if( null == target )
			return false;
		
		if( null == target.CapsuleColliderObject )
			return false;

		if( true == IsSameTeam( target ) )
			return false;

		if( true == target.IsDead )
			return false;
		
		if( TOWER_KIND.TOWER_KIND_DEFENCE == target.Property.TowerKind ||
			TOWER_KIND.TOWER_KIND_OFFENCE == target.Property.TowerKind	||
			TOWER_KIND.TOWER_KIND_NONEDAMAGE == target.Property.TowerKind )
		{
			return false;
		}
		return true;
	}	
	
	/// <summary>
	/// Only an attacker that is attacking is passed on; nearby attacking teammates with no target
	/// get its collider through OnTriggerEnter while still targetless, then Target is set directly.
	/// </summary>
	public void NearTeamTarget( Character crimical )
	{
		if( null == crimical || false == crimical.isInAttack )
			return;

		foreach( Character nearTeam in m_nearteamList )
		{
			if( null == nearTeam )
				continue;
			if(nearTeam.isInAttack &&  null==nearTeam.Target )
			{
				nearTeam.AICombat.SendMessage("OnTriggerEnter",crimical.collider);
				nearTeam.Target=crimical;
			}
		}
	}
}
