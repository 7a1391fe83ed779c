/*
 * Friend kinds with NONE as 0, so NONE is the default value of this enum.
 */
using UnityEngine;

public enum e_FriendType
{
	NONE,
	SOCIAL,
	GAME,
}
