/*
 * Defines skill data loaded from XML and the lookups the game runs on it. SkillProperty maps
 * attributes to fields. Its damage and skill cost can be routed through SecureValueFloat holders,
 * and its probability and unuse condition are kept as encrypted strings after the first read.
 * SkillTable, when its array is assigned, builds a static map from skill class (ID / 1000) to the
 * skills marked random. It also offers static helpers that compose skill IDs, pick random skills,
 * test use conditions against a Character and format tooltips.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

//*********************Skill 프로퍼티 */
public class SkillProperty : BaseProperty
{
    [XmlAttribute("type")]
    public SkillType type;               //타입

    /// <summary>
    /// Optional holder for damage. When it is set, the damage property reads and writes it instead
    /// of m_damage, which only the XML fills.
    /// </summary>
    [XmlIgnore]
    public SecureValueFloat secDamage;
    [XmlAttribute("damage")]
    public float m_damage;   

    [XmlIgnore]
    public float damage
    {
        // Writes go to secDamage when one is attached, otherwise to the raw field. Reads follow
        // the same rule, so attaching secDamage hides m_damage from later reads.
        set {
            if (secDamage != null)
                secDamage.SetValue(value);
            else
                m_damage = value;
				}
        get {
            if (secDamage != null)
                return (float)secDamage;
            else
                return m_damage;
            }
    }

    [XmlAttribute("range")]
    public float range;  //거리
    [XmlAttribute("cooltime")]
    public float cooltime;   //쿨타임

    [XmlAttribute("skillCost")]
    public float skillcost;  //발동 소요 포인트

    //감추기
    [XmlIgnore]
    public SecureValueFloat secSkillCost;
    /// <summary>
    /// Same routing as damage: secSkillCost wins when present, otherwise the XML field skillcost is
    /// used. The two member names differ only in case.
    /// </summary>
    [XmlIgnore]
    public float skillCost
    {
        set
        {
            if (secSkillCost != null)
                secSkillCost.SetValue(value);
            else
                skillcost = value;
        }
        get
        {
            if (secSkillCost != null)
                return (float)secSkillCost;
            else
                return skillcost;
        }
    }


    [XmlAttribute("consumeMP")]
    public float consumeMP;  //발동 소요 MP

    /// <summary>
    /// Per-instance encryptor that Probability and UnUserCondition use to hold their values as
    /// encrypted strings.
    /// </summary>
    private ENG_Encryption m_cryption = new ENG_Encryption("CHANGEME");
    [XmlAttribute("summontime")]
    public float summontime; //소환시간

    [XmlAttribute("Icon")]
    public string icon = string.Empty;      //아이콘이미지
    [XmlAttribute("animation")]
    public string animation = string.Empty; //실행 애니메이션

    /// <summary>
    /// List reused by SummonList; it is cleared and refilled on every read.
    /// </summary>
    [XmlIgnore]
    List<int> m_summonidList;
    /// <summary>
    /// Position of the last ID returned by GetSummonID; starting at -1 makes the first call yield
    /// index 0.
    /// </summary>
    [XmlIgnore]
    private int m_summonIndex = -1; //소환순서에 의한 

    [XmlAttribute("summonID")]
    public string summonidStr = string.Empty;              //소환하는 대상 ID
    [XmlAttribute("summonType")]
    public int SUMMON_TYPE;
    [XmlIgnore]
	public List<int> SummonList
	{
		get
		{ 
			// Rebuilds the list on every access from summonidStr, so "5,7" gives [5, 7]. An empty
			// or non-numeric part throws FormatException, which includes the default empty string.
			if (m_summonidList == null)
				m_summonidList = new List<int>(); 
			else
				m_summonidList.Clear();
			string[] splsummonids = summonidStr.Split(',');
			for (int i = 0; i < splsummonids.Length; ++i)
				m_summonidList.Add(int.Parse(splsummonids[i]));
				
			return m_summonidList;
		} 
	}
    /// <summary>
    /// Cycles through SummonList in order and wraps around: with "5,7", successive calls return 5,
    /// 7, 5. Each SummonList access reparses the string and refills the same list.
    /// </summary>
    public int GetSummonID()
    {
        if (SummonList == null) return -1;

        ++m_summonIndex;
        if (m_summonIndex >= SummonList.Count)
            m_summonIndex = 0;
        return SummonList[m_summonIndex];
    }

    public int GetRandomSummonID()
    {
        if (SummonList == null) return -1;


        int maxnum = SummonList.Count;
        // Unity's integer Range excludes the maximum, so the index runs from 0 to Count-1 with
        // equal chance.
        int randsummon = UnityEngine.Random.Range(0, maxnum);
        return SummonList[randsummon];
    }
    [XmlAttribute("description")]
    public string description = string.Empty;      //설명


    [XmlAttribute("buttoncondition")]
    public int buttonCondition = 0;    //스킬버튼 세팅상황 여부 0 - 설치화면에서 불가능 1-가능 2- 전투에서만 가능 3 전투에서 불가능
    
    [XmlAttribute("PassiveConditionID")]
    public int PassiveConditionID; //패시브적용일경우 ID

    [XmlAttribute("BuffConditionID")]
    public int BuffConditionID;

    [XmlAttribute("damagecondition")]
    public int damageConditionID = 0;

    [XmlAttribute("BuffType")]
    public BuffType bufftype;

    [XmlAttribute("Random")]
    public int isRandom = 0;


    [XmlAttribute("Probability")]
    public uint m_Probability = 0;
    [XmlIgnore]
    string m_probabilityStr = string.Empty;
    /// <summary>
    /// The first read encrypts the XML value into m_probabilityStr and returns the raw value; later
    /// reads decrypt and parse that string. The setter only replaces the encrypted string, so after
    /// a set m_Probability keeps the XML value while Probability returns the new one.
    /// </summary>
    public uint Probability
    {
        get
        {
            if (string.IsNullOrEmpty(m_probabilityStr))
            {
                m_probabilityStr = m_cryption.Encrypt(m_Probability.ToString());
                return m_Probability;
            }

            return uint.Parse(m_cryption.Decrypt(m_probabilityStr));
        }
        set
        {
            m_probabilityStr = m_cryption.Encrypt(value.ToString());
        }
    }

    [XmlAttribute("UnUserCondition")]
    public int m_UnUserCondition = 0;
    [XmlIgnore]
    public string m_UnUserConditionstr = string.Empty;
    /// <summary>
    /// Same encrypt-on-first-read scheme as Probability, backed by m_UnUserConditionstr. That
    /// string is public, so if something sets it directly to a non-empty value, it must decrypt to
    /// an integer.
    /// </summary>
    public int UnUserCondition
    {
        get
        {
            if (string.IsNullOrEmpty(m_UnUserConditionstr))
            {
                m_UnUserConditionstr = m_cryption.Encrypt(m_UnUserCondition.ToString());
                return m_UnUserCondition;
            }

            return int.Parse(m_cryption.Decrypt(m_UnUserConditionstr));
        }
        set
        {
            m_UnUserConditionstr = m_cryption.Encrypt(value.ToString());
        }
    }

    [XmlAttribute("OneTimeUse")]
    public int OneTimeUse = -1;

    [XmlIgnore]
    public float lastusetime = 0.0f;

    [XmlAttribute("SkillType")]
    public DCEventType SkillType;

    [XmlAttribute("Hero_Lv_Condition")]
    public int Hero_Lv_Condition = 0;

    [XmlAttribute("SkillPriority")]
    public int SkillPriority = 100;

    [XmlAttribute("SkillEnchantDescription")]
    public string SkillEnchantDescription = string.Empty;

    [XmlAttribute("UseCondition")]
    public SKILL_USE_CONDITION SkillUseCondition = SKILL_USE_CONDITION.NONE;

    [XmlAttribute("UseConditon_Value")]
    public string SKillUseConditionValue = string.Empty;

    [XmlAttribute("SkillProbability")]
    public float SkillProbability = 1;
}

// Table
//*********************Skill 테이블 */
[XmlRootAttribute("SkillTable")]
public class SkillTable : Table<SkillTable, SkillProperty>
{
    public enum SKILL_KIND
    {
        VHAN_SKILL = 1,
        RUIN_SKILL = 2,
        PEPE_SKILL = 3,
        ATHENA_SKILL = 4,
        DELEGATE_SKILL = 5,
    }

    public enum SUMMON_TYPE
    {
        SUMMON = 0,
        RANDOM = 1,
        SEQUENCE = 2,
        ALL = 3,
    }

    public enum SKILL_OWNER
    {
        OWNER_VHAN = 101,
        OWNER_RUIN = 201,
        OWNER_PEPE = 301,
        OWNER_ATHENA = 401,
    }
    public const uint SKILL_NUM_KIND = 100000;
    /// <summary>
    /// These are the place values used to split and compose skill IDs: class = ID / 1000, and each
    /// index step adds 100.
    /// </summary>
    public const uint SKILL_NUM_OWNER = 1000;
    public const int SKILL_NUM_LEVEL = 100;
    /// <summary>
    /// A cooltime equal to this value marks a one-use skill; GetSkillToolTip shows the one-use text
    /// for it.
    /// </summary>
    public const float ONETIME_COOLTIME = 255;

    [XmlArray("Skills"), XmlArrayItem("Skill")]
    public SkillProperty[] SkillPropertylist
    {
        get { return DataList; }
        // Stores the array and then runs SetRandomSkill, which reads the base table's TableList.
        set {
            DataList = value;
            SetRandomSkill();
            
        }
    }
    void SetRandomSkill()
    {
        // Takes every skill with isRandom == 1 and groups it by skill class, ID / SKILL_NUM_OWNER,
        // so ID 101203 goes under class 101.
        List<SkillProperty> list = TableList.FindAll(delegate(SkillProperty x)
        {
            return x.isRandom == 1;
        });

        foreach (SkillProperty property in list)
        {
            uint skillclass = (uint)property.ID / SKILL_NUM_OWNER;
            

            // m_randskillTable is static and is not cleared here, so each assignment adds to what
            // earlier ones registered.
            if (m_randskillTable.ContainsKey(skillclass))
            {
                List<SkillProperty> proertylist = m_randskillTable[skillclass];
                proertylist.Add(property);
                m_randskillTable[skillclass] = proertylist;
            }
            else
            {
                List<SkillProperty> proertylist = new List<SkillProperty>();
                proertylist.Add(property);
                m_randskillTable.Add(skillclass, proertylist);
            }
        }
       
    }
    static Dictionary<uint, List<SkillProperty >> m_randskillTable = new Dictionary<uint,List<SkillProperty >>();
    /// <summary>
    /// Returns null for a class with no random skills; otherwise it returns one of that class's
    /// skills, chosen with equal chance.
    /// </summary>
    public static SkillProperty GetRandSkillProperty(uint classid )
    {
        
        if(!m_randskillTable.ContainsKey(classid))
            return null;

        List<SkillProperty> list = m_randskillTable[classid];
        int randskiid = UnityEngine.Random.Range(0, list.Count);
        
        return list[randskiid];
    }
    public static SkillProperty GetSkillPerperty(uint  classid, int index , int level )
    {
        // Composes an ID as class * 1000 + (index + 1) * 100 + level, so class 101, index 2, level
        // 3 gives 101303. index is zero-based, and a level of 100 or more spills into the index
        // digits.
        int id = (int)(classid * SkillTable.SKILL_NUM_OWNER) + (index+1) * SKILL_NUM_LEVEL + level;
        return SkillTable.GetProperty(id);
    }

    public static bool CheckCondition(SKILL_USE_CONDITION condition ,string strvalue, Character owner)
    {
        switch (condition)
        {
            case SKILL_USE_CONDITION.NONE:
                return true;
            case SKILL_USE_CONDITION.HP:
                // Parsed with the invariant culture, so "0.3" is read with a dot decimal
                // separator. The condition passes when the owner's HPRate is at or below that
                // value.
                float val = float.Parse(strvalue, System.Globalization.CultureInfo.InvariantCulture);
                if (owner.HPRate <= val)
                    return true;
                return false;
            case SKILL_USE_CONDITION.CATCH_CONDITON:
                // strvalue must be a DamageAction member name, matched case-sensitively; an
                // unknown name throws ArgumentException.
                DamageAction d_a = (DamageAction)System.Enum.Parse(typeof(DamageAction), strvalue);
                return owner.IsDamageAction(d_a);
            case SKILL_USE_CONDITION.NOT_CATCH_CONDITON:
                DamageAction not_d_a = (DamageAction)System.Enum.Parse(typeof(DamageAction), strvalue);
                return !owner.IsDamageAction(not_d_a );
            case SKILL_USE_CONDITION.CATCH_BUFF:
                // A missing DamageConditonState counts as having no buff, so CATCH_BUFF fails and
                // NOT_CATCH_BUFF passes. The debuff cases below follow the same rule.
                DamageConditonState c_state= owner.GetComponent<DamageConditonState>();
                if (c_state == null)
                    return false;
                if (c_state.IsHaveBuff())
                    return true;
                return false;
            case SKILL_USE_CONDITION.NOT_CATCH_BUFF:
                DamageConditonState not_c_state = owner.GetComponent<DamageConditonState>();
                if (not_c_state == null)
                    return true;
                if (not_c_state.IsHaveBuff())
                    return false;
                return true;
            case SKILL_USE_CONDITION.CATCH_DEBUFF:
                DamageConditonState de_state = owner.GetComponent<DamageConditonState>();
                if (de_state == null)
                    return false;
                if (de_state.IsHaveDeBuff())
                    return true;
                return false;
            case SKILL_USE_CONDITION.NOT_CATCH_DEBUFF:
                DamageConditonState not_de_state = owner.GetComponent<DamageConditonState>();
                if (not_de_state == null)
                    return true;
                if (not_de_state.IsHaveDeBuff())
                    return false;
                return true;
            case SKILL_USE_CONDITION.DEAD:
                return owner.IsDead;


        }

        // Any condition without a case above is treated as met.
        return true;
    }

    public static string GetSkillToolTip(int skillid)
    {
        // Looks in this table first and falls back to MonsetSkillTable; an ID found in neither
        // returns an empty string.
        SkillProperty property = GetProperty(skillid);
        if (property == null)
            property = MonsetSkillTable.GetProperty(skillid);

        if (property == null)
            return string.Empty;

        // A cooltime of -1 leaves the second format argument empty. Otherwise, 255 shows the
        // one-use text, and a positive value shows SKILL_COOL with the cooltime filled in (for
        // example 10). A zero or other negative cooltime shows the passive text only when
        // PassiveConditionID is nonzero; anything else returns an empty string.
        if (property.cooltime == -1)
            return string.Format(InGameMessageTable.GetProperty("ToolTIP_Skill").text, property.Name, string.Empty, property.description);

        string cooltime = string.Empty;
        if (property.cooltime == ONETIME_COOLTIME)
            cooltime = string.Format(InGameMessageTable.GetProperty("ToolTIP_Skill").text, property.Name, InGameMessageTable.GetProperty("SKILL_ONE_USE").text, property.description);
        else if (property.cooltime > 0)
            cooltime = string.Format(InGameMessageTable.GetProperty("ToolTIP_Skill").text, property.Name, string.Format(InGameMessageTable.GetProperty("SKILL_COOL").text, property.cooltime), property.description);
        else if(property.PassiveConditionID != 0)
            cooltime = string.Format(InGameMessageTable.GetProperty("ToolTIP_Skill").text, property.Name,  InGameMessageTable.GetProperty("PASSIVE_SKILL").text, property.description);

        return cooltime;
    }
}
