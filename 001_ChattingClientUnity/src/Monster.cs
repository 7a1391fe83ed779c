/*
 * Monster and GroupSpawn hold spawn data read from XML attributes and turn the stored "x,y,z"
 * position strings into cached Vector3 values. Monster also links that data to a live scene
 * object: the bot GameObject supplies the NavMeshAgent used to judge movement, and ownercharacter
 * is the object that Active shows, hides and renders. Each position is parsed once on first read
 * and then cached, so the string and the vector stay in step only through the position setter.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public class Monster : CharacterProperty
{

    [XmlAttribute("Boss")]
    public bool isBoss;
    [XmlAttribute("position")]
    public string Position = string.Empty;
    [XmlAttribute("rotation")]
    public float rotation;
    [XmlAttribute("attackrange")]
    public float attrange;
    [XmlAttribute("groupID")]
    public int groupID;
    [XmlAttribute("triggerCondition")]
    public string triggerCondition;
    [XmlAttribute("triggerID")]
    public int triggerID;

    [XmlIgnore]
    Vector3 m_position = Vector3.zero;
    /// <summary>
    /// Parses Position lazily with the invariant culture, e.g. "1.5,0,-3" gives (1.5, 0, -3).
    /// Vector3.zero also marks the value as not yet parsed, so a stored "0,0,0" is split again on
    /// every read. An empty or null string returns zero without parsing. Any other string needs at
    /// least three comma-separated numbers, or Split indexing or float.Parse throws.
    /// </summary>
    [XmlIgnore]
    public Vector3 position
    {
        get
        {
            if (string.IsNullOrEmpty(Position))
                return Vector3.zero;

            if (m_position == Vector3.zero)
            {
                string[] split = Position.Split(',');
                m_position.x = float.Parse(split[0], System.Globalization.CultureInfo.InvariantCulture);
                m_position.y = float.Parse(split[1], System.Globalization.CultureInfo.InvariantCulture);
                m_position.z = float.Parse(split[2], System.Globalization.CultureInfo.InvariantCulture);
            }



            return m_position;
        }
        set
        {
            // The cache and the string are written together, so a later XML write carries the new
            // value.
            m_position = value;
            Position = string.Format("{0},{1},{2}", value.x, value.y, value.z);
        }
    }

    [XmlIgnore]
    public bool DistanceNotInfluence { get; set; }
    [XmlIgnore]
    public float   LiveTime { get; set; }
    [XmlIgnore]
    public Vector3 targetPosition;
    [XmlIgnore]
    public Character ownercharacter;
    [XmlIgnore]
    public GameObject bot;
    [XmlIgnore]
    NavMeshAgent   m_agent;
    [XmlIgnore]
    public SPAWN_GROUP_TYPE Spawn_Type { get; set; }
    [XmlIgnore]
    public SEIZER_TEAM_TYPE SeizerTeamType { get; set; }
    [XmlIgnore]
    public bool SeizerFollowCamera { get; set; }

    [XmlIgnore]
    public UnlimitedBalanceProperty UnlimitedBalaceInfo { get; set; }
    [XmlIgnore]
    public MissionMonsterProperty SeizerMonsterBalance { get; set; }
    [XmlIgnore]
    public PetInfo SeizerPlunderPet { get; set; }
    [XmlIgnore]
    public bool IsIntrusionGroup { get; set; }
    
    [XmlIgnore]
    public MissionGuardianProperty SeizerGuardianBalance { get; set; }



    [XmlIgnore]
    bool m_isfieldPet;

    ////////////////////////////////////////////////////////////////////////////
	public NavMeshAgent Agent
	{
        get
        {
            // The agent is fetched from bot once and then cached. bot must be set before the first
            // read or this throws, which is why IsMoving checks bot first.
            if (m_agent == null)
            {
                m_agent = bot.GetComponent<NavMeshAgent>();
            }

            return m_agent;
        }

	}

    /////////////////////////////////////////////////////////////////////////////
    [XmlIgnore]
    Vector3 m_oldagenTarget = Vector3.one;

    public Vector3 OldAgentTarget
    {
        get
        {
            return m_oldagenTarget;
        }
        set
        {
            m_oldagenTarget = value;
        }
    }



    [XmlIgnore]
    public bool IsMoving
    {
        // True only while an enabled agent still has a pending path or more than 0.2 units left to
        // travel. No bot, no agent or a disabled agent all count as stopped.
        get
        {
            if (bot == null)
                return false;
            if (Agent == null)
                return false;

            if (!Agent.enabled && ownercharacter != null && !ownercharacter.NavAgent.pathPending && ownercharacter.NavAgent.remainingDistance <= 0.2f)
                return false;

            if(!Agent.enabled)
                return false;

            // pathPending is checked first so that a destination whose path is still being
            // computed is not read as an arrival.
            if (!Agent.pathPending && Agent.remainingDistance <= 0.2f)
            {
                return false;
            }
            return true;
        }
            
    }

    ////////////////////////////////////////////////////////////
    [XmlIgnore]
    public bool Active
    {
        // Reflects whether the owner is active in the hierarchy. A null owner reads as inactive,
        // and setting the value then does nothing.
        get
        {
            if (ownercharacter == null)
                return false;
            return ownercharacter.gameObject.activeInHierarchy;
        }
        set
        {
            if (ownercharacter != null)
            {
                // One assignment toggles the object, its HP gauge when one exists, and its
                // renderers through GameUtil.EnableRender.
                ownercharacter.gameObject.SetActive(value);

                if (ownercharacter.HPGauge != null)
                    ownercharacter.HPGauge.gameObject.SetActive(value);

                GameUtil.EnableRender(ownercharacter.gameObject, value);
            }
        }
    }


    public bool IsFieldPet
    {
        get { return m_isfieldPet; }
        set { m_isfieldPet = value; }
    }

}

/// <summary>
/// Uses the same lazy "x,y,z" parsing as Monster.position but has no empty check. Position must be
/// non-null and hold three numbers before position is first read.
/// </summary>
[Serializable]
public class GroupSpawn
{
    [XmlAttribute("GroupID")]
    public int GroupID;
    [XmlAttribute("Position")]
    public string Position;
    [XmlAttribute("Radius")]
    public float Radius;

    [XmlIgnore]
    Vector3 m_position = Vector3.zero;
    public Vector3 position
    {
        get
        {
            if (m_position == Vector3.zero)
            {
                string[] split = Position.Split(',');
                m_position.x = float.Parse(split[0], System.Globalization.CultureInfo.InvariantCulture);
                m_position.y = float.Parse(split[1], System.Globalization.CultureInfo.InvariantCulture);
                m_position.z = float.Parse(split[2], System.Globalization.CultureInfo.InvariantCulture);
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
