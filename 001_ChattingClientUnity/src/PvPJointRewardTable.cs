/*
 * Maps the PvPJointRewardTable XML onto the shared table base. Each Reward element becomes a
 * PvPJointRewardProperty read from its attributes: a Min and Max value, display Text and Icon, and
 * up to five numbered ID and Amount pairs, in which IDn goes with Amountn.
 */
using System.Xml.Serialization;

public class PvPJointRewardProperty : BaseProperty
{
	#region Properties

	[XmlAttributeAttribute("Min")]
	public	int			Min;

	[XmlAttributeAttribute("Max")]
	public	int			Max;

	[XmlAttributeAttribute("Text")]
	public	string		Text;

	[XmlAttributeAttribute("Icon")]
	public	string		Icon;

	[XmlAttributeAttribute("ID1")]
	public	int			ID1;

	[XmlAttributeAttribute("Amount1")]
	public	int			Amount1;

	[XmlAttributeAttribute("ID2")]
	public	int			ID2;

	[XmlAttributeAttribute("Amount2")]
	public	int			Amount2;

	[XmlAttributeAttribute("ID3")]
	public	int			ID3;

	[XmlAttributeAttribute("Amount3")]
	public	int			Amount3;

	[XmlAttributeAttribute("ID4")]
	public	int			ID4;

	[XmlAttributeAttribute("Amount4")]
	public	int			Amount4;

	[XmlAttributeAttribute("ID5")]
	public	int			ID5;

	[XmlAttributeAttribute("Amount5")]
	public	int			Amount5;

	#endregion
}


[XmlRootAttribute("PvPJointRewardTable")]
public class PvPJointRewardTable : Table<PvPJointRewardTable, PvPJointRewardProperty>
{
	#region Properties

	/// <summary>
	/// Exposed as m_DataList, which only forwards to the base DataList.
	/// </summary>
	[XmlArrayAttribute("Rewards")]
	[XmlArrayItemAttribute("Reward")]
	public	PvPJointRewardProperty[] m_DataList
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
