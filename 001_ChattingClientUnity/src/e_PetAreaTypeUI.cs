/*
 * Pet area UI indices 0 to 2, visible only within its assembly; MAX is 3, their count.
 */
using UnityEngine;

internal enum e_PetAreaTypeUI
{
    AREA_TYPE = 0,
    TYPE,
    LEADER_TYPE,
    MAX
};
