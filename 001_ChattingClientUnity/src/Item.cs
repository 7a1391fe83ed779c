/*
 * Defines the item component and the XML-loaded item table. An Item registers its state machine
 * once through Initilize and then enables the default state. Each ItemProperty row is read from
 * ItemTable XML attributes, and its seven rate stats are folded into an array indexed by
 * ItemAttribute_Type the first time that array is read. ItemTable's static helpers find rows by
 * step, type, character or ID, add up stats across lists of item IDs, and map grade or type values
 * to sprite names and localized message text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;

public class Item : MonoBehaviour
{
    /// <summary>
    /// Guards Initilize so that registration runs once. A second RegisterState would Add the same
    /// state types again, and the dictionary throws on duplicate keys.
    /// </summary>
    bool m_isinitial = false;
	/// <summary>
	/// Initilize uses this without a null check, so it must be assigned first.
	/// </summary>
	public ItemStateMachine m_stmachine;

	public int ID;
	public string prefab;
    
    /// <summary>
    /// When true, the item's idle state spawns group triggerID at the world origin on trigger
    /// contact.
    /// </summary>
    public bool haveTrigger = false;
    public int triggerID = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Initilize()
	{
        if (!m_isinitial)
        { 
		    m_stmachine.RegisterState();
		    m_stmachine.EnableDefaultState();
		    m_isinitial = true;
        }
	}


}

public class ItemProperty : BaseProperty
{
    [XmlAttribute("AssetName")]
    public string assetname;

    [XmlAttribute("meshID")]
    public int meshID;

    [XmlAttribute("EquipSlotType")]
    public EquipSlotType slot;

    [XmlAttribute("weapon")]
    public int weaponid;

    [XmlAttribute("CharID")]
    public int CharID;

    [XmlAttribute("Star")]
    public int Star;

    [XmlAttribute("ItemType")]
    public int ItemType;

    [XmlAttribute("Step")]
    public int Step;

    [XmlAttribute("Enchant")]
    public int Enchant;

    [XmlAttribute("EnchantMax")]
    public int EnchantMax;

    [XmlAttribute("Attack_Rate")]
    public float Attack_Rate;

    [XmlAttribute("Defence_Rate")]
    public float Defence_Rate;

    [XmlAttribute("Critical")]
    public float Critical;

    [XmlAttribute("Agillity")]
    public float Agillity;

    [XmlAttribute("Hp_Rate")]
    public float Hp_Rate;

    [XmlAttribute("MoveSpeed")]
    public float MoveSpeed;

    [XmlAttribute("AttackSpeed")]
    public float AttackSpeed;

    [XmlAttribute("SoketOpent")]
    public int SoketOpent;

    [XmlAttribute("IconName")]
    public string IconName;

    [XmlIgnore]
    private float[] m_UniqueStat;
    /// <summary>
    /// The array is built from the rate fields on the first read and reused after that, so later
    /// changes to those fields are not reflected. The same array instance is returned each time, so
    /// writing into it changes the cached values. Slots other than the seven listed stay 0.
    /// Example: Attack_Rate 5 and Critical 2 give 5 at ATTACK_RATE, 2 at CRITICAL and 0 in every
    /// other slot.
    /// </summary>
    public float[] UniqueStat
    {
        get
        {
            if (m_UniqueStat == null)
            {
                m_UniqueStat = new float[(int)ItemAttribute_Type.ITEMATTRIBUTEMAX];
                m_UniqueStat[(int)ItemAttribute_Type.ATTACK_RATE] = Attack_Rate;
                m_UniqueStat[(int)ItemAttribute_Type.DEFENCE_RATE] = Defence_Rate;
                m_UniqueStat[(int)ItemAttribute_Type.CRITICAL] = Critical;
                m_UniqueStat[(int)ItemAttribute_Type.AGILITY] = Agillity;
                m_UniqueStat[(int)ItemAttribute_Type.HP_RATE] = Hp_Rate;
                m_UniqueStat[(int)ItemAttribute_Type.MOVESPEED] = MoveSpeed;
                m_UniqueStat[(int)ItemAttribute_Type.ATTACKSPEED] = AttackSpeed;
            }
            return m_UniqueStat;
        }
    }
}

[XmlRootAttribute("ItemTable")]
public class ItemTable : Table<ItemTable, ItemProperty>
{
    // Shop tab of master items; SPECIAL is the functionality tab (ShopTable.GetShopIndex gives it 94).
    public enum eShopTab
    {
        SPECIAL = 94,
    }

    /// <summary>
    /// The maps are static, so each new ItemTable replaces both of them. The static sprite getters
    /// need at least one ItemTable to have been constructed.
    /// </summary>
    public ItemTable()
    {
        m_TabSprite = new Dictionary<int, string>();
        m_BackEffect = new Dictionary<int, string>();
        m_TabSprite.Add((int)EnchantTable.UPGRADE_LEVEL.COMMON, "Icon_Ranking_01");
        m_TabSprite.Add((int)EnchantTable.UPGRADE_LEVEL.UNCOMMON, "Icon_Ranking_02");
        m_TabSprite.Add((int)EnchantTable.UPGRADE_LEVEL.RARE, "Icon_Ranking_03");
        m_TabSprite.Add((int)EnchantTable.UPGRADE_LEVEL.EPIC, "Icon_Ranking_04");
        m_TabSprite.Add((int)EnchantTable.UPGRADE_LEVEL.LEGEND, "Icon_Ranking_05");
        // Back effects are keyed by the plain numbers 1 to 7, while tab sprites are keyed by
        // upgrade levels.
        m_BackEffect.Add(1, "FX_ItemBack_01");
        m_BackEffect.Add(2, "FX_ItemBack_02");
        m_BackEffect.Add(3, "FX_ItemBack_03");
        m_BackEffect.Add(4, "FX_ItemBack_04");
        m_BackEffect.Add(5, "FX_ItemBack_05");
        m_BackEffect.Add(6, "FX_ItemBack_06");
        m_BackEffect.Add(7, "FX_ItemBack_07");
    }

    /// <summary>
    /// The Items/Item XML elements are read into and written from the base table's DataList.
    /// </summary>
    [XmlArray("Items")]
    [XmlArrayItem("Item")]
    public ItemProperty[] ItemPropertylist
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Maps an item type value to its localized name from InGameMessageTable, and values with no
    /// case give an empty string. Unlike the enum overload, this int overload also covers the admin
    /// character type.
    /// </summary>
    public static string GetUniqueName(int type)
    {
        string type_name = string.Empty;
        switch(type)
        {
            case (int)e_ItemType.ITEMTYPE_CHARACTER_ADMIN:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTER_ADMIN_NAME").text;
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_WEAPON:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_WEAPON_NAME").text;
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_ARMOR:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ARMOR_NAME").text;
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_WING:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_WING_NAME").text;
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_PROTECT:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_PROTECT_NAME").text;
                break;

        }
        return type_name;
    }

    public static string GetUniqueName(e_ItemType type)
    {
        string type_name = string.Empty;
        switch (type)
        {
            case e_ItemType.ITEMTYPE_UNIQUE_WEAPON:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_WEAPON_NAME").text;
                break;
            case e_ItemType.ITEMTYPE_UNIQUE_ARMOR:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ARMOR_NAME").text;
                break;
            case e_ItemType.ITEMTYPE_UNIQUE_WING:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_WING_NAME").text;
                break;
            case e_ItemType.ITEMTYPE_UNIQUE_PROTECT:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_PROTECT_NAME").text;
                break;

        }
        return type_name;
    }

	/// <summary>
	/// A grade with no entry falls back to the UNCOMMON sprite.
	/// </summary>
	public static string GetTabSprite(int type)
	{
        if (m_TabSprite.ContainsKey(type))
            return m_TabSprite[type];

		return m_TabSprite[(int)EnchantTable.UPGRADE_LEVEL.UNCOMMON];
	}

    /// <summary>
    /// An id with no entry falls back to effect 1, so 9 returns the same name as 1.
    /// </summary>
    public static string GetBackEffectSprite(int id)
    {
        if (m_BackEffect.ContainsKey(id))
            return m_BackEffect[id];

        return m_BackEffect[1];
    }

    /// <summary>
    /// Fills {0} of the tab's tip message with the required level from the global variable table,
    /// truncated to int. For example, a value of 30.7 inserts 30. Other tabs give an empty string.
    /// </summary>
    public static string GetUniqueOpenTip(int Tab)
    {
        string text = string.Empty;
        switch (Tab)
        { 
            case (int)e_ItemType.ITEMTYPE_UNIQUE_WEAPON:
                text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_WEAPON_OPNET_TIP").text,
                    (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL));
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_ARMOR:
                text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_ARMOR_OPNET_TIP").text,
                    (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL));
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_WING:
                text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_WING_OPNET_TIP").text,
                    (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL));
                break;
            case (int)e_ItemType.ITEMTYPE_UNIQUE_PROTECT:
                text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_PROTECT_OPNET_TIP").text, 
                    (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL));
                break;
        }

        return text;
    }

    /// <summary>
    /// Protect-type rows are matched by step and type only, so CharID is ignored for them. Every
    /// other type must also match CharID. Find returns the first match or null.
    /// </summary>
    public static ItemProperty GetProperty(int Step, e_ItemType itemtype, int CharID)
    {
        ItemProperty property = null;

        if (itemtype == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
            property = TableList.Find(rx => rx.Step == Step && rx.ItemType == (int)itemtype);
        else
            property = TableList.Find(rx => rx.Step == Step && rx.ItemType == (int)itemtype && rx.CharID == CharID);

        if (property == null)
        {
            return null;
        }

        return property;
    }

    /// <summary>
    /// Returns the first row matching step and type, whatever its CharID, or null.
    /// </summary>
    public static ItemProperty GetProperty(int Step, e_ItemType itemtype)
    {
        ItemProperty property = TableList.Find(rx => rx.Step == Step && rx.ItemType == (int)itemtype);

        if (property == null)
        {
            return null;
        }
        return property;
    }

    /// <summary>
    /// ID 0 returns 0 without a search, and an unknown ID also returns 0. itemtype must be below
    /// ITEMATTRIBUTEMAX to index UniqueStat.
    /// </summary>
    public static float GetItemStat(int ItemIndex, ItemAttribute_Type itemtype)
    {
        if(ItemIndex == 0)
            return 0f;

        ItemProperty property = TableList.Find(rx => rx.ID == ItemIndex);

        if (property == null)
            return 0f;

        return property.UniqueStat[(int)itemtype];
    }

    /// <summary>
    /// Sums one attribute over item IDs, so [0, 12, 12] gives 0 plus item 12's value twice. The
    /// list must not be null.
    /// </summary>
    public static float GetFullState(List<int> list, ItemAttribute_Type itemtype)
    {
        float result = 0f;

        for (int i = 0; i < list.Count; i++)
        {
            result += GetItemStat(list[i], itemtype);
        }

        return result;
    }

    /// <summary>
    /// unique 아이템 리스트 받아서 각 property에 대입
    /// </summary>
    /// <param name="list">ItemList</param>
    /// <param name="attributelist">결과 리스트</param>
    public static void GetUniqueAttribute(List<int> list, ref float[] attributelist)
    {
        // A null list leaves attributelist unchanged.
        if (list == null)
            return;

        if (list.Count < 0)
        {
            return;
        }

        // Each found item adds all of its unique stats into attributelist, so values already there
        // are added to, not replaced. attributelist must hold at least ITEMATTRIBUTEMAX slots. IDs
        // with no row are skipped.
        for (int i = 0; i < list.Count; i++)
        {
            ItemProperty property = TableList.Find(x => x.ID == list[i]);

            if(property == null)
            {
                continue;
            }

            for (int j = 0; j < (int)ItemAttribute_Type.ITEMATTRIBUTEMAX; j++)
            {
                attributelist[j] += property.UniqueStat[j];
            }
        }
    }

    /// <summary>
    /// Maps an upgrade item type to its localized name; other values give an empty string.
    /// </summary>
    public static string GetUniqueUpgradeName(int type)
    {
        string type_name = string.Empty;
        switch (type)
        {
            case (int)e_ItemType.UNIQUEUPGRADE_ITEMTYPE_WEAPON:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_WEAPON_NAME").text;
                break;
            case (int)e_ItemType.UNIQUEUPGRADE_ITEMTYPE_ARMOR:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_ARMOR_NAME").text;
                break;
            case (int)e_ItemType.UNIQUEUPGRADE_ITEMTYPE_WING:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_WING_NAME").text;
                break;
            case (int)e_ItemType.UNIQUEUPGRADE_ITEMTYPE_PROTECT:
                type_name = Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_PROTECT_NAME").text;
                break;

        }
        return type_name;
    }

    // ---------------------------- Static Area
    private static Dictionary<int, string> m_TabSprite;
    /// <summary>
    /// Shared by every ItemTable and filled by its constructor.
    /// </summary>
    private static Dictionary<int, string> m_BackEffect;
}
