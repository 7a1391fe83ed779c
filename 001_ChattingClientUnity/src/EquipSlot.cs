/*
 * Serializable equipment slot pairing an item with its attach point.
 */
using System;
using UnityEngine;
[Serializable]
public class EquipSlot
{
	public EquipSlotType equipSlotType;

	public ItemProp item;

	public string attachPoint;

	public Transform transformToAttach;

	public EquipSlot()
	{
	}
}
