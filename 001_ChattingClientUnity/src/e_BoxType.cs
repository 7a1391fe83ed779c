/*
 * Box kinds with explicit consecutive values from 100000401 for wood to 100000405 for platinum.
 */
using UnityEngine;

public enum e_BoxType
{
    Type_Wood = 100000401,
    Type_Bronz = 100000402,
    Type_Silver = 100000403,
    Type_Gold = 100000404,
    Type_Platinum = 100000405,
}
