/*
 * Defines the per-character stat record read from the CharacterTable XML, and a method that writes
 * the table back. Many stats exist twice: as a raw field filled by the serializer and as an
 * optional SecureValueInt or SecureValueFloat wrapper. Each public property reads and writes the
 * wrapper once one is assigned and falls back to the raw field otherwise. After a wrapper is
 * assigned, the property no longer reads or updates the raw field. Fractional stats held in an int
 * wrapper are stored scaled by 100, or by 1000 for Speed.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;

[System.Serializable]
public class CharacterProperty : BaseProperty
{
	/// <summary>
	/// Level is excluded from both XML and binary serialization, so loading never sets it.
	/// </summary>
	[XmlIgnore] [System.NonSerialized()]public int 	Level;
    [XmlIgnore] public int m_oldMaxHP = -1;
    [XmlIgnore] public int m_oldHP = -1;

    [XmlIgnore] public int m_enchantCharacterLife = 0;
    [XmlIgnore] public int m_enchantCharacterMana = 0;
    [XmlIgnore] public int m_enchantCharacterLifeRecover = 0;
    [XmlIgnore] public int m_enchantCharacterManaRecover = 0;

	[XmlAttribute("Angle_X")]  public float Angle_X;
	[XmlAttribute("Angle_Y")]  public float Angle_Y;
	[XmlAttribute("Angle_Z")]  public float Angle_Z;
	[XmlAttribute("item_index")]  public int ItemIndex;    
	[XmlAttribute("max_star")]  public int MaxStar;
	[XmlAttribute("star")]  public int Star;
	[XmlAttribute("start_level")]  public int StartLevel;		
	[XmlAttribute("eat_value")]  public int EatValue;			
	[XmlAttribute("exp_value")]  public int ExpValue;					
	[XmlAttribute("use_compose")]  public bool Use_Compose;	
	[XmlAttribute("exp_per_level")]  public int ExpPerLevel;		
	[XmlAttribute("pet_use")]  public int PetUse;		
	[XmlAttribute("new_laid")]  public int NewLaid;	
    /// <summary>
    /// These defaults apply when the XML omits the attribute: SuicideRate is 1.0, and OneTimeUse
    /// and PetAREA_TYPE are -1.
    /// </summary>
    [XmlAttribute("SUICIDE_RATE")]  public float SuicideRate = 1.0f;   
	[XmlAttribute("OneTimeUse")]  public int OneTimeUse = -1;		
	[XmlAttribute("baby")]  public int Baby;		
	[XmlAttribute("kid")]  public int Kid;		
	[XmlAttribute("adult")]  public int Adult;		
	[XmlAttribute("master")]  public int Master;

	[XmlAttribute("Agility")]  public float m_Agility;
	[XmlIgnore] public SecureValueInt secAgility = null;	
	
	[XmlAttribute("Attlength")]  public int Attlength;

	[XmlIgnore] public SecureValueInt secCritical = null;
	[XmlAttribute("Critical")] public float m_critical;
	
	[XmlAttribute("HPRecover")] public float m_hpRecover;
	[XmlIgnore] public SecureValueFloat secHPRecover = null;
	
	[XmlAttribute("MPRecover")] public float m_mpRecover;
	[XmlIgnore] public SecureValueFloat secMPRecover = null;
	
	[XmlAttribute("AtkSpeed")] public float m_atkSpeed;
	[XmlIgnore] public SecureValueInt secAtkSpeed = null;

    [XmlAttribute("Speed")] public float m_Speed;
    [XmlIgnore] public SecureValueInt secSpeed = null;
	
	[XmlAttribute("prefab")] [HideInInspector] public string prefab;
	
	[XmlAttribute("Attack")] public int m_Attack;
	[XmlIgnore] public SecureValueInt secAttack = null;
	
	[XmlAttribute("Defence")] public int m_Defence;
	[XmlIgnore] public SecureValueInt secDefence = null;
	
	[XmlAttribute("HP")] public int m_HP;
	[XmlIgnore] public SecureValueInt secHp = null;
	
	[XmlAttribute("MP")] public int m_MP;
	[XmlIgnore] public SecureValueInt secMp = null;

	[XmlAttribute("Include_SkillType")] public int m_includeSkillType;
    [XmlAttribute("DAMAGE_SOUND")] public string DamageSound;                   // 피격 시 사운드

	[XmlIgnore] public SecureValueInt m_secIncludeSkillType = null;
	[XmlAttribute("Include_SkillPer")] public float m_includeSkillPer;
    [XmlIgnore] public SecureValueInt m_secIncludeSkillPer = null;	
	[XmlAttribute("Debuff_Resist_Rate")] public int DebuffResistRate;
	[XmlAttribute("KnockBack_Resist_Rate")] public int KnockBackResistRate;
	[XmlAttribute("KnockDown_Resist_Rate")] public int KnockDownResistRate;

    [XmlAttribute("exp")]  public int Exp;
    [XmlAttribute("maxexp")]  public int Maxexp;
    [XmlAttribute("attackstyle")]  public int AttackStyle;
    [XmlAttribute("defencestyle")]  public int DefenceStyle;		
    [XmlAttribute("EquipSet")]  public int EquipSet;	
    [XmlAttribute("AttackTerm")]  public float AttackTerm;		
    [XmlAttribute("AI")]  public string AISet;		
    [XmlAttribute("anim_name")]  public string AnimName;		
    [XmlAttribute("icon_name")]  public string IconName;  	
    [XmlAttribute("follow_ride")]  public int FollowRide;  
    [XmlAttribute("rank")]  public string Rank;        
    [XmlAttribute("eventactor")]  public bool eventactor;
    [HideInInspector] [XmlIgnore]  public GameObject obj;

    [XmlAttribute("tower")]  public TOWER_KIND TowerKind;
    [XmlAttribute("Core_Rate")]  public int Core_Rate;          // 코어 조각 사용 비율
    [XmlAttribute("Material_Type")]  public int Material_Type;      // 조합재료

    [XmlAttribute("scale")]  public float Scale;                   // 몬스터 스케일
    [XmlAttribute("skillID")]  public int SkillID;              // GSF 스킬 ID
    [XmlAttribute("evolution_level")]  public int EvolutionLevel;       // 진화 레벨
    
	[XmlAttribute("PetAREA_TYPE")]
	public int m_PetAREA_TYPE = -1;
	
    /// <summary>
    /// Cache for AnimationFolder; it is empty until that property is first read.
    /// </summary>
    private string m_animationFolder = string.Empty;
	
	public CharacterProperty()
	{
		
	}
	/// <summary>
	/// Read-only. When secAgility is assigned, it is read as hundredths, so 85 gives 0.85;
	/// otherwise the raw XML value is returned.
	/// </summary>
	public float Agility
	{
		get
		{
			if (null != secAgility)
                return (int)secAgility / 100.0f;
			return m_Agility;
		}
	}
	
    /// <summary>
    /// The setter truncates to hundredths: 0.157 is stored as 15 and reads back as 0.15. AtkSpeed
    /// and IncludeSkillPer use the same scale.
    /// </summary>
    public float Critical
    {
        get
        {
            if (null != secCritical)
                return (int)secCritical / 100.0f;
            return m_critical;
        }
        set
        {
            if (null != secCritical)
                secCritical.SetValue((int)(value * 100.0f));
            else
                m_critical = value;
        }
    }

    /// <summary>
    /// HP and MP recovery use float wrappers, so values are stored and returned without scaling.
    /// </summary>
    public float Hprecover
    {
        get
        {
            if (null != secHPRecover)
                return (float)secHPRecover;
            return m_hpRecover;
        }
        set
        {
            if (null != secHPRecover)
                secHPRecover.SetValue(value);
            else
                m_hpRecover = value;
        }
    }

    public float Mprecover
    {
        get
        {
            if (null != secMPRecover)
                return (float)secMPRecover;
            return m_mpRecover;
        }
        set
        {
            if (null != secMPRecover)
                secMPRecover.SetValue(value);
            else
                m_mpRecover = value;
        }
    }

    public float AtkSpeed
    {
        get
        {
            if (null != secAtkSpeed)
                return (int)secAtkSpeed / 100.0f;
            return m_atkSpeed;
        }
        set
        {
            if (null != secAtkSpeed)
                secAtkSpeed.SetValue((int)(value * 100.0f));
            else
                m_atkSpeed = value;
        }
    }

    /// <summary>
    /// Speed uses thousandths instead: 1.2345 is stored as 1234 and reads back as 1.234.
    /// </summary>
    public float Speed
    {
        get
        {
            if (null != secSpeed)
				return (int)secSpeed / 1000.0f;
			return m_Speed;

        }
        set
        {
            if (null != secSpeed)
				secSpeed.SetValue((int)(value * 1000.0f));
            else
                m_Speed = value;
        }
    }

	public string Prefab
	{
		get { return prefab; }
		set { prefab = value; }
	}
	
	/// <summary>
	/// Integer stats pass through their wrappers unscaled.
	/// </summary>
	public int Attack
	{
		get
		{
			if (null != secAttack)
				return (int)secAttack;
			return m_Attack;
		}
		set
		{
			if (null != secAttack)
				secAttack.SetValue(value);
			else
				m_Attack = value;
		}
	}

	public int Defence
	{
		get
		{
            if (null != secDefence)
                return (int)secDefence;
			return m_Defence;
		}
		set
		{
			if (null != secDefence)
				secDefence.SetValue(value);
			else
				m_Defence = value;
		}
	}

	public int Hp
	{
		get
		{
			if (null != secHp)
				return (int)secHp;
			return m_HP;
		}
		set
		{
			if (null != secHp)
				secHp.SetValue(value);
			else
				m_HP = value;
		}
	}
	
	public int Mp
	{
		get
		{
			if (null != secMp)
				return (int)secMp;
			return m_MP;
		}
		set
		{
			if (null != secMp)
				secMp.SetValue(value);
			else
				m_MP = value;
		}
	}
	
	public int IncludeSkillType
	{
		get 
		{
			if (null != m_secIncludeSkillType)
				return (int)m_secIncludeSkillType;
			return m_includeSkillType;
		}
		set
		{
			if (null != m_secIncludeSkillType)
				m_secIncludeSkillType.SetValue(value);
			else
				m_includeSkillType = value;
		}
	}

	public float IncludeSkillPer
	{
		get 
		{
			if (null != m_secIncludeSkillPer)
				return (int)m_secIncludeSkillPer / 100.0f;
			return m_includeSkillPer;
		}
		set
		{
			if (null != m_secIncludeSkillPer)
				m_secIncludeSkillPer.SetValue((int)(value * 100.0f));
			else
				m_includeSkillPer = value;
		}
	}
	
	/// <summary>
	/// Adds the pet table's bonus for this ItemIndex at the given level to the current Attack,
	/// using the wrapper value if one is assigned.
	/// </summary>
	public int GetTotalAtt(int level)
	{
		return Attack + PetTable.GetAddAttack(ItemIndex, level);
	}

	/// <summary>
	/// IDs below 1000 are treated as playable characters; IDs of 1000 and above are not.
	/// </summary>
	public bool IsCharacter()
	{
		return ID < 1000;
	}
		
	[XmlIgnore()]
	public virtual int PetAREA_TYPE
	{
		get
		{
			return m_PetAREA_TYPE;
		}
		set
		{
			m_PetAREA_TYPE = value;
		}
	}
	
    /// <summary>
    /// Returns the directory part of Prefab, everything before the last '/':
    /// "Characters/Hero/Hero01" gives "Characters/Hero". Prefab must contain a '/', or index is -1
    /// and Substring throws. The result is cached, but an empty result, from a Prefab starting with
    /// '/', is recomputed on every read.
    /// </summary>
    public string AnimationFolder
    {
        get
        {
            if (string.IsNullOrEmpty(m_animationFolder))
            {
                int index = Prefab.LastIndexOf("/");
                m_animationFolder = Prefab.Substring(0, index);
            }
            return m_animationFolder;
        }
    }
}

/// <summary>
/// CharacterList is the XML-facing alias of the base DataList, so deserializing fills the shared
/// table storage.
/// </summary>
[XmlRoot("CharacterTable")]
public class CharacterTable : Table<CharacterTable, CharacterProperty>
{

	[XmlArray("Characters"),XmlArrayItem("Character")]
	public CharacterProperty[]	CharacterList
	{
		get { return DataList; }
		set { DataList = value; }
	}
	
	/// <summary>
	/// Writes this table to Resources/XML/&lt;filename&gt;.xml under Application.dataPath,
	/// overwriting any existing file. Because dataPath already starts with the absolute
	/// Application.dataPath, Path.Combine returns it unchanged. Only serialized members are
	/// written: XmlIgnore fields, including every secure wrapper, are skipped. A value held only in
	/// a wrapper is therefore not saved, and the raw field is written in its place.
	/// </summary>
	public void Save(string filename)
    {
        string dataPath = Application.dataPath + "/Resources/XML/" + filename + ".xml";

        TextWriter writer = new StreamWriter(Path.Combine(Application.dataPath, dataPath));
        XmlSerializer serializer = new XmlSerializer(typeof(CharacterTable));
        // Serialize the table and close the TextWriter.
        serializer.Serialize(writer, this);
        writer.Close();
    }	
}
