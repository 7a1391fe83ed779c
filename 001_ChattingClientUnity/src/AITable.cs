/*
 * Maps each XML AI element to an AIProperty row of conditions and settings: action, HP thresholds,
 * target zone, SP, distance, use count, states, cool time and a parameter string. AITable exposes
 * the rows under the AIs element. There is no parsing or lookup beyond the XML serializer.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
[XmlRoot("AI")]
public class AIProperty : BaseProperty
{
	[XmlAttribute("Action")]
	public string Action;
	[XmlAttribute("MyHPLess")]
	public float MyHPLess;
	[XmlAttribute("TargetHPLess")]
	public float TargetHPLess;
	[XmlAttribute("ZoneOfTarget")]
	public RangeCondition ZoneOfTarget;
	[XmlAttribute("LeftSPGreater")]
	public int LeftSPGreater;
	[XmlAttribute("DistanceGreater")]
	public float DistanceGreater;
	[XmlAttribute("UseCount")]
	public int UseCount;
    [XmlAttribute("StateInRecord")]
    public StateType StateInRecord;
	[XmlAttribute("MyStateName")]
	public StateType MyStateName;
	[XmlAttribute("CoolTime")]
	public float CoolTime;
	/// <summary>
	/// Read from the attribute named Parameter into the field named Parameters.
	/// </summary>
	[XmlAttribute("Parameter")]
	public string Parameters;
}

[XmlRoot("AITable")]
public class AITable : Table<AITable, AIProperty>
{
	[XmlArray("AIs"),XmlArrayItem("AI")]
	public AIProperty[] AIList
	{
		get { return DataList; }
		set { DataList = value; }
	}
}
