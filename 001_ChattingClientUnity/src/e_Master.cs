/*
 * Two-state flag where NotMaster is 0, which makes it the default, and Master is 1.
 */
using UnityEngine;

public enum e_Master
{
	NotMaster = 0,

	Master = 1,
}
