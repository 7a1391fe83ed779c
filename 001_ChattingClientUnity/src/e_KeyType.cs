/*
 * Key kinds where wood is 0 and the others run from 102000501 to 102000504.
 */
using UnityEngine;

public enum e_KeyType
{
	Type_Wood = 0,
	Type_Bronz = 102000501,
	Type_Silver = 102000502,
	Type_Gold = 102000503,
	Type_Platinum = 102000504,
}
