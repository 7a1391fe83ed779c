/*
 * Three current-state values in order: town is 0, quest is 1 and PVP is 2.
 */
using UnityEngine;

public enum e_CurState
{
    State_Town,
    State_Quest,
    State_PVP,
}
