/*
 * Enumerates market codes, numbered 0, 1 and 2 in declared order.
 */
using UnityEngine;

[AddComponentMenu("")]
public class MarketCode
{
	public enum e_MarketCode
	{
		MARKET_APPLE = 0,
		MARKET_ANDROID,
		MARKET_KT,
	}
}
