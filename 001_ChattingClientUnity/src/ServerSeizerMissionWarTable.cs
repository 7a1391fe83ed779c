/*
 * Holds war balance rows that scale damage and attack per target kind, loaded from XML into one
 * static dictionary per concrete table type. Rows are keyed by GetKey, and GetWarProperty rebuilds
 * a key from a level and team type to fetch a row, returning null when none matches.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Base war row; subclasses choose which key layout indexes it.
/// </summary>
public class SeizerWarProperty
{
	
	[XmlAttribute("InfoID")]
	public int							InfoID;
	
	[XmlAttribute("Level")]
	public int 							Level;
	
	[XmlAttribute("Team_Type")]
	public PetBattleWinsReviseProperty.TEAM_TYPE					Team_Type;
	
	[XmlAttribute("Damage_Character_Per")]
	public float						DamageCharacterPer;
	
	[XmlAttribute("Damage_Pet_Per")]
	public float						DamagePetPer;
	
	[XmlAttribute("Damage_Boss_Per")]
	public float						DamageBossPer;
	
	[XmlAttribute("Damage_Monster_Per")]
	public float						DamageMonsterPer;
	
	[XmlAttribute("Damage_Guardian_Per")]
	public float						DamageGuardianPer;
	
	[XmlAttribute("Attack_Character_Per")]
	public float						AttackCharacterPer;
	
	[XmlAttribute("Attack_Pet_Per")]
	public float						AttackPetPer;
	
	[XmlAttribute("Attack_Boss_Per")]
	public float						AttackBossPer;
	
	[XmlAttribute("Attack_Monster_Per")]
	public float						AttackMonsterPer;
	
	[XmlAttribute("Attack_Guardian_Per")]
	public float						AttackGuardianPer;
	
	public SeizerWarProperty()
	{
		
	}
	
	[XmlIgnore]
	public long							KEY
	{
		get
		{
			// Level fills bits 32 and up and the team type the low bits, e.g. level 4 and team
			// value 1 give 0x0000000400000001.
			long levelKey = ((long)Level << 32);
			long typeKey = (long)Team_Type;
			return (levelKey | typeKey);
		}
	}
	
	/// <summary>
	/// InfoID replaces Level in the top half; the middle slot is always zero.
	/// </summary>
	[XmlIgnore]
	public long SEIZER_KEY 
	{
		get
		{
			long lv = ((long)InfoID << 32); 
			long t = 0; 
			long s = ((long)Team_Type); 

			long key = (lv|t|s); 
			return key;
		}
	}
	
	[XmlIgnore]
	public virtual long 				GetKey
	{
		get { return KEY; }
	}
	
}

public class SeizerWarTable< T1, T2 > where T1 : class, new() where T2 : SeizerWarProperty
{
	public SeizerWarTable()
	{
		
	}
	
    private T2[] m_List;

    /// <summary>
    /// One dictionary per closed generic type; it is only assigned in the DataList setter.
    /// </summary>
    private static Dictionary<long, T2> m_warList = null;

    public static Dictionary<long, T2> WarList
    {
        get
        {
            if (m_warList == null)
            {
                // Returns null unless this load sets DataList.
                DataTable.LoadTableFromPC(typeof(T1).Name);
            }
            return m_warList;
        }
    }

    [XmlArray("Wars"), XmlArrayItem("War")]
    public T2[] DataList
    {
        get
        {
            return m_List;
        }

        set
        {
            m_List = value;
            if (m_warList == null)
            {
                m_warList = new Dictionary<long, T2>();
            }
            else
            {
                m_warList.Clear();
            }

            foreach (T2 property in value)
            {
                // Duplicate keys make Dictionary.Add throw.
                m_warList.Add(property.GetKey, property);
            }

        }

    }

	/// <summary>
	/// The key has the same shape as both KEY and SEIZER_KEY, so for SeizerMissionWarTable the
	/// towerlevel argument is matched against InfoID.
	/// </summary>
	public static SeizerWarProperty GetWarProperty(int towerlevel, PetBattleWinsReviseProperty.TEAM_TYPE teamtype)
	{
		long levelkey = ((long)towerlevel << 32);
		long typekey = (long)teamtype;
		long key = levelkey | typekey;
		
		if (!WarList.ContainsKey(key))
		{
			return null;
		}
		
		return WarList[key];
	}
}

public class SeizerMissionWarProperty : SeizerWarProperty
{
	public SeizerMissionWarProperty()
	{
		
	}
	
    /// <summary>
    /// Switches this table to index rows by InfoID instead of Level.
    /// </summary>
    public override long GetKey
    {
        get { return SEIZER_KEY; }
    }
}



[XmlRoot("SeizerMissionWarTable")]
public class SeizerMissionWarTable : SeizerWarTable< SeizerMissionWarTable, SeizerMissionWarProperty>
{
    public SeizerMissionWarTable()
    {
    }
}

#region Defence, Retake
public class DefenceMissionWarProperty : SeizerWarProperty
{
    public DefenceMissionWarProperty()
    {
    }
}

[XmlRoot("DefenceMissionWarTable")]
public class DefenceMissionWarTable : SeizerWarTable<DefenceMissionWarTable, DefenceMissionWarProperty>
{
    public DefenceMissionWarTable()
    {
    }
}

public class RetakeMissionWarProperty : SeizerWarProperty
{
    public RetakeMissionWarProperty()
    {
    }
}

[XmlRoot("RetakeMissionWarTable")]
public class RetakeMissionWarTable : SeizerWarTable<RetakeMissionWarTable, RetakeMissionWarProperty>
{
    public RetakeMissionWarTable()
    {
    }
}
#endregion


public class PlunderMissionWarProperty : SeizerWarProperty
{
    /// <summary>
    /// Default 1.0 stays when the XML row has no Boss_Size or Monster_Size attribute.
    /// </summary>
    [XmlAttribute("Boss_Size")]
    public float BossSize = 1.0f;

    [XmlAttribute("Monster_Size")]
    public float MonsterSize = 1.0f;

    public PlunderMissionWarProperty()
    {

    }
}


[XmlRoot("PlunderMissionWarTable")]
public class PlunderMissionWarTable : SeizerWarTable<PlunderMissionWarTable, PlunderMissionWarProperty>
{
    public PlunderMissionWarTable()
    {
    }
}
