/*
 * Loads unique material rows from XML into the base Table's DataList and answers static lookups
 * over TableList. Two dictionaries are built lazily: one maps a material type to a default sprite
 * name and the other maps a star count to a star sprite name. For keys they lack, both getters
 * fall back to a fixed entry. GetUniqueAttribute adds row ability values into an array the caller
 * supplies, and GetUpgradeMat finds the upgrade material row for an item type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlRoot("UniqueMaterialTable")]
public class UniqueMaterialTable : Table<UniqueMaterialTable, UniqueMaterialProperty>
{
    public UniqueMaterialTable() { }

    /// <summary>
    /// Reuses UniqueMaterialType's integer values, so the two enums convert into each other through
    /// int casts.
    /// </summary>
    public enum UNIQUE_MATERIALTYPE
    {
        UpgradeItem = (int)UniqueMaterialType.Upgrade,
        SkillBook = (int)UniqueMaterialType.SkillBook,
        Rune = (int)UniqueMaterialType.Rune,
    }

    private static Dictionary<int, string> m_StarSprite;
    private static Dictionary<int, string> m_DefaultSprite = null;
    /// <summary>
    /// Built on first access and then kept for the process; GetDefaultSprite handles any key other
    /// than 103 to 106.
    /// </summary>
    private static Dictionary<int, string> DefaultSprite
    {
        get
        {
            if (m_DefaultSprite == null)
            {
                m_DefaultSprite = new Dictionary<int, string>();
                m_DefaultSprite.Add(103, "SkillBook_Weapon_2");
                m_DefaultSprite.Add(104, "Rune_Dark");
                m_DefaultSprite.Add(105, "SkillBook_Wing_2");
                m_DefaultSprite.Add(106, "SkillBook_Protect_2");
            }
            return m_DefaultSprite;
        }
    }

    private static Dictionary<int, string> StarSprite
    {
        get
        {
            if (m_StarSprite == null)
            {
                m_StarSprite = new Dictionary<int, string>();
                m_StarSprite.Add(1, "Star_01_2");
                m_StarSprite.Add(2, "Star_02_2");
                m_StarSprite.Add(3, "Star_03_2");
                m_StarSprite.Add(4, "Star_04_2");
                m_StarSprite.Add(5, "Star_05_2");
                m_StarSprite.Add(6, "Star_06_2");
                m_StarSprite.Add(7, "Star_07_2");
                m_StarSprite.Add(8, "Star_08_2");
                m_StarSprite.Add(9, "Star_09_2");
                m_StarSprite.Add(10, "Star_10_2");
            }
            return m_StarSprite;
        }
    }

    /// <summary>
    /// Unknown types fall back to key 103, so type 999 returns "SkillBook_Weapon_2".
    /// </summary>
    public static string GetDefaultSprite(int type)
    {
        if (DefaultSprite.ContainsKey(type) == true)
        {
            return DefaultSprite[type];
        }
        return DefaultSprite[103];
    }

    /// <summary>
    /// Star counts 1 to 10 map to their own sprite; 0, 11 or a negative count returns the star-1
    /// sprite.
    /// </summary>
    public static string GetLockStarSpriteName(int nStar)
    {
        if (StarSprite.ContainsKey(nStar) == true)
        {
            return StarSprite[nStar];
        }
        return StarSprite[1];
    }

    [XmlArray("UniqueMateralItems")]
    [XmlArrayItem("UniqueMateralItem")]
    public UniqueMaterialProperty[] UniqueMaterialList
    {
        get
        {
            return DataList;
        }
        set
        {
            DataList = value;
        }
    }

    /// <summary>
    /// A null list leaves the array unchanged. Each ID is looked up in TableList; missing IDs are
    /// skipped and repeated IDs add again. E.g. [7,7], where row 7 has Abillity_Type 2 and
    /// Ablility_Data 1.5, adds 3.0 to attributelist[2]. The array must be long enough for every
    /// Abillity_Type index it meets.
    /// </summary>
    public static void GetUniqueAttribute(List<int> list, ref float[] attributelist)
    {
        if(list == null) { return; }

        //인자에 들어온 수치 + 속성에 추가
        if(list.Count < 0) { return; }
        for(int i = 0; i < list.Count; i++)
        {
            UniqueMaterialProperty temp = TableList.Find(x => x.ID == list[i]);
            if (temp == null) { continue; }
            attributelist[temp.Abillity_Type] += temp.Ablility_Data;
        }
    }
    /// <summary>
    /// Returns the ID of the first row whose UniqueType equals the item type's integer value and
    /// whose MaterialType is 1, or 0 when no row matches.
    /// </summary>
    public static int GetUpgradeMat(e_ItemType _uniquetype)
    {
        UniqueMaterialProperty _upgradeMat = TableList.Find(rx => (rx.UniqueType == (int)_uniquetype && rx.MaterialType == 1));
        if (_upgradeMat == null)
            return 0;

        return _upgradeMat.ID;
    }
}
