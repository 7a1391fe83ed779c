/*
 * Moves a spawned trigger. CreateTriggerMotion picks a TriggerMotion subclass from the property's
 * MotionType and whether the owner has a TriggerTarget. It returns null for unlisted types, or
 * when a targeted type has no target. The missile and projectile classes launch the trigger once
 * in their constructor with a Rigidbody force and leave Move empty. The spread-range classes grow
 * a SphereCollider radius in each Move up to a cap. The uniform class steps the transform by a
 * fixed velocity in each Move.
 */
using System;
using UnityEngine;

public abstract class TriggerMotion
{
	protected Transform m_trigger;
	protected Vector3 	m_velocity;
	protected float		m_speed;
	
	public abstract void Move();
	
	public TriggerMotion( TriggerShape trigger, Vector3 velocity, float speed )
	{
		m_trigger	= trigger.transform;		
		m_velocity	= velocity;	
		m_speed		= speed;
	}
	
	public static TriggerMotion CreateTriggerMotion( TriggerShape trigger, Vector3 velocity, 
		TriggerShapeProperty property,object param)
	{
		Character target		= trigger.Owner;
		float speed				= property.Speed;

		switch( property.MotionType )
		{
			case MotionType.Missile:
				// A Missile with no TriggerTarget falls back to the non-target missile instead of
				// returning null.
				if( null == trigger.Owner.TriggerTarget )
				{
					return new TriggerMotionNonTargetMissile( trigger, velocity, speed );
				}else{
					return new TriggerMotionMissile( trigger, velocity, speed );
				}		
			case MotionType.MissileOnObj:
				return new TriggerMotionProjectileOnObj( trigger, velocity, speed, param );		
			case MotionType.NontargetMossile:
				return new TriggerMotionNonTargetMissile( trigger, velocity, speed );
			case MotionType.Uniform:	
				return new TriggerMotionUniform( trigger, velocity, speed );
			case MotionType.Sin:		
				return new TriggerMotionSin( trigger, velocity, speed );
			case MotionType.TargetOwned:
				if( null == target.TriggerTarget ) return null;
				return new TriggerMotionTargetOwned( trigger, velocity, speed );
			case MotionType.Owned:		
				return new TriggerMotionOwned( trigger, velocity, speed );
			case MotionType.SpreadRange:
				return new TriggerMotionSpreadRange(trigger, velocity, speed);
			case MotionType.TargetSpreadRange:
				if (null == target.TriggerTarget) return null;
				// Only this type receives LifeTime and Radius, which set its radius cap.
				return new TriggerMotionTargetSpreadRange(trigger, velocity, speed, property.LifeTime, property.Radius);
			default:		
				return null;
		}
	}
}

public class TriggerMotionTargetSpreadRange : TriggerMotion
{
	public Character m_target;
	public SphereCollider spcolider;
	private float m_maxRadius;

	/// <summary>
	/// Moves the trigger onto the target and caps the radius at lifetime*speed + radius; for
	/// example, lifetime 2, speed 3 and radius 1 give 7. The factory only builds this when a
	/// TriggerTarget exists.
	/// </summary>
	public TriggerMotionTargetSpreadRange(TriggerShape trigger, Vector3 velocity, float speed, float lifetime, float radius)
		: base(trigger, velocity, speed)
	{
		Character target = trigger.Owner;

		m_speed = speed;
		m_velocity = velocity;

		if (target.TriggerTarget == null)
			return;

		trigger.gameObject.transform.position = target.TriggerTarget.gameObject.transform.position;
		spcolider = trigger.GetComponent<SphereCollider>();

		m_maxRadius = lifetime * speed + radius;
	}

	public override void Move()
	{
		// Radius grows by m_speed units per second, then holds at the cap.
		spcolider.radius += m_speed * Time.deltaTime;
		if (spcolider.radius > m_maxRadius)
		{
			spcolider.radius = m_maxRadius;
		}

	}

}

public class TriggerMotionSpreadRange : TriggerMotion
{
	public Character m_target;
	public SphereCollider spcolider;

	public TriggerMotionSpreadRange(TriggerShape trigger, Vector3 velocity, float speed)
		: base(trigger, velocity, speed)
	{
		Character target = trigger.Owner;
		m_speed = speed;
		m_velocity = velocity;

		trigger.gameObject.transform.position = target.transform.position;
		spcolider = trigger.GetComponent<SphereCollider>();
	}

	public override void Move()
	{
		spcolider.radius += m_speed * Time.deltaTime;
		// This variant caps at a fixed radius of 5.5, with no lifetime or radius input.
		if( spcolider.radius > 5.5f)
		{
			spcolider.radius = 5.5f;
		}

	}

}

public class TriggerMotionNonTargetMissile : TriggerMotion
{
	public Character m_target;
	
	public TriggerMotionNonTargetMissile( TriggerShape trigger, Vector3 velocity, float speed ) : base( trigger, velocity, speed )
	{
		Character target = trigger.Owner;
		// With no weapon, the trigger is neither launched nor positioned.
		if( null == target.Weapon ) return;
		
		Vector3 direction = -target.Weapon.transform.GetChild(0).right;//겅합 재료를 제외하고 정한 장비 자리를 가져옴 그러므로 항상 0
		m_speed = speed;
		m_velocity = velocity;
		// Division by a zero timeScale would give an infinite force, so the launch is skipped
		// while time is paused.
		if(Time.timeScale == 0)
			return;
		// Force scales by GetCurrentGameFrame divided by timeScale; for example, 30 at timeScale
		// 0.5 gives a factor of 60.
		Vector3 attackdirection = direction* speed*(GrobalVariableTable.GetCurrentGameFrame()/Time.timeScale);
		
		trigger.rigidbody.AddForce(attackdirection);
		
		trigger.transform.position = target.WeaponTrans.position;
		trigger.transform.forward = direction;
	}
	
	public override void Move(){
	}
}

public class TriggerMotionProjectileOnObj : TriggerMotion
{
	public Character m_target;
	
	public TriggerMotionProjectileOnObj(TriggerShape trigger, Vector3 velocity, float speed, object param) : base(trigger, velocity, speed)
	{
		Character target = trigger.Owner;
		// param is expected to be the launch Transform; anything else falls back to the owner's
		// position.
		Transform arrowParent = param as Transform;

		Vector3 direction;
		if (target.Target != null)
		{
			Vector3 targetPosition = target.Target.transform.position;
			// Aims 0.5 units above the target's position. Without an Owner.Target, it fires along
			// the owner's forward.
			targetPosition.y += 0.5f;
			direction = targetPosition - (arrowParent == null ? target.MyTransform.position : arrowParent.position);
			direction.Normalize();
		} 
		else 
		{
			direction = target.transform.forward;
		}

		// 0으로 나눠지는 현상 방지
		if(Time.timeScale == 0)
			return;
        
		m_speed = speed;
		m_velocity = velocity;
		Vector3 attackDirection = direction * speed * (GrobalVariableTable.GetCurrentGameFrame() / Time.timeScale);

		trigger.rigidbody.AddForce(attackDirection);

		// Without arrowParent the trigger starts at the owner, where the direction was
		// aimed from.
		trigger.transform.position = arrowParent == null ? target.MyTransform.position : arrowParent.position;
		trigger.transform.forward = direction;
	}
	
	public override void Move()
	{
	}
}

public class TriggerMotionMissile : TriggerMotion
{
	public Character m_target;
	
	
	public TriggerMotionMissile( TriggerShape trigger, Vector3 velocity, float speed ) : base( trigger, velocity, speed )
	{
		Character target = trigger.Owner;
		
		// Needs TriggerTarget, which the factory checks for Missile. Without WeaponTrans, it fires
		// forward from the owner's position.
		Vector3 targetpostion		 = target.TriggerTarget.transform.position; 
		targetpostion.y				+= 0.5f;
		Vector3 direction;

		if( null == target.WeaponTrans )
		{
			direction = target.transform.forward; 
			trigger.transform.position = target.transform.position;
		}else{
			direction = targetpostion - target.WeaponTrans.position;
			trigger.transform.position = target.WeaponTrans.position;		
		}
		direction.Normalize();
		
		// The position is already set here, so a paused launch leaves the missile placed but
		// without force.
		if(Time.timeScale == 0)
			return;
        m_speed = speed;
		m_velocity = velocity;
		Vector3 attackdirection = direction* speed*(GrobalVariableTable.GetCurrentGameFrame()/Time.timeScale);

		trigger.rigidbody.AddForce(attackdirection);
		
		trigger.transform.forward = direction;
	}
	
	public override void Move()
	{
	}
}


public class TriggerMotionUniform : TriggerMotion
{
	public TriggerMotionUniform( TriggerShape trigger, Vector3 velocity, float speed ) : base( trigger, velocity, speed )
	{
		// Speed is folded into the velocity, so Move advances velocity*speed*deltaTime. Example:
		// (0,0,1) at speed 4 over 0.02 s moves 0.08 units.
		m_velocity = velocity * speed;
	}
	
	public override void Move()
	{
		Vector3 position 	= m_trigger.position;
		position += m_velocity * Time.deltaTime;
		m_trigger.position= position;
	}
}
