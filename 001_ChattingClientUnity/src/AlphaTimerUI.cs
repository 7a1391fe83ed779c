/*
 * Counts down to a deadline by polling every half second, makes this object blink with a ping-pong
 * alpha tween once under ten seconds remain, and at zero sends "EndTimer" to the target object and
 * hides itself. SetTimer starts the countdown, and a non-positive timer only hides the object.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(TweenAlpha))]
public class AlphaTimerUI : MonoBehaviour {
	
	public GameObject m_TargetObject = null;
	
	private long m_Timer = 0;
	private double m_SceneTime = 0.0d;
	private TweenAlpha m_TweenAlpha = null;
	
	public float m_TweenFrom 		= 1.0f;
	public float m_Tweento 			= 0.3f;
	public float m_TweenDuration 	= 1.0f;
	
	
	/// <summary>
	/// The tween's from, to, duration and style are set from the public fields only on first
	/// access, so later edits to those fields are not applied.
	/// </summary>
	private TweenAlpha TweenAlpah
	{
		get 
		{
			if( m_TweenAlpha == null )
			{
				m_TweenAlpha = GetComponent<TweenAlpha>();
				m_TweenAlpha.from = m_TweenFrom;
				m_TweenAlpha.to = m_Tweento;
				m_TweenAlpha.duration = m_TweenDuration;
				m_TweenAlpha.style = UITweener.Style.PingPong;
			}
			return m_TweenAlpha;
		}
	}
	
	
	/// <summary>
	/// The current real time is the reference point that GameUtil.GetLeftTime measures the
	/// remaining time against. Blinking is switched off until the final ten seconds.
	/// </summary>
	public void SetTimer( long Timer )
	{
		m_Timer = Timer;
		m_SceneTime = Time.realtimeSinceStartup;
		TweenAlpah.enabled = false;
		
		if( m_Timer > 0 )
		{
			this.gameObject.SetActive(true);
			StartCoroutine("StartTimer");
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
	
	IEnumerator StartTimer()
	{
		while( true )
		{
			double TotalTime = GameUtil.GetLeftTime(m_Timer, m_SceneTime);
			
			if( TotalTime <= 0 )
			{
				break;
			}
			
			// 10초가 남으면 깜박거림
			if( TotalTime < 10 )
			{
				TweenAlpah.enabled = true;	
			}
			
			yield return new WaitForSeconds(0.5f);
		}
		
		TargetCall();
		
		yield break;
	}
	
	// 끝나면 
	private void TargetCall()
	{
		// With no target, this returns before hiding, so the object stays active after the
		// countdown.
		if( m_TargetObject == null )
			return;
		
		m_TargetObject.SendMessage("EndTimer", SendMessageOptions.DontRequireReceiver);
		
		this.gameObject.SetActive(false);
	}
}
