/*
 * Maps each SmartPopup element of a SmartPopupTable XML document onto one SmartPopupProperty, and
 * XmlSerializer binds each field to the XML attribute named in its attribute tag. SmartPopupTable
 * exposes the parsed rows through DataInfoList, which reads and writes the DataList held by the
 * generic Table base, so loading and lookup go through that base class. The property class holds
 * no logic: each field is a plain value filled during deserialization. An attribute missing from
 * an element leaves its field at the type's default, which is zero, or null for ImageUrl.
 */
using System.Xml.Serialization;

public class SmartPopupProperty : BaseProperty
{
	[XmlAttribute("Market_ID")]
	public int Market_ID;
	[XmlAttribute("Main_ID")]
	public int Main_ID;
	[XmlAttribute("Market_Type")]
	public int Market_Type;	
	[XmlAttribute("Action_Type")]
	public int Action_Type;
	[XmlAttribute("Action_UserType")]
	public int Action_UserType;
	[XmlAttribute("Action_Count")]
	public int Action_Count;
	[XmlAttribute("Action_DayCheck")]
	public int Action_DayCheck;
	[XmlAttribute("Group_ID")]
	public int Group_ID;
	[XmlAttribute("Group_High_ID")]
	public int Group_High_ID;
	[XmlAttribute("Group_Low_ID")]
	public int Group_Low_ID;
	[XmlAttribute("Group_Reset_ID")]
	public int Group_Reset_ID;
	[XmlAttribute("Group_Low_Time")]
	public int Group_Low_Time;
	[XmlAttribute("Need_Gem")]
	public int Need_Gem;
	[XmlAttribute("Need_Won")]
	public int Need_Won;
	/// <summary>
	/// Need_Dollay is the only decimal field, so this attribute may hold a fractional value. The
	/// int fields would fail to deserialize such a value.
	/// </summary>
	[XmlAttribute("Need_Dollay")]
	public decimal Need_Dollay;
	[XmlAttribute("Set1_ID")]
	public int Set1_ID;
	[XmlAttribute("Set1_Count")]
	public int Set1_Count;
	[XmlAttribute("Set2_ID")]
	public int Set2_ID;
	[XmlAttribute("Set2_Count")]
	public int Set2_Count;
	[XmlAttribute("Set3_ID")]
	public int Set3_ID;
	[XmlAttribute("Set3_Count")]
	public int Set3_Count;
	[XmlAttribute("Set4_ID")]
	public int Set4_ID;
	[XmlAttribute("Set4_Count")]
	public int Set4_Count;
	[XmlAttribute("Set5_ID")]
	public int Set5_ID;
	[XmlAttribute("Set5_Count")]
	public int Set5_Count;
	[XmlAttribute("Set6_ID")]
	public int Set6_ID;
	[XmlAttribute("Set6_Count")]
	public int Set6_Count;
    [XmlAttribute("PurchaseCondition")]
    public int PurchaseCondition;
    [XmlAttribute("PurchaseCount_Max")]
    public int PurchaseCount_Max;
    [XmlAttribute("Purchase_EndTime")]
    public int Purchase_EndTime;
	[XmlAttribute("Mail_Type")]
	public int Mail_Type;
	[XmlAttribute("Mail_ExpireTime")]
	public int Mail_ExpireTime;
	[XmlAttribute("ImageUrl")]
	public string ImageUrl;
	[XmlAttribute("LuckPoint")]
	public int LuckPoint;
	[XmlAttribute("Smart_Reflesh")]
	public int Smart_Reflesh;
}

[XmlRoot("SmartPopupTable")]
public class SmartPopupTable : Table<SmartPopupTable,SmartPopupProperty>
{
	/// <summary>
	/// The array and item names must match the XML element names SmartPopups and SmartPopup, or
	/// XmlSerializer never assigns this property.
	/// </summary>
	[XmlArray("SmartPopups"),XmlArrayItem("SmartPopup")]
	public SmartPopupProperty[] DataInfoList {  get { return DataList; } set { DataList = value; } }

}
