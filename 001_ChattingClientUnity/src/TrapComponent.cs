/*
 * Runs a timed area trap. After Init supplies its property, lifetime and position, each Character
 * on CharacterLayer that stays inside the sphere trigger gets a copy of the trap's damage
 * condition and starts the attack animation. Characters already tracked instead have their buff
 * time reset to the trap's remaining lifetime. Update counts the lifetime down, prunes destroyed
 * or out-of-range targets, and on expiry clears the debuffs from every tracked target before
 * destroying the trap. Update and the trigger callbacks all return early while
 * WorldManager.Instance.StopFight is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 陷井是一个目标触发器,陷井UnlimitedObject 上的一个单独组建.
/// </summary>
public class TrapComponent : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the SphereCollider radius multiplied by itself, e.g. radius 3 gives 9;
	/// Update compares each target's distance against it.
	/// </summary>
	private float m_AttackRange = 0f;
	/// <summary>
	/// Characters currently under the trap's condition; an entry means its debuff must be cleared
	/// on exit, range loss or expiry.
	/// </summary>
	private List<Character> m_TargetList = new List<Character>();
	private bool m_IsInit = false;
	private float m_LifeTime;
	DamageConditionProperty m_ConditionProperty;
	UnlimitedObjectProperty m_TrapProperty;
	AnimationController m_AnimationController;

	void Awake()
	{
		SphereCollider sphereco = gameObject.GetComponent<SphereCollider>();
		m_AttackRange = sphereco.radius * sphereco.radius;

		m_AnimationController = gameObject.GetComponentInChildren<AnimationController>();
	}

	public void Init(UnlimitedObjectProperty property, float LifeTime, Vector3 pos)
	{
		m_TrapProperty = property;
		m_ConditionProperty = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(m_TrapProperty.DamageConditionID);
		transform.position = pos;
		m_LifeTime = LifeTime;
		m_IsInit = true;
	}

	void Update()
	{
		if (WorldManager.Instance.StopFight)
		{
			return;
		}

		if (!m_IsInit)
			return;

		m_LifeTime -= Time.deltaTime;

		// Destroyed characters compare equal to null under Unity's object equality, so they are
		// pruned before the list is read.
		m_TargetList.RemoveAll((rx) =>
		{
			return rx == null;
		});

		if (m_LifeTime < 0)
		{
			foreach (Character chr in m_TargetList)
			{
				DebuffClear(chr);
			}
			m_TargetList.Clear();
			GameObject.Destroy(gameObject);
			return;
		}

		for (int i = 0; i < m_TargetList.Count; ++i)
		{

			float magnitude = Vector3.Distance(gameObject.transform.position, m_TargetList[i].transform.position);
			if (magnitude > m_AttackRange)
			{
				DebuffClear(m_TargetList[i]);
				m_TargetList.Remove(m_TargetList[i]);
			}
		}
	}

	void DebuffClear(Character chr)
	{
		DamageConditonState Condition = chr.gameObject.GetComponent<DamageConditonState>();
		if (Condition == null)
		{
			return;
		}

		foreach (DamageActionInfo condition in m_ConditionProperty.ActionInfoList)
		{
			Condition.DebuffClear(condition);
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (WorldManager.Instance.StopFight)
		{
			return;
		}

		if (!this.enabled)
		{
			return;
		}

		Character chr = other.gameObject.GetComponent<Character>();
		if (chr == null)
		{
			return;
		}

		// Both sides are single-bit masks, so the AND is non-zero only when the object's layer is
		// exactly CharacterLayer.
		if (((1 << other.gameObject.layer) & (1 << (LayerMask.NameToLayer("CharacterLayer")))) == 0)
		{
			return;
		}

		AddTarget(chr);
	}

	void OnTriggerExit(Collider other)
	{
		if (WorldManager.Instance.StopFight)
		{
			return;
		}
		if (!this.enabled)
		{
			return;
		}

		Character chr = other.gameObject.GetComponent<Character>();
		if (chr == null)
		{
			return;
		}

		if (m_TargetList.Contains(chr))
		{
			DebuffClear(chr);
			m_TargetList.Remove(chr);
		}
	}


	void SetDamageCondition(Character chr)
	{
		// create a new condition, or nothing will be done.
		DamageConditionProperty prop = new DamageConditionProperty();
		GameUtil.DeepCopy(m_ConditionProperty, prop);

		// The condition is created and initialised on the entering character.
		DamageConditonState conditon = DamageConditonState.CreateCondition(chr);
		if (conditon == null)
		{
			return;
		}

		foreach (DamageActionInfo info in prop.ActionInfoList)
		{
			if (info == null)
			{
				continue;
			}

			// Each copied action's total time becomes the trap's remaining lifetime at the moment
			// the character enters.
			info.m_TotalTime = m_LifeTime;
		}

		conditon.Init(chr, chr, prop);
	}

	void AddTarget(Character chr)
	{
		if (m_TargetList.Contains(chr))
		{
			DamageConditonState condition = chr.gameObject.GetComponent<DamageConditonState>();
			if (condition == null)
			{
				return;
			}
			foreach (DamageActionInfo info in m_ConditionProperty.ActionInfoList)
			{
				InfluenceInfo buff = condition.GetBuff(info);
				if (buff == null)
				{
					continue;
				}
				// Reached on every OnTriggerStay, so a standing target's buff time keeps following
				// the trap's remaining lifetime.
				buff.TotalTime = m_LifeTime;
			}
		}
		else
		{
			// Effects from the same actions are cleared first, then a fresh condition is created
			// before the target is recorded and "<AniName>_attack" plays.
			DebuffClear(chr);
			SetDamageCondition(chr);
			m_TargetList.Add(chr);
			m_AnimationController.Play(string.Format("{0}_attack", m_TrapProperty.AniName));
		}
	}
}
