/*
 * Trophy kind whose only member, Type_Trophy, has the explicit value 104104.
 */
using UnityEngine;


public enum e_Trophy
{
    Type_Trophy = 104104,
}
