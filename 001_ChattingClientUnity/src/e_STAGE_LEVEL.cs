/*
 * Stage levels Normal 0, Hard 1 and Hero 2; MAX follows as 3, the count.
 */
using UnityEngine;

public enum e_STAGE_LEVEL
{
	Normal = 0,
	Hard = 1,
	Hero = 2,

	MAX
}
