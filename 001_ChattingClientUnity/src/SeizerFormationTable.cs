/*
 * Holds formation slot positions read from XML and looks them up by formation and slot number. The
 * lookup map is built lazily from the deserialized array and discarded on ReLoad.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class SeizerFormationProperty
{
	[XmlAttribute("Formation")]
    public int 	Formation;
	[XmlAttribute("POS")]		
	public string POS;
	[XmlAttribute("NUMBER")]		
	public int 	NUMBER;
	
	[XmlIgnore]
    private Vector3 m_position = Vector3.zero;
	public Vector3 Postion
	{
		get
		{
			// Parses "x,y,z" with the invariant culture on every read, so "1.5,0,-2" gives (1.5,
			// 0, -2) on any device locale.
			string[] arraypos = POS.Split(',');
            m_position.x = float.Parse(arraypos[0], System.Globalization.CultureInfo.InvariantCulture);
			m_position.y = float.Parse(arraypos[1], System.Globalization.CultureInfo.InvariantCulture);
			m_position.z = float.Parse(arraypos[2], System.Globalization.CultureInfo.InvariantCulture);
            return m_position;
		}
	}
}

[XmlRoot("SeizerFormationTable")]
public class SeizerFormationTable : NonePropertyTable<SeizerFormationTable> 
{
    private Dictionary<int, SeizerFormationProperty> m_mapposList;
	private Dictionary<int, SeizerFormationProperty> MapPosList
	{
		get
		{
			if (m_mapposList == null)
			{
				m_mapposList = new Dictionary<int, SeizerFormationProperty>();
				foreach (SeizerFormationProperty data in m_List)
				{
                    // Puts formation in the high bits and NUMBER in the low 16: formation 2,
                    // number 5 gives 131077. Keys stay distinct only while NUMBER is between 0 and
                    // 65535, and Add throws on a repeated pair.
                    int key = data.Formation << 16 | data.NUMBER;
					m_mapposList.Add(key, data);
				}
			}
		
			return m_mapposList;
		}
	}

	public Vector3 GetMapPos(int formation, int number)
	{
        int key = formation << 16 | number;
        // A pair with no row gives Vector3.zero rather than an exception.
        if ( MapPosList.ContainsKey(key) == false )
            return Vector3.zero;

        return MapPosList[key].Postion;
	}

    public SeizerFormationProperty GetProperty(int id)
    {
        foreach (SeizerFormationProperty data in m_List)
        {
            // Matches on NUMBER alone, so when several formations share a number the first row in
            // array order wins.
            if (data.NUMBER == id)
                return data;
        }
        return null;
    }

	public SeizerFormationProperty[] m_List;

	[XmlArray("SeizerFormations")]
	[XmlArrayItem("SeizerFormation")]
	public SeizerFormationProperty[] PositionList
	{
		get { return m_List; }
		set { m_List = value; }
	}
	
	void Reset()
	{
		m_mapposList = null;
	}

    /// <summary>
    /// Dropping the cached map first makes the next MapPosList read rebuild it from whatever m_List
    /// holds after LoadScript.
    /// </summary>
    public void ReLoad()
    {
        Reset();
        LoadScript();
    }
}
