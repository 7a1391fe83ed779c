/*
 * Seven skill slots indexed from zero; MAX follows SKILL_7 as 7, the slot count.
 */
using UnityEngine;

public enum e_Character_SKILL
{
	SKILL_1 = 0,
	SKILL_2,
	SKILL_3,
	SKILL_4,
	SKILL_5,
	SKILL_6,
	SKILL_7,
	MAX
}
