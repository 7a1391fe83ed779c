/*
 * Deserializes a mob spawn table. Load fetches a TextAsset from the resource manager under the
 * DefenceTB folder and returns null if it is missing; otherwise it reads the asset's bytes as XML
 * into a list of MobID and SpwanCounter entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using System.IO;

public class MobSpawn
{
    [XmlAttribute("SpwanCounter")]
    public float SpwanCounter;

    [XmlAttribute("MobID")]
    public int MobID;
}

[XmlRoot("DefenceMobTable")]
public class DefenceMobTable
{
    [XmlArray("SpwanTable")]
    [XmlArrayItem("MobSpwan")]
    public List<MobSpawn> m_stylesList;

    public static DefenceMobTable Load(string fname)
    {
        TextAsset ta = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML/DefenceTB/"+fname);
        if (ta == null)
            return null;
        XmlSerializer s = new XmlSerializer(typeof(DefenceMobTable));
        MemoryStream stream = new MemoryStream(ta.bytes);
        return s.Deserialize(stream) as DefenceMobTable;
    }
}
