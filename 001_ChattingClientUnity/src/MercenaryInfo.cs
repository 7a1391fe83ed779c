/*
 * Holds a mercenary's profile: owner id, name, snapshot, character index and level, enchant
 * values, four equipment slots, a recommend count and an equipped pet. The constructor and Clear
 * both rebuild the four slots with fresh, cleared ItemInfo objects. CloneInfo copies the data into
 * a new instance, and HTTPUnmarshall loads it from JSON, including the pet from a nested PetEquip
 * object.
 */
using UnityEngine;

[AddComponentMenu("")]
public class MercenaryInfo 
{
	#region MEMBER
	private long 	m_UserUID = 0;
	private string 	m_strName = string.Empty;
    private string  m_strSnapshot = string.Empty;
	private ushort 	m_Index = 0;
	private ushort 	m_Level = 0;
	private ushort 	m_MercenaryCardMoney = 0; // 용병 컨테스트 결과에 따른 용병카드(Medium) 보상 금액
	private uint 	m_CharacterEnchant = 0; // 강화화
	private uint 	m_SkillEnchant = 0; // 강화화
	/// <summary>
	/// Always four slots. The constructor and Clear replace this array, so an array taken from
	/// EquipItems before Clear is no longer the one this object uses.
	/// </summary>
	private ItemInfo[] m_EquipItems = new ItemInfo[4];

	private uint m_RecommendCount = 0;
    /// <summary>
    /// Created once here. The constructor and Clear clear it in place, while the setter and
    /// CloneInfo assign a different instance.
    /// </summary>
    private PetEquipInfo m_PetEquip = new PetEquipInfo();
	#endregion

	#region PROPERTY
	public long UserUID { get { return m_UserUID; } set { m_UserUID = value; } }
	public string Name	{ get{return m_strName;} set{m_strName = value;}}
	public string Snapshot { get { return m_strSnapshot; } set { m_strSnapshot = value; } }
	public ushort Index { get { return m_Index; } set { m_Index = value; } }
	public ushort Level { get { return m_Level; } set { m_Level = value; } }

	public ushort MercenaryCardMoney { get { return m_MercenaryCardMoney; } set { m_MercenaryCardMoney = value; } }
	public uint CharacterEnchant { get { return m_CharacterEnchant; } set { m_CharacterEnchant = value; } }
	public uint SkillEnchant { get { return m_SkillEnchant; } set { m_SkillEnchant = value; } }
	public ItemInfo[] EquipItems { get { return m_EquipItems; } }
	public uint RecommendCount { get { return m_RecommendCount; } set { m_RecommendCount = value; } }

	public PetEquipInfo PetEquip { get { return m_PetEquip; } set { m_PetEquip = value; } }
	#endregion

	public MercenaryInfo()
	{
		m_UserUID = 0;
		m_strName = string.Empty;
        m_strSnapshot = string.Empty;
		m_Index = 0;
		m_Level = 0;
		m_MercenaryCardMoney = 0;
		m_CharacterEnchant = 0;
		m_SkillEnchant = 0;
		m_EquipItems = new ItemInfo[4];
		for( int i=0; i<4; i++ )
		{
			m_EquipItems[i] = new ItemInfo();
			m_EquipItems[i].Clear();
		}

        m_PetEquip.Clear();
	}

	/// <summary>
	/// Builds a separate copy. string.Format yields new strings with the same text and turns a null
	/// name or snapshot into an empty string. Each slot copies only Index, Enchant and Acquisition,
	/// and RecommendCount is not copied, so the clone holds 0.
	/// </summary>
	public MercenaryInfo CloneInfo()
	{
		MercenaryInfo newInfo = new MercenaryInfo();
		newInfo.UserUID = m_UserUID;
		newInfo.Name = string.Format("{0}", m_strName);
        newInfo.Snapshot = string.Format("{0}", m_strSnapshot);
		newInfo.Index = m_Index;
		newInfo.Level = m_Level;

		newInfo.MercenaryCardMoney = m_MercenaryCardMoney;
		newInfo.CharacterEnchant = m_CharacterEnchant;
		newInfo.SkillEnchant = m_SkillEnchant;

		for( int i=0; i<4; i++ )
		{
			newInfo.EquipItems[i].Index = m_EquipItems[i].Index;
			newInfo.EquipItems[i].Enchant = m_EquipItems[i].Enchant;
			newInfo.EquipItems[i].Acquisition = m_EquipItems[i].Acquisition;
		}

        // 이것은 웹에서 왔으므로. 다시 생성해주는
        PetEquipInfo clonePet = new PetEquipInfo();
        // Only Level, PetIndex and MaxGrade are carried into the new pet; no other PetEquipInfo
        // data is copied.
        clonePet.Level = m_PetEquip.Level;
        clonePet.PetIndex = m_PetEquip.PetIndex;
        clonePet.MaxGrade = m_PetEquip.MaxGrade;
        newInfo.PetEquip = clonePet;

		return newInfo;
	}

    /// <summary>
    /// Resets everything except RecommendCount, and allocates a new slot array instead of clearing
    /// the old items.
    /// </summary>
    public void Clear()
    {
        m_UserUID = 0;
        m_strName = string.Empty;
        m_strSnapshot = string.Empty;
        m_Index = 0;
        m_Level = 0;
        m_MercenaryCardMoney = 0;
        m_CharacterEnchant = 0;
        m_SkillEnchant = 0;
        m_EquipItems = new ItemInfo[4];
        for (int i = 0; i < 4; i++)
        {
            m_EquipItems[i] = new ItemInfo();
            m_EquipItems[i].Clear();
        }

        m_PetEquip.Clear();
    }

    #region HTTPUnmarshall
	public void HTTPUnmarshall(JSONObject jObject)
	{
		// Null input goes through Clear and returns. A non-null object is read without any reset
		// first.
		if( jObject == null )
		{
			Clear();
			return;
		}

		jObject.Read(ref m_UserUID, "UserUID");
		jObject.Read(ref m_strName, "Name");
        jObject.Read(ref m_strSnapshot, "Snapshot");
		jObject.Read(ref m_Index, "Index");
		jObject.Read(ref m_Level, "Level");

		jObject.Read(ref m_MercenaryCardMoney, "MercenaryCardMoney");
		jObject.Read(ref m_CharacterEnchant, "CharacterEnchant");
		jObject.Read(ref m_SkillEnchant, "SkillEnchant");

        jObject.Read(ref m_RecommendCount, "RecommendCount");

		// The equipment slots are cleared here, not read from the JSON.
		for( int i=0; i<4; i++ )
		{
			m_EquipItems[i].Clear();
		}

        // The pet is loaded from the nested PetEquip object into the existing PetEquipInfo
        // instance.
        m_PetEquip.HTTPUnmarshall(jObject.GetJSONObject("PetEquip"));
	}
    #endregion
}
