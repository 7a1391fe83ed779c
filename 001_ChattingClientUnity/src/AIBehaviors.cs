/*
 * Holds the ordered list of AI behaviors a character can pick from, built from a randomly chosen
 * AI set, and a list of HP-transition entries that each start unused. Owner must be set before
 * Init when the set has an "Attack" behavior, because that behavior copies the owner's attacktremp
 * into its cool time. GetPassedAIBehavior first offers a still-valid high-priority behavior.
 * Otherwise it drops expired behaviors and returns the first passing one whose probability roll
 * succeeds, falling back to the last passing one, and marks the result used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//---------------------------------------
// AIBehaviors
// @@ because of the thing considered not at this time in "KeyFrameAttackState",
// AIBehaviors isn't a kind of SubState.
public class AIBehaviors
{
	/// <summary>
	/// Picked at random per kind by AISetTable; its HPTrans key and behavior list feed both Init
	/// and ChangeAISet.
	/// </summary>
	private AISetProperty m_aiSetProperty = null;
	/// <summary>
	/// Order matters: selection takes the first passing behavior whose roll succeeds, so
	/// FrontAddCondition gives a behavior the first chance.
	/// </summary>
	private List<AIBehavior> m_aiBehaviors = new List<AIBehavior>();
	private Character m_owner = null;
	/// <summary>
	/// Null until a set with a matching HP-transition table loads. On reload the same list is
	/// cleared and refilled, so callers holding HPTrans see the new entries.
	/// </summary>
	private List<AITransData> m_aiHPTransProperty = null;
	/// <summary>
	/// Checked before the normal list in GetPassedAIBehavior and cleared there once it expires or
	/// fails its conditions.
	/// </summary>
	private AIBehavior m_highprioritybehavior;
	
	public AIBehavior Highprioritybehavior
	{
		set{ m_highprioritybehavior=value;}
	}
	public AISetProperty Property
	{
		get{return m_aiSetProperty;}
	}

	public Character Owner
	{
		set{m_owner = value;}
	}
	public List<AITransData> HPTrans
	{
		get{return m_aiHPTransProperty;}
	}

	public void Init(string aiSetKind)
	{
		// Behaviors are appended without clearing m_aiBehaviors; ChangeAISet is the path that
		// clears first.
		m_aiSetProperty = AISetTable.GetRandomProperty(aiSetKind);
		if(m_aiSetProperty.HPTrans!= null)
		{
			AIHPTransProperty hptrans = Table<AIHPTransTable, AIHPTransProperty>.GetProperty( m_aiSetProperty.HPTrans );
			if(hptrans != null)
			{
				if( m_aiHPTransProperty == null )
					m_aiHPTransProperty =new List<AITransData>();
				else
					m_aiHPTransProperty.Clear();
				
				foreach( AIHPTransData trans in hptrans.GetHPTransList() )
				{
					AITransData data= new AITransData();
					data.trans=trans;
					data.SetUsed(false);
					m_aiHPTransProperty.Add(data);
				}
			}
		}
		AIBehaviorData[] behaviorDatas = m_aiSetProperty.GetBehaviorList();
		foreach( AIBehaviorData data in behaviorDatas )
		{
			AIProperty aiProperty;
			// The "Attack" behavior gets a deep copy of the table property, so overriding CoolTime
			// with the owner's value changes only this copy, not the object the table hands out.
			if( data.name == "Attack" )
			{
				aiProperty=new AIProperty();
				GameUtil.DeepCopy( Table<AITable, AIProperty>.GetProperty( data.name ) , aiProperty );
				aiProperty.CoolTime = m_owner.attacktremp ;
			}
			else{			
				aiProperty = Table<AITable, AIProperty>.GetProperty( data.name );
			}
			AIBehavior aiBehavior = new AIBehavior( this, data, aiProperty );
			m_aiBehaviors.Add( aiBehavior );
		}

		// 출현 수 + 보스
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
		{
			Monster monster = WorldManager.Instance.Mobpos.Monsters.Find(x=> x.ownercharacter==m_owner);
			// In quest battles, a non-boss monster in a nonzero group also gets a keep-boss
			// behavior from AIKeepBossState.
			if( monster != null && monster.groupID != 0 )
			{
				if(!monster.isBoss)
				{
					AIKeepBossState.AddAIBehavior( m_owner );
				}
			}
		}
	}
	
	/// <summary>
	/// Replaces the behavior list with the new set's behaviors, each using the table property
	/// directly with no per-owner Attack copy. It then rebuilds HP transitions; when the new set
	/// has no table entry, the previous list is kept as is.
	/// </summary>
	public void ChangeAISet( string aiSetKind )
	{
		ClearCondition();
		m_aiSetProperty = AISetTable.GetRandomProperty( aiSetKind );
		AIBehaviorData[] behaviorDatas = m_aiSetProperty.GetBehaviorList();
		foreach( AIBehaviorData data in behaviorDatas )
		{
			AIProperty aiProperty = Table<AITable, AIProperty>.GetProperty( data.name );
			AIBehavior aiBehavior = new AIBehavior( this, data, aiProperty );
			AddCondition( aiBehavior );
		}
		
		AIHPTransProperty hptrans = Table<AIHPTransTable, AIHPTransProperty>.GetProperty( m_aiSetProperty.HPTrans );
		if(hptrans != null)
		{
			if( m_aiHPTransProperty == null )
				m_aiHPTransProperty =new List<AITransData>();
			else
				m_aiHPTransProperty.Clear();
			
			foreach( AIHPTransData trans in hptrans.GetHPTransList() )
			{
				AITransData data= new AITransData();
				data.trans=trans;
				data.SetUsed(false);
				m_aiHPTransProperty.Add(data);
			}
		}
	}
	
	/// <summary>
	/// A duplicate is ignored; otherwise the behavior is inserted ahead of every existing one.
	/// </summary>
	public void FrontAddCondition( AIBehavior aiBehavior )
	{
		if( m_aiBehaviors.Contains( aiBehavior ) )
			return;
		
		m_aiBehaviors.Insert( 0, aiBehavior );
	}
	
	public void AddCondition( AIBehavior aiBehavior )
	{
		if( m_aiBehaviors.Contains( aiBehavior ) )
			return;
		
		m_aiBehaviors.Add( aiBehavior );
	}
	
	public void ClearCondition()
	{
		m_aiBehaviors.Clear();
	}

	/// <summary>
	/// Resets every listed behavior; the high-priority behavior is untouched unless it is also in
	/// the list.
	/// </summary>
	public void SetDirectUse()
	{
		foreach( var x in m_aiBehaviors )
		{
			x.Reset();
		}
	}
	
	public AIBehavior GetPassedAIBehaviorUnconditional()
	{
		// Removes only expired unconditional behaviors; expired ones with other ranges stay until
		// GetPassedAIBehavior runs.
		m_aiBehaviors.RemoveAll( x => x.AIProperty.ZoneOfTarget == RangeCondition.Unconditional && x.IsExpired()  );
		
		List<AIBehavior> passedAIBehaviors = m_aiBehaviors.FindAll( x => x.AIProperty.ZoneOfTarget == RangeCondition.Unconditional && x.IsPassConditions( m_owner, m_owner.Target ) );
		
		if( passedAIBehaviors.Count == 0 )
			return null;
		
		// Returns null when no passing behavior wins its roll, with no fallback and no SetUsed,
		// unlike GetAIBehavior.
		AIBehavior aiBehavior = passedAIBehaviors.Find( rhs => rhs.IsSuccessProbability() );
		return aiBehavior;
	}
	
	public AIBehavior GetPassedAIBehavior()
	{
		if(m_highprioritybehavior!=null)
		{
			if(!m_highprioritybehavior.IsExpired() && m_highprioritybehavior.IsPassConditions(m_owner, m_owner.Target))
			{
				m_highprioritybehavior.SetUsed();
				return m_highprioritybehavior;
			}
			else
			{
				m_highprioritybehavior=null;
			}
		}
		// Expired behaviors are removed from the list for good, not just skipped.
		m_aiBehaviors.RemoveAll( rhs => true == rhs.IsExpired() );
		List<AIBehavior> passedAIBehaviors = m_aiBehaviors.FindAll( rhs => true == rhs.IsPassConditions( m_owner, m_owner.Target ) );
		return GetAIBehavior( passedAIBehaviors );
	}
	
	private AIBehavior GetAIBehavior( List<AIBehavior> passedAIBehaviors )
	{
		if(passedAIBehaviors.Count == 0)
			return null;
		
		// Find stops at the first success, so later behaviors aren't rolled. With passing [A, B,
		// C], if A fails and B succeeds, B is chosen; if all three fail, C is returned.
		AIBehavior aiBehavior = passedAIBehaviors.Find( rhs => rhs.IsSuccessProbability() );
		if( aiBehavior == null )
			aiBehavior = passedAIBehaviors[passedAIBehaviors.Count-1];
		aiBehavior.SetUsed();
		return aiBehavior;
	}
}
