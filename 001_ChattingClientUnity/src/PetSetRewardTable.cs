/*
 * Binds the PetSetRewardTable XML to the shared table base, so each PetSetRewardItem element under
 * PetSetRewardItems becomes one DataList row.
 */
using System.Xml.Serialization;


[XmlRootAttribute("PetSetRewardTable")]
public class PetSetRewardTable : Table<PetSetRewardTable, PetSetRewardProperty>
{
	#region Properties

	[XmlArrayAttribute("PetSetRewardItems")]
	[XmlArrayItemAttribute("PetSetRewardItem")]
	public	PetSetRewardProperty[]		PetSetRewardList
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
