/*
 * Shows a flat-rate reward button that stays locked while flatRateRewardLeftSec is positive. While
 * locked, a coroutine updates the countdown label. Unlocking turns on the back effect and the
 * ping-pong tween and shows the FLAT_RATE_REWARD message.
 */
using UnityEngine;
using System.Collections;

public class SmartThirtyDayItem : MonoBehaviour
{
	public BoxCollider m_Btn;
	public UILabel                m_Timer;
	public GameObject m_BackEffect;
	public TweenScale m_TweenScale;
	private float m_Time;
	private bool m_bLock;

	void Awake ()
	{
	}

	public void SetTime()
	{
		m_bLock = 0 < cPacketManager.Instance.GetUserInfoResult().UserInfoPurchase.flatRateRewardLeftSec;
		SetLockBtn(m_bLock);
		
		if(false == m_bLock)
			return;

		// Stopping first keeps a single timer running. Unity cannot start a coroutine on an
		// inactive object, hence the activeInHierarchy check.
		StopCoroutine(nameof(DayTimer));
		if (gameObject.activeInHierarchy)
			StartCoroutine(nameof(DayTimer));
	}
	
	IEnumerator DayTimer ()
	{
		// The server value is divided by 1000 before counting down.
		long LeftDayTime = cPacketManager.Instance.GetUserInfoResult().UserInfoPurchase.flatRateRewardLeftSec / 1000;
		while(true)
		{	
			float deltaTime = Time.deltaTime;
			m_Time += deltaTime;
			LeftDayTime -= (long)m_Time;

			if( LeftDayTime > 0 )
			{
				m_Timer.text = GameUtil.GetTimeStr2(LeftDayTime);
				yield return new WaitForSeconds(1f);
			}
			else
			{
				SetLockBtn(false);
				yield break;
			}
		}
	}

	void SetLockBtn(bool bLock)
	{
		m_bLock = bLock;

		m_BackEffect.SetActive(!m_bLock);
		m_TweenScale.style = m_bLock ? UITweener.Style.Once : UITweener.Style.PingPong;	
		if(!m_bLock)
		{
			StopCoroutine(nameof(DayTimer));
			m_Timer.text = Table<InGameMessageTable, GameMessage>.GetProperty("FLAT_RATE_REWARD").text;
		}
	}

	void ClickOK()
	{	
	}
}
