/*
 * Reads the slot machine XML into table rows. Each machine element becomes a SlotMachine whose
 * fields come straight from its attributes. PetSlotMachineTable maps the slotemachine array onto
 * its base table's DataList, so all lookups go through the shared table code.
 */
using UnityEngine;
using System.Xml.Serialization;


[XmlRootAttribute("machine")]
public class SlotMachine : BaseProperty
{
	#region Properties

	[XmlAttributeAttribute("title")]
	public	string				Title;

	[XmlAttributeAttribute("slot1")]
	public	int					Slot1;

	[XmlAttributeAttribute("slot2")]
	public	int					Slot2;

	[XmlAttributeAttribute("slot3")]
	public	int					Slot3;

	[XmlAttributeAttribute("slot4")]
	public	int					Slot4;

	/// <summary>
	/// XmlSerializer reads this attribute as a boolean, so the XML must hold true, false, 1 or 0.
	/// </summary>
	[XmlAttributeAttribute("display")]
	public	bool					Display;
	
	[XmlAttributeAttribute("gem")]
	public	int					Gem;

	[XmlAttributeAttribute("gold")]
	public	int					Gold;

	[XmlAttributeAttribute("resourceID")]
	public	string				ResourceID;
	
	#endregion
}


[XmlRootAttribute("petslotmachine")]
public class PetSlotMachineTable : Table<PetSlotMachineTable, SlotMachine>
{
	#region Properties

	[XmlArrayAttribute("slotemachine")]
	[XmlArrayItemAttribute("machine")]
	public	SlotMachine[]			SlotList
	{
		get
		{
			return DataList;
		}
		set
		{
			DataList = value;
		}
	}
	
	#endregion
}
