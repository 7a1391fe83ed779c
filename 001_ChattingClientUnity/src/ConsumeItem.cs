/*
 * Consumable item type: an ItemBase plus a stack count held in a DelegateProperty<int>.
 */
using UnityEngine;

public class ConsumeItem : ItemBase
{
    public DelegateProperty<int> count = new DelegateProperty<int>();
}
