/*
 * Gives read access to the character-selection list deserialized from XML, where each entry holds
 * a class's base stats and names. The static helpers go through the shared Instacne, and Clear
 * drops it through ResetInstance.
 */
using UnityEngine;
using System.Xml.Serialization;

public class CharacterSelectProperty : PropertyInterface
{
    [XmlAttribute("CLASS")]
	public int CLASS;
	[XmlAttribute("HP")]
	public int HP;
	[XmlAttribute("RECOVER")]
    public int RECOVER;
    [XmlAttribute("ATT")]
    public int ATT;
	[XmlAttribute("DEF")]
    public int DEF;
    [XmlAttribute("CRITICAL")]
    public int CRITICAL;
	[XmlAttribute("EVASION")]
    public int EVASION;
    [XmlAttribute("CLASS_NAME")]
    public string CLASS_NAME;
    [XmlAttribute("NAME")]
    public string NAME;

    [XmlAttribute("SCENARIO")]
    public string SCENARIO;
}

[XmlRoot("CharacterSelectTable")]
public class CharacterSelectTable : NonePropertyTable<CharacterSelectTable>
{
	[XmlIgnore()]
	public CharacterSelectProperty[]	m_List;

	[XmlArray("Characters"),XmlArrayItem("Character")] 
	public CharacterSelectProperty[]	DataList
	{
		get { return m_List; }
		set { m_List = value; }
	}

	public static void Clear()
	{
		ResetInstance();
	}

	public static int GetPropertyCount()
	{
		return Instacne.m_List.Length;
	}
	
	/// <summary>
	/// index_ must be in 0..GetPropertyCount()-1; anything else makes the array access throw.
	/// </summary>
	public static CharacterSelectProperty GetPropertyByIndex(int index_)
	{
		return Instacne.m_List[index_];
	}
}
