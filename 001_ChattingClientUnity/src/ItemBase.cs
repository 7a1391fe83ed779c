/*
 * Plain data holder pairing an unsigned ID with a slot number.
 */
using UnityEngine;
public class ItemBase
{
    public uint ID;
    public int slot;
    /// <summary>
    /// Leaves ID and slot at zero until they are assigned.
    /// </summary>
    public ItemBase() { }
}
