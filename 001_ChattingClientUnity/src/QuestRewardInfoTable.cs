/*
 * Describes per-quest reward values read as XML attributes and groups the first-clear item
 * attributes into lists. Each QuestInfo element fills one QuestRewardInfoProperty with experience
 * and gold amounts. For each of the keys 101, 201 and 301 it also holds three item slots, spread
 * across flat INDEX, COUNT and ONOFF attributes. GetDic assembles those flat fields into FirstItem
 * lists the first time it runs and serves later calls from that cache. QuestRewardInfoTable
 * exposes the deserialized array as the base table's DataList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class QuestRewardInfoProperty : BaseProperty
{
    /// <summary>
    /// QuestNo is read as unsigned, so a negative value in the XML fails deserialization.
    /// </summary>
    [XmlAttribute("QuestNo")]
    public uint QuestNO;

    /// <summary>
    /// The experience and gold amounts are stored exactly as read; this class applies no range
    /// checks to them.
    /// </summary>
    [XmlAttribute("MobExp")]
    public int MobExp;

    [XmlAttribute("BossExp")]
    public int BossExp;

    [XmlAttribute("ClearExp")]
    public int ClearExp;

    [XmlAttribute("MobGold")]
    public int MobGold;

    [XmlAttribute("BossGold")]
    public int BossGold;

    [XmlAttribute("ClearGold")]
    public int ClearGold;

    /// <summary>
    /// GoldMin and GoldMax are separate attributes, and nothing here checks how they relate to each
    /// other.
    /// </summary>
    [XmlAttribute("GoldMin")]
    public int GoldMin;

    [XmlAttribute("GoldMax")]
    public int GoldMax;

    [XmlAttribute("ExpMin")]
    public int ExpMin;

    [XmlAttribute("ExpMax")]
    public int ExpMax;

    private const int FIRST_MAX_COUNT = 3;
    /// <summary>
    /// One first-clear item slot: an item index, a count and an on-off code copied from the
    /// matching attributes.
    /// </summary>
    public class FirstItem
    {
        public int m_ItemIndex = 0;
        public int m_ItemCount = 0;
        public int m_IsVisible = 0;

        public bool IsVisible
        {
            get
            {
                // Only the code 1 means visible; 0, 2 or a negative value all read as hidden.
                return (m_IsVisible == 1);
            }
        }
    }

    private Dictionary<int, List<FirstItem>> m_FirstItems2;
    /// <summary>
    /// Builds all three lists on the first call, whatever nKey is, so attribute values changed
    /// after that call are not seen by later calls.
    /// </summary>
    public List<FirstItem> GetDic(int nKey)
    {
        if (m_FirstItems2 == null)
        {
            m_FirstItems2 = new Dictionary<int, List<FirstItem>>();

            // Slots are added in order 1, 2, 3, so list position i holds the attributes ending in
            // _(i+1)_101. For example, FIRST_ITEM_ONOFF_2_101 of 1 makes GetDic(101)[1].IsVisible
            // true.
            List<FirstItem> m_FirstItem101 = new List<FirstItem>();

            var item101_1 = new FirstItem();
            item101_1.m_ItemIndex = FirstItemIndex_1_101;
            item101_1.m_ItemCount = FirstItemCount_1_101;
            item101_1.m_IsVisible = FirstItemOnOFF_1_101;
            m_FirstItem101.Add(item101_1);

            var item101_2 = new FirstItem();
            item101_2.m_ItemIndex = FirstItemIndex_2_101;
            item101_2.m_ItemCount = FirstItemCount_2_101;
            item101_2.m_IsVisible = FirstItemOnOFF_2_101;
            m_FirstItem101.Add(item101_2);

            var item101_3 = new FirstItem();
            item101_3.m_ItemIndex = FirstItemIndex_3_101;
            item101_3.m_ItemCount = FirstItemCount_3_101;
            item101_3.m_IsVisible = FirstItemOnOFF_3_101;
            m_FirstItem101.Add(item101_3);

            m_FirstItems2.Add(101, m_FirstItem101);

            // Same three-slot layout as key 101, read from the _201 attributes.
            List<FirstItem> m_FirstItem201 = new List<FirstItem>();

            var item201_1 = new FirstItem();
            item201_1.m_ItemIndex = FirstItemIndex_1_201;
            item201_1.m_ItemCount = FirstItemCount_1_201;
            item201_1.m_IsVisible = FirstItemOnOFF_1_201;
            m_FirstItem201.Add(item201_1);

            var item201_2 = new FirstItem();
            item201_2.m_ItemIndex = FirstItemIndex_2_201;
            item201_2.m_ItemCount = FirstItemCount_2_201;
            item201_2.m_IsVisible = FirstItemOnOFF_2_201;
            m_FirstItem201.Add(item201_2);

            var item201_3 = new FirstItem();
            item201_3.m_ItemIndex = FirstItemIndex_3_201;
            item201_3.m_ItemCount = FirstItemCount_3_201;
            item201_3.m_IsVisible = FirstItemOnOFF_3_201;
            m_FirstItem201.Add(item201_3);

            m_FirstItems2.Add(201, m_FirstItem201);

            // Same layout again, read from the _301 attributes.
            List<FirstItem> m_FirstItem301 = new List<FirstItem>();

            var item301_1 = new FirstItem();
            item301_1.m_ItemIndex = FirstItemIndex_1_301;
            item301_1.m_ItemCount = FirstItemCount_1_301;
            item301_1.m_IsVisible = FirstItemOnOFF_1_301;
            m_FirstItem301.Add(item301_1);

            var item301_2 = new FirstItem();
            item301_2.m_ItemIndex = FirstItemIndex_2_301;
            item301_2.m_ItemCount = FirstItemCount_2_301;
            item301_2.m_IsVisible = FirstItemOnOFF_2_301;
            m_FirstItem301.Add(item301_2);

            var item301_3 = new FirstItem();
            item301_3.m_ItemIndex = FirstItemIndex_3_301;
            item301_3.m_ItemCount = FirstItemCount_3_301;
            item301_3.m_IsVisible = FirstItemOnOFF_3_301;
            m_FirstItem301.Add(item301_3);

            m_FirstItems2.Add(301, m_FirstItem301);

        }
        // Keys other than 101, 201 and 301 return null rather than an empty list, so callers must
        // check for null.
        if (!m_FirstItems2.ContainsKey(nKey))
        {
            return null;
        }

        return m_FirstItems2[nKey];
    }

    #region first 101
    /// <summary>
    /// Region keys match the dictionary keys in GetDic; each key has nine attributes, and a missing
    /// attribute leaves its field at 0.
    /// </summary>
    [XmlAttribute("FIRST_ITEM_INDEX_1_101")]
    public int FirstItemIndex_1_101;

    [XmlAttribute("FIRST_ITEM_INDEX_2_101")]
    public int FirstItemIndex_2_101;

    [XmlAttribute("FIRST_ITEM_INDEX_3_101")]
    public int FirstItemIndex_3_101;

    [XmlAttribute("FIRST_ITEM_COUNT_1_101")]
    public int FirstItemCount_1_101;

    [XmlAttribute("FIRST_ITEM_COUNT_2_101")]
    public int FirstItemCount_2_101;

    [XmlAttribute("FIRST_ITEM_COUNT_3_101")]
    public int FirstItemCount_3_101;

    [XmlAttribute("FIRST_ITEM_ONOFF_1_101")]
    public int FirstItemOnOFF_1_101;

    [XmlAttribute("FIRST_ITEM_ONOFF_2_101")]
    public int FirstItemOnOFF_2_101;

    [XmlAttribute("FIRST_ITEM_ONOFF_3_101")]
    public int FirstItemOnOFF_3_101;
    #endregion

    #region first 201
    [XmlAttribute("FIRST_ITEM_INDEX_1_201")]
    public int FirstItemIndex_1_201;

    [XmlAttribute("FIRST_ITEM_INDEX_2_201")]
    public int FirstItemIndex_2_201;

    [XmlAttribute("FIRST_ITEM_INDEX_3_201")]
    public int FirstItemIndex_3_201;

    [XmlAttribute("FIRST_ITEM_COUNT_1_201")]
    public int FirstItemCount_1_201;

    [XmlAttribute("FIRST_ITEM_COUNT_2_201")]
    public int FirstItemCount_2_201;

    [XmlAttribute("FIRST_ITEM_COUNT_3_201")]
    public int FirstItemCount_3_201;

    [XmlAttribute("FIRST_ITEM_ONOFF_1_201")]
    public int FirstItemOnOFF_1_201;

    [XmlAttribute("FIRST_ITEM_ONOFF_2_201")]
    public int FirstItemOnOFF_2_201;

    [XmlAttribute("FIRST_ITEM_ONOFF_3_201")]
    public int FirstItemOnOFF_3_201;
    #endregion

    #region first 301
    [XmlAttribute("FIRST_ITEM_INDEX_1_301")]
    public int FirstItemIndex_1_301;

    [XmlAttribute("FIRST_ITEM_INDEX_2_301")]
    public int FirstItemIndex_2_301;

    [XmlAttribute("FIRST_ITEM_INDEX_3_301")]
    public int FirstItemIndex_3_301;

    [XmlAttribute("FIRST_ITEM_COUNT_1_301")]
    public int FirstItemCount_1_301;

    [XmlAttribute("FIRST_ITEM_COUNT_2_301")]
    public int FirstItemCount_2_301;

    [XmlAttribute("FIRST_ITEM_COUNT_3_301")]
    public int FirstItemCount_3_301;

    [XmlAttribute("FIRST_ITEM_ONOFF_1_301")]
    public int FirstItemOnOFF_1_301;

    [XmlAttribute("FIRST_ITEM_ONOFF_2_301")]
    public int FirstItemOnOFF_2_301;

    [XmlAttribute("FIRST_ITEM_ONOFF_3_301")]
    public int FirstItemOnOFF_3_301;
    #endregion
}//QuestRewardInfoProperty

[XmlRoot("QuestRewardInfo")]
public class QuestRewardInfoTable : Table<QuestRewardInfoTable, QuestRewardInfoProperty>
{
    /// <summary>
    /// Both the wrapper and item elements are named QuestInfo, so the XML nests QuestInfo elements
    /// inside one QuestInfo element.
    /// </summary>
    [XmlArray("QuestInfo")]
    [XmlArrayItem("QuestInfo")]
    public QuestRewardInfoProperty[] QuestRewardInfoList
    {
        get { return DataList; }
        set { DataList = value; }
    }// QuestRewardInfoList[]
}// QuestRewardInfoTable
