/*
 * Plain data holder with no logic, bundling a character's properties, equipment, data info, a slot
 * transform and a scene object.
 */
using UnityEngine;

public  class HeroItem{
	public  CharacterProperty prob;
	public  EquipSet itemlist;
	public  CharacterDataInfo chrdatainfo;
	
	public Transform slot;

	public GameObject chracterobj;
}
