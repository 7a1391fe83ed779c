using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// One seizer spawn point of a map (MonsterPosition's SeizerTriggers list): the deploy table's
/// trigger ID, where a unit stands and which way it faces.
/// </summary>
[System.Serializable]
public class SeizerSpawn
{
	[XmlAttribute("ID")]
	public int ID;

	[XmlAttribute("position")]
	public string Position;

	[XmlAttribute("rotation")]
	public float Rotation;

	[XmlIgnore]
	private Vector3 m_position = Vector3.zero;

	/// <summary>
	/// Parsed from "x,y,z" on first read, as the other spawn entries do.
	/// </summary>
	[XmlIgnore]
	public Vector3 position
	{
		get
		{
			if (m_position == Vector3.zero && !string.IsNullOrEmpty(Position))
			{
				string[] ss = Position.Split(',');
				m_position.x = float.Parse(ss[0], System.Globalization.CultureInfo.InvariantCulture);
				m_position.y = float.Parse(ss[1], System.Globalization.CultureInfo.InvariantCulture);
				m_position.z = float.Parse(ss[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			return m_position;
		}
		set
		{
			m_position = value;
			Position = string.Format("{0},{1},{2}", value.x, value.y, value.z);
		}
	}
}
