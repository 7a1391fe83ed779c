/*
 * Five chest kinds valued 0 to 4; MAX_CHEST is 5, their count.
 */
using UnityEngine;

public enum e_ChestType
{
	WOODEN,
	BRONZE,
	SILVER,
	GOLDEN,
	PLATINUM,
	MAX_CHEST,
}
