/*
 * Briefly jitters a character's transform sideways. Assigning MyTrans records the base position
 * and starts a 0.1-second shake. Before each new random x offset, LateUpdate puts the object back
 * at its base, and it restores the base for good when time runs out.
 */
using UnityEngine;

public class ShakeObject : MonoBehaviour 
{
	private const float MAX_RAD = 6.28318548f;
	private Transform m_myTrans;

	/// <summary>
	/// Because this starts below zero, LateUpdate stays idle until MyTrans is set.
	/// </summary>
	private float m_shakeLength = -1f;
 	
	private Vector3 m_oldposition = Vector3.zero;

	void Reset()
	{
		m_oldposition = m_myTrans.position;
		m_shakeLength = 0.1f;
	}
	
	public Transform MyTrans
	{
		set
		{
			m_myTrans = value;
			Reset ();
		}
	}
	
	void LateUpdate()
	{
		m_shakeLength -= Time.deltaTime;
		
		if(m_shakeLength <= 0)
		{
			// Puts the base position back once when the shake ends.
			if(m_oldposition != Vector3.zero)
			{
				m_myTrans.position = m_oldposition;
				m_oldposition = Vector3.zero;
			}
			return;
		}
		
		
		if(m_oldposition != Vector3.zero)
			m_myTrans.position = m_oldposition;
		
		Vector3 position = m_myTrans.position;
		
		float rad = Random.Range(0f, MAX_RAD);
		
		// The offset is the sine of a random angle divided by 10, so x moves by at most 0.1 either
		// way.
		float s = Mathf.Sin(rad) / 10f;
		
		position.x = position.x + s;
		
		m_oldposition = m_myTrans.position;
		m_myTrans.position = position ;
	}

	
	/// <summary>
	/// An existing component is reused, so repeated calls restart the timer instead of stacking
	/// shakes.
	/// </summary>
	static public void AddShakeState(Character chr)
	{
		ShakeObject shake = chr.GetComponent<ShakeObject>();

		if(shake == null)
			shake = chr.gameObject.AddComponent<ShakeObject>();
		
		shake.MyTrans = chr.MyTransform;
    }
}
