/*
 * Holds a character's owned consumable, equipment and skill items and moves them to and from XML.
 * SaveGameData writes three sections under a "SavedData" root to "<Name>.xml" in
 * persistentDataPath. Each section has a count attribute and one empty child element per item.
 * LoadGameData reads a TextAsset at "Resources/XML" plus a path built from the character's Prefab,
 * and rebuilds the lists from the same element and attribute names. EquipSet packs the owned
 * equipment IDs into a new EquipSet through reflection.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

public class DCSaveProperty
{
    /// <summary>
    /// The three lists are created once and never reassigned. The properties return these same
    /// instances, which is how LoadGameData and SetDefaultItem fill them.
    /// </summary>
    private List<ConsumeItem> m_ownedConsumeItemList = new List<ConsumeItem>();
    private List<EquipItem> m_ownedEquipList = new List<EquipItem>();
    private List<SkillItem> m_ownedSkillItemList = new List<SkillItem>();

    public List<EquipItem> OwnedEquipItems
    {
        get { return m_ownedEquipList; }
    }

    public List<ConsumeItem> OwnedConsumeItems
    {
        get { return m_ownedConsumeItemList; }
    }

    public List<SkillItem> OwnedSkillItems
    {
        get { return m_ownedSkillItemList; }
    }
    public EquipSet EquipSet
    {
        get
        {
            // A new EquipSet is built on every read, so changing it has no effect on
            // m_ownedEquipList.
            EquipSet equips = new EquipSet();

            foreach (EquipItem item in m_ownedEquipList)
            {
                // Each owned item fills the first public field whose name contains "equip" and is
                // still 0, so equip1 to equip3 take the items in order.
                System.Type cla = equips.GetType();
                // Each field whose name contains "equip" must be a uint, or the unboxing cast
                // below throws InvalidCastException. An item is dropped once every such field is
                // nonzero, e.g. a fourth item when there are three fields.
                FieldInfo[] infoArray = cla.GetFields();

                foreach (FieldInfo info in infoArray)
                {
                    // A value of 0 marks a free field. An item whose table ID is 0 therefore
                    // leaves its field free for the next item.
                    if (info.Name.Contains("equip") && (uint)info.GetValue(equips) == 0)
                    {
                        // The value stored is the ID of the ItemTable entry looked up by item.ID,
                        // not item.ID itself.
                        ItemProperty itemInfo = ItemTable.GetProperty(item.ID);
                        info.SetValue(equips, (uint)itemInfo.ID);

                        break;
                    }
                }
            }
            return equips;
        }
    }


    #region SaveLoad
    public static void SaveGameData(CharacterProperty info, DCSaveProperty saveProperty)
    {
        // A null character writes nothing. The path uses info.Name, so characters with the same
        // name share one file.
        if (info == null) return;

        string path = Application.persistentDataPath + "/" + info.Name + ".xml";

        // FileMode.Create truncates any existing save, so each call replaces the whole file.
        System.IO.StreamWriter file = new System.IO.StreamWriter(new System.IO.FileStream(path, System.IO.FileMode.Create));
        XmlTextWriter writer = new XmlTextWriter(file);

        writer.Formatting = Formatting.Indented;
        writer.WriteStartDocument();
        writer.WriteStartElement("SavedData");


        #region
        writer.WriteStartElement("OwnedConsumeItem");
        // LoadGameData uses this count to know how many child elements to read. It must match the
        // number of Item elements written below.
        writer.WriteAttributeString("OwnedItemCount", saveProperty.OwnedConsumeItems.Count.ToString());
        foreach (ConsumeItem item in saveProperty.OwnedConsumeItems)
        {
            writer.WriteStartElement("Item");
            writer.WriteAttributeString("ID", item.ID.ToString());
            writer.WriteAttributeString("slot", item.slot.ToString());
            writer.WriteAttributeString("count", item.count.Value.ToString());
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
        #endregion

        #region
        writer.WriteStartElement("OwnedEquipItem");
        writer.WriteAttributeString("OwnedEquipCount", saveProperty.OwnedEquipItems.Count.ToString());

        foreach (EquipItem item in saveProperty.OwnedEquipItems)
        {
            writer.WriteStartElement("Equip");
            writer.WriteAttributeString("ID", item.ID.ToString());
            writer.WriteAttributeString("slot", item.slot.ToString());
            // equipslot is written by enum name, which Enum.Parse in LoadGameData turns back into
            // the value.
            writer.WriteAttributeString("equipslot", item.equipslot.ToString());
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
        #endregion

        #region
        writer.WriteStartElement("OwnedSkill");
        writer.WriteAttributeString("OwnedSkillCount", saveProperty.OwnedSkillItems.Count.ToString());

        foreach (SkillItem item in saveProperty.OwnedSkillItems)
        {
            writer.WriteStartElement("Skill");
            writer.WriteAttributeString("ID", item.ID.ToString());
            writer.WriteAttributeString("slot", item.slot.ToString());

            writer.WriteEndElement();
        }
        writer.WriteEndElement();
        #endregion

        // WriteEndDocument closes any element still open. The XmlTextWriter is closed before the
        // StreamWriter so its buffered output is flushed first.
        writer.WriteEndDocument();
        writer.Close();
        file.Close();
    }

    public static DCSaveProperty LoadGameData(CharacterProperty info)
    {
        // Every "Characters" substring is removed. For example, Prefab "Characters/Knight" becomes
        // "/Knight", and the asset path becomes "Resources/XML/Knight".
        string path = info.Prefab.Replace("Characters", string.Empty);

        TextAsset textAsset = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML" + path);

        // A missing asset returns null rather than an empty DCSaveProperty, so callers must test
        // the result.
        if (null == textAsset) return null;

        System.IO.StreamReader file;
        file = new System.IO.StreamReader(new System.IO.MemoryStream(textAsset.bytes));
        XmlTextReader reader = new XmlTextReader(file);
        // With no resolver, external DTDs and entities are not fetched while parsing.
        reader.XmlResolver = null;
        
        DCSaveProperty saveProperty = new DCSaveProperty();

        while (reader.Read())
        {
            if (reader.Name == "OwnedConsumeItem" && reader.NodeType == XmlNodeType.Element)
            {
                string count = reader.GetAttribute("OwnedItemCount");

                // A missing count attribute makes int.Parse throw ArgumentNullException. A count
                // of 0 reads no children.
                for (int i = 0; i < int.Parse(count); ++i)
                {
                    // The two reads step over the whitespace node and onto the next Item element.
                    // This only works with the indented layout SaveGameData writes and with items
                    // written as empty elements. Unindented XML would skip every second item.
                    reader.Read();
                    reader.Read();

                    ConsumeItem item = new ConsumeItem();

                    item.ID = uint.Parse(reader.GetAttribute("ID"));
                    item.slot = int.Parse(reader.GetAttribute("slot"));
                    item.count.Value = int.Parse(reader.GetAttribute("count"));

                    saveProperty.OwnedConsumeItems.Add(item);
                }
            }

            else if (reader.Name == "OwnedEquipItem" && reader.NodeType == XmlNodeType.Element)
            {
                string count = reader.GetAttribute("OwnedEquipCount");

                for (int i = 0; i < int.Parse(count); ++i)
                {
                    reader.Read();
                    reader.Read();

                    EquipItem item = new EquipItem();

                    item.ID = uint.Parse(reader.GetAttribute("ID"));
                    item.slot = int.Parse(reader.GetAttribute("slot"));
                    // Enum.Parse throws if the name does not match an EquipSlotType member.
                    item.equipslot = (EquipSlotType)System.Enum.Parse(typeof(EquipSlotType), reader.GetAttribute("equipslot"));

                    saveProperty.OwnedEquipItems.Add(item);
                }
            }

            else if (reader.Name == "OwnedSkill" && reader.NodeType == XmlNodeType.Element)
            {
                string count = reader.GetAttribute("OwnedSkillCount");

                for (int i = 0; i < int.Parse(count); ++i)
                {
                    reader.Read();
                    reader.Read();

                    SkillItem item = new SkillItem();

                    item.ID = uint.Parse(reader.GetAttribute("ID"));
                    item.slot = int.Parse(reader.GetAttribute("slot"));

                    saveProperty.OwnedSkillItems.Add(item);
                }
            }
        }

        reader.Close();
        file.Close();

        return saveProperty;
    }

    #endregion

    #region Default
    /// <summary>
    /// Appends two consumables (IDs 1 and 2 in slots 2 and 3, counts 12 and 21) and skills 1 and 2
    /// in slots 0 and 1. It adds to the existing lists without clearing them.
    /// </summary>
    void SetDefaultItem()
    {
        /* Default 소비 아이템 넣어주기. */
        ConsumeItem item = new ConsumeItem();
        item.ID = 1;
        item.slot = 2;
        item.count.Value = 12;
        OwnedConsumeItems.Add(item);

        item = new ConsumeItem();
        item.ID = 2;
        item.slot = 3;
        item.count.Value = 21;
        OwnedConsumeItems.Add(item);

        /* Default 스킬 아이템 넣어주기. */
        SkillItem skillitem = new SkillItem();
        skillitem.ID = 1;
        skillitem.slot = 0;
        OwnedSkillItems.Add(skillitem);

        skillitem = new SkillItem();
        skillitem.ID = 2;
        skillitem.slot = 1;
        OwnedSkillItems.Add(skillitem);
    }
    #endregion
}
