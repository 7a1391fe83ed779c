/*
 * Holds up to ten passive skills per entry, each an ID paired with a trigger chance, read from XML
 * attributes. When the XML serializer assigns BattleList, the table calls Init on every entry,
 * which copies the numbered fields into arrays. It also indexes entries by ID in a static
 * dictionary. Callers then roll a single passive slot with CheckPassive. The passiveList getter
 * calls LoadTable on first use if nothing has filled the dictionary yet.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class CharacterPassiveProperty : BaseProperty
{
	public const int MAX_PASSIVE = 10;
	[XmlAttribute("Passive_ID1")]
	public int Passive_ID1;
	[XmlAttribute("Passive_Per1")]
	public float PassivePer1;
	[XmlAttribute("Passive_ID2")]
	public int Passive_ID2;
	[XmlAttribute("Passive_Per2")]
	public float PassivePer2;
	[XmlAttribute("Passive_ID3")]
	public int Passive_ID3;
	[XmlAttribute("Passive_Per3")]
	public float PassivePer3;
	[XmlAttribute("Passive_ID4")]
	public int Passive_ID4;
	[XmlAttribute("Passive_Per4")]
	public float PassivePer4;
	[XmlAttribute("Passive_ID5")]
	public int Passive_ID5;
	[XmlAttribute("Passive_Per5")]
	public float PassivePer5;
	[XmlAttribute("Passive_ID6")]
	public int Passive_ID6;
	[XmlAttribute("Passive_Per6")]
	public float PassivePer6;	
	[XmlAttribute("Passive_ID7")]
	public int Passive_ID7;
	[XmlAttribute("Passive_Per7")]
	public float PassivePer7;
	[XmlAttribute("Passive_ID8")]
	public int Passive_ID8;
	[XmlAttribute("Passive_Per8")]
	public float PassivePer8;
	[XmlAttribute("Passive_ID9")]
	public int Passive_ID9;
	[XmlAttribute("Passive_Per9")]
	public float PassivePer9;
	[XmlAttribute("Passive_ID10")]
	public int Passive_ID10;
	[XmlAttribute("Passive_Per10")]
	public float PassivePer10;	
	[XmlAttribute("PassiveSkillText1")]
    public string PassiveSkillText1;
	[XmlAttribute("PassiveSkillText2")]
    public string PassiveSkillText2;
	[XmlAttribute("PassiveSkillText3")]
    public string PassiveSkillText3;
	[XmlAttribute("PassiveSkillText4")]
    public string PassiveSkillText4;
	[XmlAttribute("PassiveSkillText5")]
    public string PassiveSkillText5;
 	[XmlAttribute("PassiveSkillText6")]
    public string PassiveSkillText6;
	[XmlAttribute("PassiveSkillText7")]
    public string PassiveSkillText7;
	[XmlAttribute("PassiveSkillText8")]
    public string PassiveSkillText8;
	[XmlAttribute("PassiveSkillText9")]
    public string PassiveSkillText9;
	[XmlAttribute("PassiveSkillText10")]
    public string PassiveSkillText10;
	
	/// <summary>
	/// Slot arrays indexed 0..9, matching Passive_ID1..10 and PassivePer1..10. They stay all zero
	/// until Init runs, so CheckPassive called before Init returns -1 for every slot.
	/// </summary>
	private int[]	m_passiveID = new int[MAX_PASSIVE];
	private float[]	m_passivePer = new float[MAX_PASSIVE];
	
	public void Init()
	{		
		m_passiveID[0] = Passive_ID1;
		m_passiveID[1] = Passive_ID2;
		m_passiveID[2] = Passive_ID3;
		m_passiveID[3] = Passive_ID4;
		m_passiveID[4] = Passive_ID5;
		m_passiveID[5] = Passive_ID6;
		m_passiveID[6] = Passive_ID7;
		m_passiveID[7] = Passive_ID8;
		m_passiveID[8] = Passive_ID9;
		m_passiveID[9] = Passive_ID10;
		
		m_passivePer[0] = PassivePer1;
		m_passivePer[1] = PassivePer2;
		m_passivePer[2] = PassivePer3;
		m_passivePer[3] = PassivePer4;
		m_passivePer[4] = PassivePer5;
		m_passivePer[5] = PassivePer6;
		m_passivePer[6] = PassivePer7;
		m_passivePer[7] = PassivePer8;
		m_passivePer[8] = PassivePer9;
		m_passivePer[9] = PassivePer10;
	}
	
	/// <summary>
	/// index must be 0..MAX_PASSIVE-1. An ID of 0 marks an empty slot and returns -1. Otherwise a
	/// roll in [0,1] at or below the slot's chance triggers: with chance 0.3, a roll of 0.25
	/// returns the ID and a roll of 0.5 returns -1. A chance of 1 or more always triggers.
	/// </summary>
	public int CheckPassive(int index)
	{
		if(m_passiveID[index] == 0) return -1;
		
		if(Random.Range(0.0f, 1.0f) > m_passivePer[index])
			return -1;
		
		return m_passiveID[index];
	}
}

[XmlRoot("CharacterPassiveTable")]
public class CharacterPassiveTable : Table<CharacterPassiveTable, CharacterPassiveProperty>	
{
	public static Dictionary<int, CharacterPassiveProperty> m_passiveList = null;
	public static Dictionary<int, CharacterPassiveProperty> passiveList
	{
		get
		{
			if(m_passiveList == null)
				LoadTable();
			
			return m_passiveList;
		}
	}
	
	[XmlArray("Passives"),XmlArrayItem("Passive")] 
    public CharacterPassiveProperty[]	BattleList
    {
        get { return DataList; }
        set { 
			DataList = value;
			
			// The dictionary is created or cleared before the loop, so the passiveList getter used
			// inside the loop finds it non-null and does not call LoadTable again.
			if(m_passiveList == null)
				m_passiveList = new Dictionary<int, CharacterPassiveProperty>();
			else
				m_passiveList.Clear();
			
			foreach(CharacterPassiveProperty skill in value)
			{
				skill.Init();
				// Duplicate IDs keep the first entry; later ones are still initialized but not
				// indexed.
				if(passiveList.ContainsKey(skill.ID))
					continue;
				passiveList.Add(skill.ID, skill);
			}
		}
    }
}
