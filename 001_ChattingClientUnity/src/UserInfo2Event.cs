/*
 * Holds a user's season purchase cost and a bitmask of event flags, both zeroed by the constructor
 * and by Clear.
 */
using UnityEngine;

[AddComponentMenu("")]
public class UserInfo2Event
{
	public enum e_EventIndex
	{
		EVENT_REVIEW,
		EVENT_FACEBOOK,
		EVENT_NICKNAME,
		FACEBOOK_SHARE,
		FIRST_SEIZER,							// 인류최초 발견자
		MAX_EVENT,
	}
	public enum e_EventBit
	{
		/// <summary>
		/// Each flag is 1 shifted by its e_EventIndex position, so EVENT_NICKNAME is 1 &lt;&lt; 2 =
		/// 4, testable in m_EventBit with a bitwise AND.
		/// </summary>
		EVENT_REVIEW		= 1 << (int)e_EventIndex.EVENT_REVIEW,
		EVENT_FACEBOOK		= 1 << (int)e_EventIndex.EVENT_FACEBOOK,
		EVENT_NICKNAME		= 1 << (int)e_EventIndex.EVENT_NICKNAME,
		FACEBOOK_SHARE		= 1 << (int)e_EventIndex.FACEBOOK_SHARE,
		FIRST_SEIZER		= 1 << (int)e_EventIndex.FIRST_SEIZER,
		MAX_EVENT			= FIRST_SEIZER + 1,
	}
	public uint m_SeasonPurchaseCost;
	public uint m_EventBit;
	public UserInfo2Event() { Clear(); }
	public void Clear() 
	{ 
		m_SeasonPurchaseCost	= 0;
		m_EventBit				= 0;
	}
}
