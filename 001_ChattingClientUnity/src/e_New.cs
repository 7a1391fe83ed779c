/*
 * Two-state flag where NotNew is 0, which makes it the default, and New is 1.
 */
using UnityEngine;

public enum e_New
{
    NotNew = 0,

    New = 1,
}
