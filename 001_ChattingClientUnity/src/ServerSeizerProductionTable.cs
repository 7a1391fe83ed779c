/*
 * Holds resource production rows per resource type, tower type and tower level, loaded from XML
 * into a static dictionary. Each row exposes its numbered item and pet columns as cached arrays or
 * lists. GetSeizerProductionProperty builds the same packed key as a row's KEY and returns the
 * matching row, or null when none matches.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class SeizerProductionProperty
{
	/// <summary>
	/// Shift widths KEY uses: resource type at bit 32, tower type at bit 16, level in the low bits.
	/// </summary>
	[XmlIgnore]
	public const int 					RESOUCCE_KEY = 32;
	
	public const int 					TOWER_KEY = 16;
	
	[XmlAttribute("Resource")]
	public int							ResourceTYPEInt;
	
	[XmlAttribute("Local_Type")]
	public int 							LocalType;
	
	[XmlAttribute("Local_Level")]
	public int							Level;
	
	[XmlAttribute("Product_Point")]
	public int							ProductPoint;
	
	[XmlAttribute("Product_Exchange")]
	public int							ProductExchange;
	
	[XmlAttribute("Product_Max")]
	public int							ProductMax;
	
	[XmlAttribute("Product_Save")]
	public int							ProductSave;
	
	[XmlAttribute("Upgrade_Mithril")]
	public int							UpgradeMithril;
	
	[XmlAttribute("Upgrade_Time")]
	public int							UpgradeTime;

    #region PRODUCT_ITEM_GROUP
    /// <summary>
    /// Cached on first read of ProductItemID and not rebuilt, so later changes to the ten fields
    /// are not seen.
    /// </summary>
    [XmlIgnore]
    private int[] m_productItemID = null;

    [XmlAttribute("Product_ItemId1")]
    public int ProductItemID1;
	
	[XmlAttribute("Product_ItemId2")]
	public int ProductItemID2;
	
	[XmlAttribute("Product_ItemId3")]
	public int ProductItemID3;
	
	[XmlAttribute("Product_ItemId4")]
	public int ProductItemID4;
	
	[XmlAttribute("Product_ItemId5")]
	public int ProductItemID5;
	
	[XmlAttribute("Product_ItemId6")]
	public int ProductItemID6;
	
	[XmlAttribute("Product_ItemId7")]
	public int ProductItemID7;
	
	[XmlAttribute("Product_ItemId8")]
	public int ProductItemID8;
	
	[XmlAttribute("Product_ItemId9")]
	public int ProductItemID9;
	
	[XmlAttribute("Product_ItemId10")]
	public int ProductItemID10;

    /// <summary>
    /// Same one-time caching for the ten percent fields behind ProductItemPer.
    /// </summary>
    [XmlIgnore]
    private int[] m_productitemPer = null;

    [XmlAttribute("Product_ItemPercent1")]
    public int ProductItemPer1;
	
	[XmlAttribute("Product_ItemPercent2")]
	public int ProductItemPer2;
	
	[XmlAttribute("Product_ItemPercent3")]
	public int ProductItemPer3;
	
	[XmlAttribute("Product_ItemPercent4")]
	public int ProductItemPer4;
	
	[XmlAttribute("Product_ItemPercent5")]
	public int ProductItemPer5;
	
	[XmlAttribute("Product_ItemPercent6")]
	public int ProductItemPer6;
	
	[XmlAttribute("Product_ItemPercent7")]
	public int ProductItemPer7;
	
	[XmlAttribute("Product_ItemPercent8")]
	public int ProductItemPer8;
	
	[XmlAttribute("Product_ItemPercent9")]
	public int ProductItemPer9;
	
	[XmlAttribute("Product_ItemPercent10")]
	public int ProductItemPer10;
	
	
	
	[XmlAttribute("Product_MaxPet1")]
	public decimal Product_MaxPet1;
	
	[XmlAttribute("Product_MaxPet2")]
	public decimal Product_MaxPet2;
	
	[XmlAttribute("Product_MaxPet3")]
	public decimal Product_MaxPet3;
	
	[XmlAttribute("Product_MaxPet4")]
	public decimal Product_MaxPet4;
	
	[XmlAttribute("Product_MaxPet5")]
	public decimal Product_MaxPet5;
	
	[XmlAttribute("Product_MaxPet6")]
	public decimal Product_MaxPet6;
	
	[XmlAttribute("Product_MaxPet7")]
	public decimal Product_MaxPet7;
	
	/// <summary>
	/// Built lazily with a leading zero, so index n holds Product_MaxPetn.
	/// </summary>
	private List<decimal> m_productmaxpetList;
	
	[XmlAttribute("Product_PointPet1")]
	public decimal Product_PointPet1;
	
	[XmlAttribute("Product_PointPet2")]
	public decimal Product_PointPet2;
	
	[XmlAttribute("Product_PointPet3")]
	public decimal Product_PointPet3;
	
	[XmlAttribute("Product_PointPet4")]
	public decimal Product_PointPet4;
	
	[XmlAttribute("Product_PointPet5")]
	public decimal Product_PointPet5;
	
	[XmlAttribute("Product_PointPet6")]
	public decimal Product_PointPet6;
	
	[XmlAttribute("Product_PointPet7")]
	public decimal Product_PointPet7;
	
	/// <summary>
	/// Same leading zero layout as the max list, index n holds Product_PointPetn.
	/// </summary>
	private List<decimal> m_productpointpetList;
	
	[XmlAttribute("Product_FastGem")]
	public int Product_FastGem;

	#endregion
	
	public SeizerProductionProperty()
	{
		
	}
	
	[XmlIgnore]
	public long							KEY
	{
		get
		{
			// For example resource value 2, tower value 1 and level 5 give 0x0000000200010005; the
			// parts stay apart only while LocalType and Level fit in 16 bits.
			long resouceKey = ((long)(int)ResourceTYPE << RESOUCCE_KEY); 
			long towerKey = ((long)(int)TowerType << TOWER_KEY); 
			long levelKey = ((long)Level); 
			
			long key = (resouceKey | towerKey | levelKey); 
			return key; 
		}
	}

	/// <summary>
	/// Get-only, so XmlSerializer does not write or read it; the stored value is ResourceTYPEInt.
	/// </summary>
	public SEIZER_RESOURCE_TYPE	ResourceTYPE 
	{ 
		get{ return (SEIZER_RESOURCE_TYPE)ResourceTYPEInt; }
	}
	
	[XmlIgnore]
	public SEIZER_TOWER_TYPE	TowerType
	{
		get{ return (SEIZER_TOWER_TYPE)LocalType; }
	}

	[XmlIgnore]
	public int					CalCulationProductSave
	{
		// Integer division rounds ProductSave down to a whole multiple of ProductExchange, e.g.
		// 1050 with 100 gives 1000; ProductExchange 0 throws DivideByZeroException.
		get{ return ( (ProductSave / ProductExchange) * ProductExchange ); }
	}

	
	
	public int[] ProductItemID
	{
		get
		{
			if (m_productItemID == null)
			{
				// Ten slots in field order; empty slots keep whatever value the XML gave, zero
				// when absent.
				m_productItemID = new int[10];
				m_productItemID[0] = ProductItemID1;
				m_productItemID[1] = ProductItemID2;
				m_productItemID[2] = ProductItemID3;
				m_productItemID[3] = ProductItemID4;
				m_productItemID[4] = ProductItemID5;
				m_productItemID[5] = ProductItemID6;
				m_productItemID[6] = ProductItemID7;
				m_productItemID[7] = ProductItemID8;
				m_productItemID[8] = ProductItemID9;
				m_productItemID[9] = ProductItemID10;
			}
			return m_productItemID;
		}
	}
	public int[] ProductItemPer
	{
		get
		{
			if (m_productitemPer == null)
			{
				m_productitemPer = new int[10];
				m_productitemPer[0] = ProductItemPer1;
				m_productitemPer[1] = ProductItemPer2;
				m_productitemPer[2] = ProductItemPer3;
				m_productitemPer[3] = ProductItemPer4;
				m_productitemPer[4] = ProductItemPer5;
				m_productitemPer[5] = ProductItemPer6;
				m_productitemPer[6] = ProductItemPer7;
				m_productitemPer[7] = ProductItemPer8;
				m_productitemPer[8] = ProductItemPer9;
				m_productitemPer[9] = ProductItemPer10;
			}
			return m_productitemPer;
		}
	}
	
	public List<decimal> ProductMaxPetList
	{
		get
		{
			if (m_productmaxpetList == null)
			{
				// Eight entries: the zero at index 0 then Product_MaxPet1..7.
				m_productmaxpetList = new List<decimal>();
				m_productmaxpetList.Add(new decimal(0));
				m_productmaxpetList.Add(Product_MaxPet1);
				m_productmaxpetList.Add(Product_MaxPet2);
				m_productmaxpetList.Add(Product_MaxPet3);
				m_productmaxpetList.Add(Product_MaxPet4);
				m_productmaxpetList.Add(Product_MaxPet5);
				m_productmaxpetList.Add(Product_MaxPet6);
				m_productmaxpetList.Add(Product_MaxPet7);
			}
			return m_productmaxpetList;
		}
	}
	
	public List<decimal> ProductPointPetList
	{
		get
		{
			if (m_productpointpetList == null)
			{
				// Eight entries: the zero at index 0 then Product_PointPet1..7.
				m_productpointpetList = new List<decimal>();
				m_productpointpetList.Add(new decimal(0));
				m_productpointpetList.Add(Product_PointPet1);
				m_productpointpetList.Add(Product_PointPet2);
				m_productpointpetList.Add(Product_PointPet3);
				m_productpointpetList.Add(Product_PointPet4);
				m_productpointpetList.Add(Product_PointPet5);
				m_productpointpetList.Add(Product_PointPet6);
				m_productpointpetList.Add(Product_PointPet7);
			}
			return m_productpointpetList;
		}
	} 
}

[XmlRoot("SeizerProductionTable")]
public class SeizerProductionTable
{
	/// <summary>
	/// Static, so the last table deserialized replaces the row array for every instance.
	/// </summary>
	private static SeizerProductionProperty[] m_List;
	public SeizerProductionTable()
	{
		
	}

    private static Dictionary<long, SeizerProductionProperty> m_productList = null;

    public static Dictionary<long, SeizerProductionProperty> ProductList
    {
        get
        {
            if (m_productList == null)
            {
                // The dictionary is only assigned in the DataList setter, so this returns null
                // unless the load sets DataList.
                DataTable.LoadTableFromPC(typeof(SeizerProductionTable).Name);
            }
            return m_productList;
        }

    }

    [XmlArray("Products"), XmlArrayItem("Product")]
    public SeizerProductionProperty[] DataList
    {
        get
        {
            return m_List;
        }

        set
        {
            m_List = value;
            if (m_productList == null)
            {
                m_productList = new Dictionary<long, SeizerProductionProperty>();
            }
            else
            {
                m_productList.Clear();
            }

            foreach (SeizerProductionProperty property in value)
            {
                // m_productList is already non-null here, so reading ProductList does not trigger
                // another load; a duplicate key throws.
                ProductList.Add(property.KEY, property);
            }

        }

    }

	public static SeizerProductionProperty GetSeizerProductionProperty(SEIZER_RESOURCE_TYPE restype, SEIZER_TOWER_TYPE towertype, int towerlevel)
	{
		// Same layout as KEY, so these arguments must match a row's resource type, LocalType and
		// Local_Level.
		long resource = ((long)restype << 32);
		long tower = ((long)towertype << 16);
		long level = ((long)towerlevel);
		
		long key = (resource | tower | level);
		
		if (!ProductList.ContainsKey(key))
		{
			return null;
		}
		
		return ProductList[key];	
	}

}
