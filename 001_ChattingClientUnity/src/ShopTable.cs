/*
 * Describes shop entries loaded from XML and the table that holds them. ShopItemProperty maps one
 * Item element's attributes to fields. It also exposes lazily built arrays over the eight numbered
 * set-item ID and count attributes, and over the comma-separated CastStar text. When the
 * deserializer assigns ShopTable's item array, the setter stores it and then writes each entry's
 * gem, heart, won and count values onto the matching ItemMasterTable property. A static helper
 * maps a shop tab to the event buff that applies to it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


//******************************** Item 구매 프로퍼티*******************************
public class ShopItemProperty : BaseProperty
{
	[XmlAttribute("ItemMasterID")]
	public int ItemMasterID;  
    [XmlAttribute("Number")]
	public int Number;	   //상점에 진열된 아이템 번호

    [XmlAttribute("ShopTab")]
    public SHOPTAB_TYPE ShopTab;

    [XmlAttribute("IsGift")]
    public bool IsGift;         //선물상자 아이템인지

    [XmlAttribute("NeedGold")]
	public uint NeedGold;		//Gold로 살수 있으면 구매 비용

    [XmlAttribute("NeedGem")]
	public uint NeedGem;		//Gem으로 살수 있으면 구매 비용

    [XmlAttribute("NeedWon")]
    public uint NeedWon;        //원으로 구매 비용

    [XmlAttribute("NeedDollar")]
    public float NeedDollar;        //달러로 구매 비용

    [XmlAttribute("NeedHeart")]
    public float NeedHeart;     //하트원으로 살수 있으면 구매 비용
    [XmlAttribute("GemRetry")]
    public float GemRetry;



    [XmlAttribute("CastItemIndex")]
    public int CastItemIndex;   //각성아이템인지

    /// <summary>
    /// Cache for CastStar. It is filled on the first read from strCastStar and never rebuilt, so
    /// later changes to strCastStar are not reflected.
    /// </summary>
    [XmlIgnore]
    int[] m_CastStar;
    [XmlAttribute("RetrySale")]
    public int RetrySale;

    /// <summary>
    /// Indexes into CastStar; MAX is the element count (3), not a slot.
    /// </summary>
    public enum e_CastStar
    {
        Start,
        End,
        Perfect,
        MAX,
    }
    [XmlIgnoreAttribute]
    public int[] CastStar
    {
        get
        {
            // Parses only once, and strCastStar must hold at least three comma-separated integers:
            // "2,5,9" gives Start=2, End=5, Perfect=9. Fewer parts throw IndexOutOfRangeException,
            // and parts after the third are ignored. A non-numeric part throws FormatException,
            // and so does the default empty string.
            if(m_CastStar == null)
            {
                m_CastStar = new int[(int)e_CastStar.MAX];
                string[] li = strCastStar.Split(new char[] { ',' });
                for(int i=0;i<(int)e_CastStar.MAX;++i)
                  m_CastStar[i] = int.Parse(li[i]);
            }
            return m_CastStar;
        }
    }
    [XmlAttribute("Count")]
    public int ItemCount;       //구매시 ItemCount 만큼 아이템이 생성됨
    [XmlAttribute("BonusCount")]
    public uint BonusCount;     //구매시 ItemCount보다 BonusCount 만큼 많이 생성됨
    
    [XmlAttribute("ProductID")]
    public int ProductID;
    [XmlAttribute("OldBonusCount")]
    public uint OldBonusCount;    //구매시 ItemCount보다 OldBonus 만큼 많이 생성됨
    [XmlAttribute("UniqueType")]
    public int UniqueType;     //구매시 유일한 아이템인지 체큰한다.
    [XmlAttribute("OpenLevel")]
    public int OpenLevel;   // 구매 오픈레벨

    [XmlAttribute("AlramIndex")]
    public int AlramIndex;  //업데이트 알람없을시 -1

    [XmlAttribute("MaterialType")]
    public int MaterialType;

    /// <summary>
    /// Backing array for SetItemID; it stays null until the first read or until something is
    /// assigned through the setter.
    /// </summary>
    uint[] m_setitemID;
    public uint[] SetItemID
    {
        get
        {
            // Copies the eight attributes SetID1..SetID8 into one array, so index 0 holds SetID1.
            // The snapshot is taken once; later changes to SetItemID1..8 do not update it.
            if (m_setitemID == null)
            {
                m_setitemID = new uint[SETITEM_MAX];
                m_setitemID[0] = SetItemID1;
                m_setitemID[1] = SetItemID2;
                m_setitemID[2] = SetItemID3;
                m_setitemID[3] = SetItemID4;
                m_setitemID[4] = SetItemID5;
                m_setitemID[5] = SetItemID6;
                m_setitemID[6] = SetItemID7;
                m_setitemID[7] = SetItemID8;
            }
            return m_setitemID;
        }
        set
        {
            // Replaces the cached array. IsSetItem reads SETITEM_MAX entries from it, so an
            // assigned array needs at least eight elements.
            m_setitemID = value;
        }
    }
    uint[] m_setitemCount;
    public uint[] SetItemCount
    {
        get
        {
            // Same lazy snapshot as SetItemID, built from Count1..Count8, so index i holds the
            // count attribute numbered like SetItemID[i].
            if(m_setitemCount == null)
            {
                m_setitemCount = new uint[SETITEM_MAX];
                m_setitemCount[0] = SetItemCount1;
                m_setitemCount[1] = SetItemCount2;
                m_setitemCount[2] = SetItemCount3;
                m_setitemCount[3] = SetItemCount4;
                m_setitemCount[4] = SetItemCount5;
                m_setitemCount[5] = SetItemCount6;
                m_setitemCount[6] = SetItemCount7;
                m_setitemCount[7] = SetItemCount8;
            }
            return m_setitemCount;
        }
        set
        {
            m_setitemCount = value;
        }
    }

    /// <summary>
    /// Number of numbered SetID/Count attribute pairs; it sizes both lazy arrays and bounds the
    /// loop in IsSetItem.
    /// </summary>
    public const int SETITEM_MAX = 8;
    [XmlAttribute("EventType")]
    public int EventType;   //이벤트 종류 
    [XmlAttribute("MarketID")]
    public int MarketID;   //마켓에 판매되는 ID

    /// <summary>
    /// Raw CastStar attribute text, parsed by the CastStar property on first read.
    /// </summary>
    [XmlAttribute("CastStar")]
    public string strCastStar = string.Empty;
    [XmlAttribute("EventName")]
    public string EventName = string.Empty;

    [XmlAttribute("SetID1")]
    public uint SetItemID1;
    [XmlAttribute("SetID2")]
    public uint SetItemID2;
    [XmlAttribute("SetID3")]
    public uint SetItemID3;
    [XmlAttribute("SetID4")]
    public uint SetItemID4;
    [XmlAttribute("SetID5")]
    public uint SetItemID5;
    [XmlAttribute("SetID6")]
    public uint SetItemID6;
    [XmlAttribute("SetID7")]
    public uint SetItemID7;
    [XmlAttribute("SetID8")]
    public uint SetItemID8;

    [XmlAttribute("Count1")]
    public uint SetItemCount1;
    [XmlAttribute("Count2")]
    public uint SetItemCount2;
    [XmlAttribute("Count3")]
    public uint SetItemCount3;
    [XmlAttribute("Count4")]
    public uint SetItemCount4;
    [XmlAttribute("Count5")]
    public uint SetItemCount5;
    [XmlAttribute("Count6")]
    public uint SetItemCount6;
    [XmlAttribute("Count7")]
    public uint SetItemCount7;
    [XmlAttribute("Count8")]
    public uint SetItemCount8;

    [XmlAttribute("MODE_LOCK")]
    public WorldManager.BattleMod MODE_LOCK;

    [XmlAttribute("IconName")]
    public string IconName = string.Empty;

    /// <summary>
    /// True when any of the eight set slots has a nonzero ID; all zeros means a plain item. It
    /// reads through SetItemID, so the first call builds the array.
    /// </summary>
    public bool IsSetItem()
    {
        for(int i = 0;i<SETITEM_MAX;++i)
        {
            if(SetItemID[i] !=0)
                return true;
        }
        return false;
    }
}

// Table
// *********************구매 상점 테이블 */
[XmlRootAttribute("ShopTable")]
public class ShopTable : Table<ShopTable, ShopItemProperty>
{
    /// <summary>
    /// Deserialization entry point: assigning the array also copies shop values onto master items.
    /// </summary>
    [XmlArray("Items"), XmlArrayItem("Item")]
    public ShopItemProperty[] m_ShopItemList
    {
        get { return DataList; }
        set {
            // DataList is set before the loop, so the table keeps the whole list even when some
            // entries have no master item.
            DataList = value;
            foreach (ShopItemProperty shopProperty in value)
            {
                // Looks up the master item by the entry's ID field; entries without a match are
                // skipped. A null array throws in the foreach after DataList has already been set.
                MasterItemsProperty itemProperty = ItemMasterTable.GetProperty(shopProperty.ID);
                if (itemProperty == null)
                    continue;

                // Gem and heart costs are narrowed to int, and the float NeedHeart is truncated,
                // so 2.9 becomes 2. NeedWon goes into the master item's Dollar field and ItemCount
                // into Amount; NeedDollar and BonusCount are not copied.
                itemProperty.NeedGem = (int)shopProperty.NeedGem;
                itemProperty.NeedHeart = (int)shopProperty.NeedHeart;
                itemProperty.Dollar = shopProperty.NeedWon;
                itemProperty.Amount = shopProperty.ItemCount;
            }
             }
    }

    /// <summary>
    /// Returns a fixed number for each listed shop tab; any tab not listed falls through to 0.
    /// </summary>
    int GetShopIndex(ShopItemProperty property)
    {
        if (property.ShopTab == SHOPTAB_TYPE.ENERGY)
        {
            return 97 ;
        }
        else if (property.ShopTab == SHOPTAB_TYPE.STAMINA)
        {
            return 96 ;
        }
        else if (property.ShopTab == SHOPTAB_TYPE.GOLD)
        {
            return 99 ;
        }
        else if (property.ShopTab == SHOPTAB_TYPE.GEM)
        {
            return 98 ;
        }
        else if (property.ShopTab == SHOPTAB_TYPE.ETC)
        {
            return 95 ;
        }
        else if (property.ShopTab == SHOPTAB_TYPE.Functionality)
        {
            return 94;
        }
        return 0;
    }
    /// <summary>
    /// GEM, GOLD and STAMINA each map to a purchase buff type; every other tab gets
    /// EventBuffType.NONE.
    /// </summary>
    public static EventBuffType GetBuffType(SHOPTAB_TYPE shopTab)
    {
        EventBuffType eventType = EventBuffType.NONE;
        switch (shopTab)
        {
            case SHOPTAB_TYPE.GEM:
                eventType = EventBuffType.GEM_BUY_UP;
                break;
            case SHOPTAB_TYPE.GOLD:
                eventType = EventBuffType.GOLD_BUY_UP;
                break;
            case SHOPTAB_TYPE.STAMINA:
                eventType = EventBuffType.ACTIVITY_BUY_UP;
                break;
        }            
        return eventType;
    }
    public const int LOTTERY_MAX_GRADE = 7;
}
