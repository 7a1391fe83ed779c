using System.Xml.Serialization;
using UnityEngine;

// A field item in a stage's spawn file (MonsterPosition.ItemPositions): which item and prefab,
// where, and its trigger. WorldManager creates the Item (ownerobj) when the hero comes near and
// copies it back here when the hero leaves.
[System.Serializable]
public class ItemPosition
{
	[XmlAttribute("ID")]
	public int ID;

	[XmlAttribute("prefab")]
	public string prefab = string.Empty;

	[XmlAttribute("haveTrigger")]
	public bool haveTrigger;

	[XmlAttribute("triggerID")]
	public int triggerID;

	// "x,y,z"
	[XmlAttribute("position")]
	public string Position = string.Empty;

	[XmlIgnore]
	public Item ownerobj;

	[XmlIgnore]
	public Vector3 position
	{
		get
		{
			if (string.IsNullOrEmpty(Position))
				return Vector3.zero;

			string[] ss = Position.Split(',');
			return new Vector3(float.Parse(ss[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(ss[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(ss[2], System.Globalization.CultureInfo.InvariantCulture));
		}
		set { Position = string.Format("{0},{1},{2}", value.x, value.y, value.z); }
	}
}
