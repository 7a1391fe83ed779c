/*
 * Equipment item type: an ItemBase plus the EquipSlotType slot it uses.
 */
using UnityEngine;

public class EquipItem : ItemBase
{
    public EquipSlotType equipslot;
}
