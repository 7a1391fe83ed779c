/*
 * Loads an animation name-to-key table from XML and answers key lookups by name. A dictionary is
 * built from the loaded list on first use, and Save writes the current list back out.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class AnimationProperty
{
    [XmlAttribute("Name")]
    public string Name = string.Empty;
    [XmlAttribute("Key")]
    public int Key = 1;
}

[XmlRoot("AnimationTable")]
public class AnimationTable : EmptyTable<AnimationTable>
{
    [XmlArray("Animations"), XmlArrayItem("Animation")]
    public AnimationProperty[] AnimationList
    {
        get { return m_List; }
        set { m_List = value; }
    }

    [XmlIgnore]
    static public AnimationProperty[] m_List;

    [XmlIgnore]
    private static Dictionary<string, int> m_animationList = null;

    /// <summary>
    /// The first call runs LoadTable and then indexes m_List. A duplicate Name makes Dictionary.Add
    /// throw. The dictionary is never rebuilt, so later changes to m_List are not seen. Unknown
    /// names return 1, the same value as the default Key.
    /// </summary>
    public static int GetAnimationKey(string name)
    {

        if (m_animationList == null)
        {
            LoadTable();
            m_animationList = new Dictionary<string, int>();
            
            foreach (AnimationProperty prop in m_List)
            {
                m_animationList.Add(prop.Name, prop.Key);
            }
        }

        if (m_animationList.ContainsKey(name) == false)
        {
            return 1;
        }
        else
        {
            return m_animationList[name];
        }
    }

    /// <summary>
    /// Serializes this table, whose list is the static m_List, to Resources/XML/AnimationTable.xml
    /// under the data path and replaces the file's contents.
    /// </summary>
    public void Save()
    {
		string path = UnityEngine.Application.dataPath + "/Resources/XML/AnimationTable.xml";
        System.IO.TextWriter writer = new System.IO.StreamWriter(System.IO.Path.Combine(Application.dataPath, path));
        XmlSerializer serializer = new XmlSerializer(typeof(AnimationTable));
        serializer.Serialize(writer, this);
        writer.Close();
    }
}
