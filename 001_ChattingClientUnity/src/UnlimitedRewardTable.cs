/*
 * Loads UnlimitedRewardProperty rows from Rewards/Reward XML elements into the base DataList
 * through m_DataList.
 */
using System.Xml.Serialization;

[XmlRoot("UnlimitedRewardTable")]
public class UnlimitedRewardTable : Table<UnlimitedRewardTable, UnlimitedRewardProperty>
{
	public UnlimitedRewardTable() { }

	[XmlArray("Rewards")]
	[XmlArrayItem("Reward")]	   
    public UnlimitedRewardProperty[] m_DataList
	{ 
		get	{ return DataList;}		
		set {DataList = value;}			
	}

}
