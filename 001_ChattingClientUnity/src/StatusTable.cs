/*
 * Status rows loaded from StatusTable XML give a per-level value and a gold cost. goldCost reads
 * and writes secStatGoldCost when one is attached, and otherwise uses the plain statgoldcost field
 * that XmlSerializer fills.
 */
using System.Xml.Serialization;

public class StatusProperty : BaseProperty
{
	[XmlAttribute("level")]
	public int level;

	[XmlAttribute("value")]
	public int nValue;

    [XmlIgnore()]
	public SecureValueInt secStatGoldCost;

    [XmlAttribute("goldCost")]
    public int statgoldcost;

	[XmlAttribute("stausID")]
	[XmlIgnore()]
	public string StausID = string.Empty;

	public int goldCost
	{
		get 
		{			
			if (secStatGoldCost != null)
			{
				return secStatGoldCost.GetValue();
			}
			return statgoldcost;
		}
		set 
		{
			if (secStatGoldCost != null)
			{
				secStatGoldCost.SetValue(value) ;
			}
			else 
			{
				statgoldcost = value;
			}
		}
	}

	public int IncreaseStat
	{
		get
		{
			// Sums nValue over the IDs from the start of this ID's block of ten up to this ID.
			// Example: ID 23 adds the rows with IDs 20, 21, 22 and 23.
			int baseID = (ID / 10) * 10;
			int sum = 0;
			for (int i = baseID; i < ID + 1; ++i)
			{
				sum += StatusTable.GetProperty(i).nValue;
			}
			return sum;
		}
	}
}

[XmlRoot("StatusTable")]
public class StatusTable : Table<StatusTable, StatusProperty>
{
	[XmlArray("statusLevel"),XmlArrayItem("Status")]
	public StatusProperty[] m_StatusList { get { return DataList; } set { DataList = value; } }
}
