/*
 * Scales damage by a percentage for each attacker–defender type pair, loaded from XML. Each
 * CharacterBalanceProperty row is keyed by BalanceType and holds one percentage column per target
 * type. CharacterBalanceTable indexes the rows by type on first access. GetBalanceDamage then
 * takes the attacker's row and the defender's column and multiplies the damage by it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;


public class CharacterBalanceProperty
{
	[XmlAttribute("TYPE")]
	public CharacterBalanceType BalanceType;

	/// <summary>
	/// Columns missing from the XML keep 100, which gives a neutral multiplier.
	/// </summary>
	[XmlAttribute("WARRIOR")]
	public int WARRIOR = 100;	
	
	[XmlAttribute("ARCHER")]
	public int ARCHER = 100;
	
	[XmlAttribute("WIZARD")]
	public int WIZARD = 100;
	
	[XmlAttribute("PET_ATTACK")]
	public int PET_ATTACK = 100;

	[XmlAttribute("PET_DEFENCE")]
	public int PET_DEFENCE = 100;
	
	[XmlAttribute("PET_ALMIGHTY")]
	public int PET_ALMIGHTY = 100;
	
	[XmlAttribute("PET_SUPPORT")]
	public int PET_SUPPORT = 100;
	
	/// <summary>
	/// Turns the column for type into a multiplier by dividing by 100. ARCHER = 150 gives 1.5, and
	/// an unlisted type keeps the default 100 and gives 1.0, leaving damage unchanged.
	/// </summary>
	public float GetBalance(CharacterBalanceType type)
	{
		int balance = 100;
		switch (type)
		{
		case CharacterBalanceType.WARRIOR:
			balance = WARRIOR;
			break;
		case CharacterBalanceType.ARCHER:
			balance = ARCHER;
			break;
		case CharacterBalanceType.WIZARD:
			balance = WIZARD;
			break;
		case CharacterBalanceType.PET_ATTACK:
			balance = PET_ATTACK;
			break;			
		case CharacterBalanceType.PET_DEFENCE:
			balance = PET_DEFENCE;
			break;
		case CharacterBalanceType.PET_ALMIGHTY:
			balance = PET_ALMIGHTY;
			break;
		case CharacterBalanceType.PET_SUPPORT:
			balance = PET_SUPPORT;
			break;
		default:
			break;
		}
		
		return (float)balance/100.0f;
	}
}



[XmlRoot("CharacterBalanceTable")]
public class CharacterBalanceTable : NonePropertyTable<CharacterBalanceTable>
{
	CharacterBalanceProperty[] m_List;
	[XmlArray("Balances"),XmlArrayItem("Balance")]
	public CharacterBalanceProperty[] List
	{
		get {return m_List;}
		set { m_List = value; }
	}
	
	Dictionary<CharacterBalanceType, CharacterBalanceProperty> m_BalanceList = null;
	[XmlIgnore]
	public Dictionary<CharacterBalanceType, CharacterBalanceProperty> BalanceList
	{
		get
		{
			if(CharacterBalanceTable.Instacne == null)
			{
				CharacterBalanceTable.LoadScript();
			}
			// Built once from the deserialized m_List and then cached. When two rows share a
			// BalanceType, the first one wins and later ones are skipped.
			if(null==m_BalanceList)
			{
				m_BalanceList = new Dictionary<CharacterBalanceType, CharacterBalanceProperty>();
				foreach(CharacterBalanceProperty prop in m_List)
				{
					if(m_BalanceList.ContainsKey(prop.BalanceType))
						continue;
					m_BalanceList.Add(prop.BalanceType, prop);
				}
			}
			return m_BalanceList;
		}
	}
	
	public float GetBalanceDamage(float damage, Character att, Character def)
	{
		CharacterBalanceType attType = GetBalanceType(att);
		CharacterBalanceType defType = GetBalanceType(def);
			
		// With no row for the attacker's type, the damage passes through unscaled.
		if(!BalanceList.ContainsKey(attType))
			return damage;
		CharacterBalanceProperty balance = BalanceList[attType];
		return damage * balance.GetBalance(defType);
	}
	
	CharacterBalanceType GetBalanceType(Character chr)
	{
		return CharacterBalanceType.WARRIOR;
	}
}
