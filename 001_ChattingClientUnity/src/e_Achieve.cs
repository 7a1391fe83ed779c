/*
 * Four achievement progress states valued 0 through 3 in order, starting from Noting.
 */
using UnityEngine;

public enum e_Achieve
{
    Noting,
    ing,
    NotComplete,
    Complete,
}
