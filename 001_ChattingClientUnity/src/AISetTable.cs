/*
 * Maps AI set rows from XML. Each row carries up to ten 'name,probability' behavior strings plus
 * Kind, HPTrans and ResetProbability attributes. GetBehaviorList parses each behavior string once
 * into a cached AIBehaviorData and returns, in slot order, those whose name is not the literal
 * 'None'. AISetTable exposes the rows under AISets and looks a row up by its Name.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// One parsed behavior: a name and the probablity value that follows it in the source string.
/// </summary>
public class AIBehaviorData
{
    public string name;
    public float probablity;
}

[System.Serializable]
[XmlRoot("AISet")]
public class AISetProperty : BaseProperty
{
    public string kind;

    /// <summary>
    /// Parse caches for m_Behavior1 to m_Behavior10. They stay null until GetBehaviorList first
    /// runs and are not cleared afterwards.
    /// </summary>
    AIBehaviorData behavior1;
    AIBehaviorData behavior2;
    AIBehaviorData behavior3;
    AIBehaviorData behavior4;
    AIBehaviorData behavior5;
    AIBehaviorData behavior6;
    AIBehaviorData behavior7;
    AIBehaviorData behavior8;
    AIBehaviorData behavior9;
    AIBehaviorData behavior10;

	[XmlAttribute("Kind")]
	public string Kind;
    [XmlAttribute("Behavior1")]
	public string m_Behavior1;
    [XmlAttribute("Behavior2")]
    public string m_Behavior2;
    [XmlAttribute("Behavior3")]
    public string m_Behavior3;
    [XmlAttribute("Behavior4")]
    public string m_Behavior4;
    [XmlAttribute("Behavior5")]
    public string m_Behavior5;
    [XmlAttribute("Behavior6")]
    public string m_Behavior6;
    [XmlAttribute("Behavior7")]
    public string m_Behavior7;
    [XmlAttribute("Behavior8")]
    public string m_Behavior8;
    [XmlAttribute("Behavior9")]
    public string m_Behavior9;
    [XmlAttribute("Behavior10")]
    public string m_Behavior10;
    [XmlAttribute("HPTrans")]
    public string HPTrans;
    [XmlAttribute("ResetProbability")]
	public float ResetProbability;


    /// <summary>
    /// Splits the string on commas: field 0 is the name and field 1 the probability, parsed with
    /// invariant culture. A null or empty string returns early and leaves data untouched. A string
    /// with no comma makes split[1] throw, and extra fields are ignored.
    /// </summary>
    public void ParseField(string src, ref AIBehaviorData data)
    {
        if (string.IsNullOrEmpty(src))
        {
            return;
        }

        string[] split = src.Split(',');
        data.name = split[0];
        data.probablity = float.Parse(split[1], System.Globalization.CultureInfo.InvariantCulture);
    }

	public AIBehaviorData[] GetBehaviorList()
	{
        if (behavior1 == null)
        {
            behavior1 = new AIBehaviorData();
            ParseField(m_Behavior1, ref behavior1);
        }
        if (behavior2 == null)
        {
            behavior2 = new AIBehaviorData();
            ParseField(m_Behavior2, ref behavior2);
        }
        if (behavior3 == null)
        {
            behavior3 = new AIBehaviorData();
            ParseField(m_Behavior3, ref behavior3);
        }
        if (behavior4 == null)
        {
            behavior4 = new AIBehaviorData();
            ParseField(m_Behavior4, ref behavior4);
        }
        if (behavior5 == null)
        {
            behavior5 = new AIBehaviorData();
            ParseField(m_Behavior5, ref behavior5);
        }

        if (behavior6 == null)
        {
            behavior6 = new AIBehaviorData();
            ParseField(m_Behavior6, ref behavior6);
        }
        if (behavior7 == null)
        {
            behavior7 = new AIBehaviorData();
            ParseField(m_Behavior7, ref behavior7);
        }
        if (behavior8 == null)
        {
            behavior8 = new AIBehaviorData();
            ParseField(m_Behavior8, ref behavior8);
        }
        if (behavior9 == null)
        {
            behavior9 = new AIBehaviorData();
            ParseField(m_Behavior9, ref behavior9);
        }
        if (behavior10 == null)
        {
            behavior10 = new AIBehaviorData();
            ParseField(m_Behavior10, ref behavior10);
        }


		// Only a name exactly equal to 'None' (ordinal string comparison) drops a slot. For
		// example, 'Attack,0.5' is kept with probablity 0.5, while 'None,0.5' is skipped.
		List<AIBehaviorData> resultList = new List<AIBehaviorData>();	

		if(behavior1.name != "None")
		{
			resultList.Add(behavior1);
		}
		if(behavior2.name != "None")
		{
			resultList.Add(behavior2);
		}
		if(behavior3.name != "None")
		{
			resultList.Add(behavior3);
		}
		if(behavior4.name != "None")
		{
			resultList.Add(behavior4);
		}
		if(behavior5.name != "None")
		{
			resultList.Add(behavior5);
		}
		if(behavior6.name != "None")
		{
			resultList.Add(behavior6);
		}
		if(behavior7.name != "None")
		{
			resultList.Add(behavior7);
		}
		if(behavior8.name != "None")
		{
			resultList.Add(behavior8);
		}
		if(behavior9.name != "None")
		{
			resultList.Add(behavior9);
		}
		if(behavior10.name != "None")
		{
			resultList.Add(behavior10);
		}

		return resultList.ToArray();	
	}
}

[XmlRoot("AISetTable")]
public class AISetTable : Table<AISetTable, AISetProperty>
{
    [XmlArray("AISets"), XmlArrayItem("AISet")]
    public AISetProperty[] AISetList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Returns the first row whose Name compares equal to kind, or null when none matches. No
    /// random choice is made here, and the Kind attribute is not consulted.
    /// </summary>
    public static AISetProperty GetRandomProperty(string kind)
    {
		return TableList.Find((AISetProperty rhs) =>
		{

			return rhs.Name.CompareTo(kind) == 0; 
		});
    }
}
