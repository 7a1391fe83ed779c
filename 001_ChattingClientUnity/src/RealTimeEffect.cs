/*
 * Advances every animation state of the child Animation by real elapsed time multiplied by
 * m_speedOffset, so the animation keeps moving when Time.timeScale is slowed or zero.
 */
using UnityEngine;

public class RealTimeEffect : MonoBehaviour
{
	private Animation m_myAnim;
	private float m_lastrealTime = 0f;
    public float m_speedOffset = 1.0f;
	
	void Awake()
	{
		m_myAnim = GetComponentInChildren<Animation> ();
		m_lastrealTime = Time.realtimeSinceStartup;
	}
	// Update is called once per frame
	void Update () {
		foreach (AnimationState state in m_myAnim.animation)
		{
			state.weight = 1.0f;
			state.enabled  = true;
			state.time += (Time.realtimeSinceStartup-m_lastrealTime) * m_speedOffset ;
		}

		m_lastrealTime = Time.realtimeSinceStartup;
	}
}
