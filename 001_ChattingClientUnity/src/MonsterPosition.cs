/*
 * Holds one scene's layout as read from XML: camera placement, fog and lighting values, prefab
 * names, and lists of spawn triggers, seizer triggers, group spawns, portals, item positions and
 * monsters. Positions are stored in the XML as "x,y,z" text and become Vector3 values the first
 * time a position property is read. MonsterPosition.Load reads the document from a file under
 * DataTable.path or from a TextAsset, and Save writes it out under the given name plus ".xml". The
 * trigger maps are built lazily from the loaded lists, so they reflect those lists as they were at
 * first read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One spawn trigger row: its XML attributes carry the trigger and group IDs, range, timing and
/// quest data, while ownerobj is kept out of the XML.
/// </summary>
[System.Serializable]
public class SpawnTrigger
{
	[XmlAttribute("position")]
	public string Position;


	[XmlAttribute("triggerID")]
	public int triggerID;

	[XmlAttribute("groupID")]
	public int groupID;


	[XmlAttribute("range")]
	public float range;

	[XmlAttribute("time")]
	public float time;


	[XmlAttribute("infinitspawn")]
	public bool inifinit;

	[XmlAttribute("IsIntrusionGroup")]
	public bool IsIntrusionGroup;

	[XmlIgnore]
	public TriggerSpawn ownerobj;

	[XmlAttribute("targetposition")]
	public string TargetPosition;

	
	[XmlAttribute("QuestGrade")]
	public int m_questGrade;

	[XmlAttribute("QuestType")]
	public QuestDoneType m_questType;

	[NonSerialized]
	[XmlArray("SpawnPositions")]
	[XmlArrayItem("SpawnPosition")]
	public List<Vector3> spawnpositionList;

	[NonSerialized]
	[XmlArray("SpawnRotations")]
	[XmlArrayItem("SpawnRotation")]
	public List<Quaternion> spawnsrotationList;

	[XmlAttribute("ActionRate")]
	public float ActionRate;

	[XmlIgnore]
	private Vector3 m_position = Vector3.zero;

	[XmlIgnore]
	public Vector3 position
	{
		get
		{
			// Vector3.zero doubles as "not parsed yet", so a point stored at exactly 0,0,0 is
			// parsed again on every read. The text needs at least three comma-separated parts, or
			// parsing throws.
			if (m_position == Vector3.zero)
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
			// Writes the vector back into Position as well, so the next Save carries the new
			// value.
			m_position = value;
			Position = string.Format("{0},{1},{2}",
									   value.x,
									   value.y,
									   value.z);
		}
	}

	[XmlIgnore]
	private Vector3 m_spwantargetPosition = Vector3.zero;

	/// <summary>
	/// Parses TargetPosition the same way position parses Position, with zero again meaning not
	/// parsed yet; the setter changes only the cached vector and leaves TargetPosition as it was.
	/// </summary>
	public Vector3 SpawntargetPosition
	{
		get
		{
			if (m_spwantargetPosition == Vector3.zero)
			{
				string[] ss = TargetPosition.Split(',');
				m_spwantargetPosition.x = float.Parse(ss[0], System.Globalization.CultureInfo.InvariantCulture);
				m_spwantargetPosition.y = float.Parse(ss[1], System.Globalization.CultureInfo.InvariantCulture);
				m_spwantargetPosition.z = float.Parse(ss[2], System.Globalization.CultureInfo.InvariantCulture);
			}

			return m_spwantargetPosition;
		}

		set { m_spwantargetPosition = value; }
	}
}

/// <summary>
/// A portal row: its position text, a single rotation value and the name of the prefab to place
/// there.
/// </summary>
[System.Serializable]
public class DataPortal
{
	[XmlAttribute("position")]
	public string Position;

	[XmlAttribute("rotation")]
	public float rotation;

	[XmlAttribute("prefab")]
	public string prefab;

	[XmlIgnore]
	private Vector3 m_position = Vector3.zero;

	[XmlIgnore]
	public Vector3 position
	{
		get
		{
			if (m_position == Vector3.zero)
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
			Position = string.Format("{0},{1},{2}",
									   value.x,
									   value.y,
									   value.z);
		}
	}
}

[XmlRoot("Monsterposition")]
public class MonsterPosition
{
 	[XmlIgnore]
 	public Vector3 cameraposition;

	/// <summary>
	/// Text form of cameraposition used in the XML. The getter rounds each axis to two decimals, so
	/// 1.234 is written as 1.23. The setter needs at least three comma-separated numbers, or it
	/// throws.
	/// </summary>
	public string CamPosition
	{
		get
		{
			return string.Format("{0:F2},{1:F2},{2:F2}", cameraposition.x, cameraposition.y, cameraposition.z);
		}

		set
		{
			string[] ss = value.Split(',');
			cameraposition.x = float.Parse(ss[0], System.Globalization.CultureInfo.InvariantCulture);
			cameraposition.y = float.Parse(ss[1], System.Globalization.CultureInfo.InvariantCulture);
			cameraposition.z = float.Parse(ss[2], System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public string baseScene;
	public string lighmapName;

	public bool fog;

	public Color fogColor;

	public float fogDensity;

	public Color ambientLight;

	public float haloStrength;

	public float flareStrength;

	public List<string> prefabs;

	[XmlArray("SpawnTriggers")]
	[XmlArrayItem("SpawnTrigger")]
	public List<SpawnTrigger> triggers;

	[XmlArray("SeizerTriggers")]
	[XmlArrayItem("SeizerTrigger")]
	public List<SeizerSpawn> seizertriggers;

	[XmlArray("GroupSpawns")]
	[XmlArrayItem("GroupSpawn")]
	public List<GroupSpawn> groupSpawns;

	[XmlIgnore]
	private Dictionary<int, List<Vector3>> m_GroupTriggerList;

	/// <summary>
	/// Maps each triggerID to the positions of every SpawnTrigger carrying it, built once on first
	/// read. Two triggers with ID 5 at A and B give 5 -&gt; [A, B]. Changes made to triggers after
	/// that first read are not seen.
	/// </summary>
	[XmlIgnore]
	private Dictionary<int, List<Vector3>> GroupTriggerlist
	{
		get
		{
			if (m_GroupTriggerList == null)
			{
				m_GroupTriggerList = new Dictionary<int,List<Vector3>>();
				foreach (var trigger in triggers)
				{
					if (m_GroupTriggerList.ContainsKey(trigger.triggerID))
					{
						List<Vector3> pos = m_GroupTriggerList[trigger.triggerID];
						pos.Add(trigger.position);
						m_GroupTriggerList[trigger.triggerID] = pos;
					}
					else
					{
						List<Vector3> vec = new List<Vector3>();
						vec.Add(trigger.position);
						m_GroupTriggerList.Add(trigger.triggerID, vec);
					}
				}
			}
			return m_GroupTriggerList;
		}
	}

	[XmlIgnore]
	private Dictionary<int, List<Vector3>> m_seizertriggerList;

	/// <summary>
	/// Same grouping as GroupTriggerlist, keyed by SeizerSpawn.ID over seizertriggers.
	/// </summary>
	[XmlIgnore]
	public Dictionary<int, List<Vector3>> SeizerTriggerList
	{
		get
		{
			if (m_seizertriggerList == null)
			{
				m_seizertriggerList = new Dictionary<int, List<Vector3>>();
				foreach (SeizerSpawn trigger in seizertriggers)
				{
					if (m_seizertriggerList.ContainsKey(trigger.ID))
					{
						List<Vector3> pos = m_seizertriggerList[trigger.ID];
						pos.Add(trigger.position);
						m_seizertriggerList[trigger.ID] = pos;
					}
					else
					{
						List<Vector3> vec = new List<Vector3>();
						vec.Add(trigger.position);
						m_seizertriggerList.Add(trigger.ID, vec);
					}
				}
			}
			return m_seizertriggerList;
		}
	}

	[XmlArray("PortalTriggers")]
	[XmlArrayItem("PortalTrigger")]
	public List<DataPortal> portals;

	/// <summary>
	/// Picks one of the positions recorded for triggerid at random, or returns Vector3.zero when
	/// the ID has none. Random.Range with int bounds excludes the upper bound, so three positions
	/// give index 0, 1 or 2.
	/// </summary>
	public Vector3 GetSpawnPosition(int triggerid)
	{
		if (GroupTriggerlist.ContainsKey(triggerid) == false)
			return Vector3.zero;

		List<Vector3> poses = GroupTriggerlist[triggerid];
		int psteps = UnityEngine.Random.Range(0, poses.Count);
		return poses[psteps];
	}

	[XmlArray("ItemPositions")]
	[XmlArrayItem("ItemPosition")]
	public List<ItemPosition> ItemPositions;

	[XmlArray("Monsters")]
	[XmlArrayItem("Monster")]
	public List<Monster> Monsters = new List<Monster>();

	/// <summary>
	/// Serializes the whole object; XmlIgnore members such as the cached maps and vectors are left
	/// out, and cameraposition travels through CamPosition.
	/// </summary>
	public void Save(string filename)
	{
		string fname = filename;
		TextWriter w = new StreamWriter(fname + ".xml");
		XmlSerializer s = new XmlSerializer(typeof(MonsterPosition));
		s.Serialize(w, this);
		w.Close();
	}

	public static MonsterPosition Load(string fname)
	{
		// DataTable.externalresource chooses the source: a file opened with FileMode.Open, which
		// throws if it is missing, or the TextAsset at Resources/XML/fname.
		if (DataTable.externalresource == true)
		{
			System.IO.FileStream f = new System.IO.FileStream(DataTable.path + fname + ".xml", FileMode.Open);
			return DataTable.InitializeTable<MonsterPosition>(f) as MonsterPosition;
		}
		else
		{
			TextAsset ta = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML/" + fname);
			XmlSerializer xs = new XmlSerializer(typeof(MonsterPosition));
			MemoryStream ms = new MemoryStream(ta.bytes);
			return xs.Deserialize(ms) as MonsterPosition;
		}
	}
}
