/*
 * Describes one master item row read from XML, and the table that holds these rows. Each row
 * carries ten slot pairs: AttributeN names an attribute index and AttNumN gives its amount.
 * GetAttributeNumber folds the pairs into a cached per-attribute array, and IsHaveAttributeNumber
 * copies the named attributes into a caller's dictionary through AddListValue.
 * IsEquipPossibleClass checks a class index against the row's Class, including whole
 * hundred-groups.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;


public class MasterItemsProperty : BaseProperty
{
    [XmlAttribute("Icon")]
    public string Icon;

    /// <summary>
    /// XmlSerializer reads enum-typed attributes by member name, so the XML text must spell an
    /// e_ItemRare member. The same holds for Behavior.
    /// </summary>
    [XmlAttribute("item_rank")]
    public ItemInfo.e_ItemRare item_rank;

    [XmlAttribute("Class")]
    public int Class;

    [XmlAttribute("Currency")]
    public int Currency;

    [XmlAttribute("Equip")]
    public int Equip;

    [XmlAttribute("Inventory")]
    public int Inventory;

    [XmlAttribute("Enchant")]
    public int Enchant;

    [XmlAttribute("EnchantN")]
    public int EnchantN;

    [XmlAttribute("CashBack")]
    public int CashBack;

    [XmlAttribute("Amount")]
    public int Amount;

    [XmlAttribute("Stack")]
    public int Stack;

    [XmlAttribute("NeedGold")]
    public int NeedGold;

    [XmlAttribute("NeedGem")]
    public int NeedGem;

    [XmlAttribute("Dollar")]
    public float Dollar;

    [XmlAttribute("NeedHeart")]
    public int NeedHeart;

    [XmlAttribute("Form")]
    public int Form;

    [XmlAttribute("UseTime")]
    public int UseTime;

    [XmlAttribute("Attribute1")]
    public int Attribute1;

    [XmlAttribute("Attribute2")]
    public int Attribute2;

    [XmlAttribute("Attribute3")]
    public int Attribute3;

    [XmlAttribute("Attribute4")]
    public int Attribute4;

    [XmlAttribute("Attribute5")]
    public int Attribute5;

    [XmlAttribute("Attribute6")]
    public int Attribute6;

    [XmlAttribute("Attribute7")]
    public int Attribute7;

    [XmlAttribute("Attribute8")]
    public int Attribute8;

    [XmlAttribute("Attribute9")]
    public int Attribute9;

    [XmlAttribute("Attribute10")]
    public int Attribute10;

    [XmlAttribute("AttNum1")]
    public float AttNum1;

    [XmlAttribute("AttNum2")]
    public float AttNum2;

    [XmlAttribute("AttNum3")]
    public float AttNum3;

    [XmlAttribute("AttNum4")]
    public float AttNum4;

    [XmlAttribute("AttNum5")]
    public float AttNum5;

    [XmlAttribute("AttNum6")]
    public float AttNum6;

    [XmlAttribute("AttNum7")]
    public float AttNum7;

    [XmlAttribute("AttNum8")]
    public float AttNum8;

    [XmlAttribute("AttNum9")]
    public float AttNum9;

    [XmlAttribute("AttNum10")]
    public float AttNum10;

    [XmlAttribute("Behavior")]
    public DCEventType Behavior;

    [XmlAttribute("req_level")]
    public int req_level;

    [XmlAttribute("Shop_tab")]
    public int Shop_tab;

    [XmlAttribute("NoTradeItem")]
    public bool NoTradeItem;

    [XmlAttribute("Explain_text")]
    public string Explain_text;

    [XmlAttribute("Rewardbox")]
    public bool Rewardbox;

    [XmlAttribute("Monstercard")]
    public bool Monstercard;

    [XmlAttribute("ItemType")]
    public int ItemType;

    [XmlAttribute("IsPet")]
    public int IsPet;

    [XmlAttribute("OneItemName")]
    public string OneItemName;

    [XmlAttribute("Grade")]
    public int Grade;

    /// <summary>
    /// Read as raw text rather than as a number.
    /// </summary>
    [XmlAttribute("SellGold")]
    public string SellGold;

    [XmlAttribute("Skill_Id")]
    public int Skill_Id;

    /// <summary>
    /// Sum of AttNumN per attribute index, filled on the first GetAttributeNumber call and reused
    /// afterward.
    /// </summary>
    [XmlIgnore]
    private float[] m_attributeInfos;
    /// <summary>
    /// Slots add with +=, so two slots naming the same attribute sum: Attribute1 = Attribute2 = 4
    /// with AttNum1 = 1.5 and AttNum2 = 2 gives element 4 = 3.5. Slots whose AttributeN is 0 all
    /// add into element 0. The array is built once, so later field changes are not seen.
    /// </summary>
    public float GetAttributeNumber(ItemAttribute_Type type)
    {
        if (m_attributeInfos == null)
        {
            m_attributeInfos = new float[(int)ItemAttribute_Type.ITEMATTRIBUTEMAX];
            m_attributeInfos[Attribute1] +=AttNum1;
            m_attributeInfos[Attribute2] += AttNum2;
            m_attributeInfos[Attribute3] += AttNum3;
            m_attributeInfos[Attribute4] += AttNum4;
            m_attributeInfos[Attribute5] += AttNum5;
            m_attributeInfos[Attribute6] += AttNum6;
            m_attributeInfos[Attribute7] += AttNum7;
            m_attributeInfos[Attribute8] += AttNum8;
            m_attributeInfos[Attribute9] += AttNum9;
            m_attributeInfos[Attribute10] += AttNum10;
        }
        return m_attributeInfos[(int)type];        
    }

    /// <summary>
    /// Adds an entry for each slot whose attribute is not NONE, valued with the summed total from
    /// GetAttributeNumber. Dictionary.Add throws ArgumentException on a duplicate key, so the
    /// dictionary must not already hold these types, and no two slots may name the same non-NONE
    /// type.
    /// </summary>
    public void IsHaveAttributeNumber(ref Dictionary<ItemAttribute_Type, float> list)
    {
        AddListValue((ItemAttribute_Type)Attribute1, ref list);
        AddListValue((ItemAttribute_Type)Attribute2, ref list);
        AddListValue((ItemAttribute_Type)Attribute3, ref list);
        AddListValue((ItemAttribute_Type)Attribute4, ref list);
        AddListValue((ItemAttribute_Type)Attribute5, ref list);
        AddListValue((ItemAttribute_Type)Attribute6, ref list);
        AddListValue((ItemAttribute_Type)Attribute7, ref list);
        AddListValue((ItemAttribute_Type)Attribute8, ref list);
        AddListValue((ItemAttribute_Type)Attribute9, ref list);
        AddListValue((ItemAttribute_Type)Attribute10, ref list);
    }

    private void AddListValue(ItemAttribute_Type type, ref Dictionary<ItemAttribute_Type, float> list)
    {
        if (type == ItemAttribute_Type.NONE)
            return;

        list.Add(type, GetAttributeNumber(type));
    }

    /// <summary>
    /// Allowed when Class is ALL (0), when it equals index exactly, or when it is a whole hundred
    /// of at least 100 sharing index's hundreds. For example, Class 200 accepts 215, since 215 /
    /// 100 = 2 = 200 / 100, but rejects 315. Class 210 accepts only 210.
    /// </summary>
    public bool IsEquipPossibleClass(int index)
    {
        if (Class == (int)ItemMasterTable.EQUIP_CLASS.ALL || Class == index || (Class >= 100 && ((Class % 100) == 0) && (Class / 100) == (index / 100)))
            return true;
        else
            return false;
    }

    /// <summary>
    /// A plain cast of the Equip number, so values with no e_ItemEquipPos member pass through
    /// unchanged.
    /// </summary>
    public ItemInfo.e_ItemEquipPos GetEquipFromScript()
    {
        return (ItemInfo.e_ItemEquipPos)Equip;
    }
}

[XmlRootAttribute("ItemMasterTable")]
public class ItemMasterTable : Table<ItemMasterTable, MasterItemsProperty>
{
    [XmlArray("MasterItems")]
    [XmlArrayItem("Item")]
    public MasterItemsProperty[] ItemPropertylist
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// MAX equals 4, the count of slot types from WEAPON to HELMET. NONE sits at -1, outside that
    /// range.
    /// </summary>
    public enum EQUIP_TYPE
    {
        NONE = -1,
        WEAPON = 0,
        ARMOR,
        ACCESSORIES,
        HELMET,
        MAX
    }

    // Class of an item every character class may equip.
    public enum EQUIP_CLASS
    {
        ALL = 0,
    }

    /// <summary>
    /// Members carry explicit numbers, so adding or reordering members does not shift existing
    /// values.
    /// </summary>
    public enum ITEM_TYPE
    {
        GOLD_1 = 3,
        ACTIVITY = 18,
        ENERGY = 19,
        GOLD_1000 = 20,
    }
};
