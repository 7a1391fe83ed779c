/*
 * Moves the trigger at a constant scaled velocity each frame while adding a sine-driven step to
 * its z position.
 */
using UnityEngine;

public class TriggerMotionSin : TriggerMotion
{
	float m_time = 0;
	public TriggerMotionSin (TriggerShape trigger, Vector3 velocity, float speed) : base (trigger, velocity, speed)
	{
		m_velocity = velocity * speed;
	}
	
	public override void Move ()
	{
		float sin = Mathf.Sin(m_time);
		
		Vector3 position = m_trigger.position;
		position += m_velocity * Time.deltaTime;
		// The sine step is added to z every frame rather than set as an offset.
		position.z += sin * 10;
			
		m_trigger.position = position;
		// The phase advances 10 radians per second of frame time.
		m_time += Time.deltaTime * 10;
	}
}
