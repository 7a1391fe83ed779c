/*
 * Turns rows of the real-time alarm table into notice text, sprite names, atlases and icon
 * backgrounds. Each row's Action text names an alarm type and an atlas type, and
 * RealTimeAlramProperty parses it once on demand. The table's list setter files rows into a static
 * map keyed by alarm type. The static lookups read that map, loading the table when it is still
 * null, then switch on the row's atlas type to decide which other table the caller's ValueID is
 * looked up in. Clear drops the map, so the next lookup loads again.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

/// <summary>
/// Parsed form of a row's Action text; m_str keeps the raw text.
/// </summary>
public class RealTimeAlramAction
{
	public string m_str;

	public enum AlramType
	{
		SKILL_UNLOCK,
	    INTRUTION_KILL,
		GUILD_BUFF,
		HEADERPET_BUFF,
		MAX,
	}

	public AlramType m_AlramType;
	public GameSeqence.Atlas_Type m_AtlasType;
	public int m_ItemID;
}

public class RealTimeAlramProperty : BaseProperty
{
	/// <summary>
	/// Positions of each part within the comma-separated Action text.
	/// </summary>
	private enum AlramInfo
	{
		AlramType = 0,
		AtlasType = 1,
	}

	[XmlAttribute( "Action" )]
	public string Action;

	[XmlAttribute( "IconName" )]
	public string IconName;

	[XmlAttribute( "Title" )]
	public string Title = string.Empty;

	[XmlAttribute( "StrapLine" )]
	public string StrapLine = string.Empty;

	[XmlAttribute( "Explantion" )]
	public string Explantion = string.Empty;


	[XmlIgnore]
	private RealTimeAlramAction m_AlramAction;

	/// <summary>
	/// Splits on commas and parses the first two parts as enum names, ignoring case, so
	/// "skill_unlock,SKILL" gives SKILL_UNLOCK and SKILL. Fewer than two parts, or a name that is
	/// not in the enum, throws.
	/// </summary>
	void ParseActionInfo( string str, ref RealTimeAlramAction action )
	{
		string[] strList = str.Split( ',' );

		action.m_str = str;
		action.m_AlramType = ( RealTimeAlramAction.AlramType )Enum.Parse( typeof( RealTimeAlramAction.AlramType ), strList[( int )AlramInfo.AlramType], true );
		action.m_AtlasType = ( GameSeqence.Atlas_Type )Enum.Parse( typeof( GameSeqence.Atlas_Type ), strList[( int )AlramInfo.AtlasType], true );
	}
	
	[XmlIgnore]
	public RealTimeAlramAction AlramAction
	{
		get
		{
			if ( m_AlramAction == null )
			{
				m_AlramAction = new RealTimeAlramAction();
				ParseActionInfo( Action, ref m_AlramAction );
			}

			return m_AlramAction;
		}
	}
}


[XmlRootAttribute( "RealTimeAlramTable" )]
public class RealTimeAlramTable : Table<RealTimeAlramTable, RealTimeAlramProperty>
{
	[XmlArray( "RealTimeAlramItems" )]
	[XmlArrayItem( "RealTimeAlramItem" )]
	public RealTimeAlramProperty[] m_TalkList
	{
		get
		{
			return DataList;
		}
		
		// Besides storing the rows, the setter builds the static map, but only while it is null.
		// When two rows share an alarm type, the earlier row is kept. A later assignment leaves
		// the map untouched until Clear resets it.
		set
		{
			DataList = value;

			if ( m_PropertyDic == null )
			{
				m_PropertyDic = new Dictionary<RealTimeAlramAction.AlramType, RealTimeAlramProperty>();

				foreach ( var property in DataList )
				{
					RealTimeAlramAction.AlramType type = property.AlramAction.m_AlramType;

					if ( m_PropertyDic.ContainsKey( type ) )
						continue;

					m_PropertyDic.Add( type, property );
				}
			}
		}
	}

	[XmlIgnore]
	private static Dictionary<RealTimeAlramAction.AlramType, RealTimeAlramProperty> m_PropertyDic = null;

	/// <summary>
	/// Calls LoadTable while the map is null and returns whatever it holds afterwards.
	/// </summary>
	public static Dictionary<RealTimeAlramAction.AlramType, RealTimeAlramProperty> PropertyDic
	{
		get
		{
			if ( m_PropertyDic == null )
				LoadTable();

			return m_PropertyDic;
		}
	}

	/// <summary>
	/// Hides the base Clear: it runs the base Clear and also drops the map, so the next PropertyDic
	/// read loads the table again.
	/// </summary>
	new public static void Clear()
	{
		Table<RealTimeAlramTable, RealTimeAlramProperty>.Clear();
		
		if ( m_PropertyDic != null )
		{
			m_PropertyDic.Clear();
		}
		
		m_PropertyDic = null;
	}

	/// <summary>
	/// Returns null for an alarm type that has no row.
	/// </summary>
	public static RealTimeAlramProperty GetAlramProperty( RealTimeAlramAction.AlramType type )
	{
		if ( !PropertyDic.ContainsKey( type ) )
			return null;

		return PropertyDic[type];
	}

	/// <summary>
	/// ValueID must match the row's atlas type. It is a boxed int ID for GAMEUI, ITEM, EQUIPITEM,
	/// PET and SKILL, and an EventBuffProperty or HeaderPetEffectProperty for BUFF; anything else
	/// makes the cast throw. Failed lookups and SEIZER leave the result empty, and atlas types not
	/// listed fall back to the row's StrapLine.
	/// </summary>
	public static string GetAlramStrapLine( RealTimeAlramAction.AlramType type, object ValueID )
	{
		if ( !PropertyDic.ContainsKey( type ) )
			return string.Empty;

		string StrapLine = string.Empty;

		switch ( PropertyDic[type].AlramAction.m_AtlasType )
		{
		case GameSeqence.Atlas_Type.GAMEUI:
			{
				MasterItemsProperty itemProperty = ItemMasterTable.GetProperty( (int)ValueID );
				
				if ( itemProperty == null )
					break;
				
				StrapLine = itemProperty.Name;
			}
			break;
		case GameSeqence.Atlas_Type.SEIZER:
			break;
		case GameSeqence.Atlas_Type.ITEM:
			{
				MasterItemsProperty itemProperty = ItemMasterTable.GetProperty( (int)ValueID );
				
				if ( itemProperty == null )
					break;
				
				StrapLine = itemProperty.Name;
			}
			break;
		case GameSeqence.Atlas_Type.EQUIPITEM:
			{
				EquipItemInfoProperty itemProperty = EquipItemInfoTable.GetProperty( (int)ValueID );
				
				if ( itemProperty == null )
					break;
				
				StrapLine = itemProperty.Name;
			}
			break;
		case GameSeqence.Atlas_Type.PET:
			{
				PetProperty petProperty = PetTable.GetProperty( (int)ValueID );
				
				if ( petProperty == null )
					break;
				
				StrapLine = petProperty.Name;
			}
            break;
        case GameSeqence.Atlas_Type.SKILL:
            {
                // A skill ID not found in SkillTable is tried in MonsetSkillTable before the
                // result is left empty.
                SkillProperty skillInfo = SkillTable.GetProperty( (int)ValueID );

                if ( skillInfo == null )
                {
                    skillInfo = MonsetSkillTable.GetProperty( (int)ValueID );
                }
                
                if ( skillInfo == null )
                    break;
                
                StrapLine = skillInfo.Name;
            }
            break;
		case GameSeqence.Atlas_Type.BUFF:
            {
                // BUFF rows whose alarm type is neither GUILD_BUFF nor HEADERPET_BUFF return an
                // empty string.
                if ( PropertyDic[type].AlramAction.m_AlramType == RealTimeAlramAction.AlramType.GUILD_BUFF )
                {
                    EventBuffProperty eventProperty = ( EventBuffProperty )ValueID;

                    // Description is a format string whose first placeholder gets Point minus 100,
                    // so a Point of 120 shows as 20.
                    StrapLine = String.Format( eventProperty.Description, eventProperty.Point - 100 );
                }
				else if ( PropertyDic[type].AlramAction.m_AlramType == RealTimeAlramAction.AlramType.HEADERPET_BUFF )
				{
					HeaderPetEffectProperty headerPetProperty = ( HeaderPetEffectProperty )ValueID;

					StrapLine = headerPetProperty.EffectName;
				}
			}
			break;
		default:
			StrapLine = PropertyDic[type].StrapLine;
			break;
		}

		return StrapLine;
	}

	/// <summary>
	/// Same ValueID rules as GetAlramStrapLine, but returns icon names; the default case uses the
	/// row's IconName.
	/// </summary>
	public static string GetSpriteName( RealTimeAlramAction.AlramType type, object ValueID )
	{
		if ( !PropertyDic.ContainsKey( type ) )
			return string.Empty;

		string SpriteName = string.Empty;

		switch ( PropertyDic[type].AlramAction.m_AtlasType )
		{
		case GameSeqence.Atlas_Type.GAMEUI:
			{
				MasterItemsProperty itemProperty = ItemMasterTable.GetProperty( (int)ValueID );
				
				if ( itemProperty == null )
					break;
				
				SpriteName = itemProperty.Icon;
			}
			break;
		case GameSeqence.Atlas_Type.SEIZER:
			break;
		case GameSeqence.Atlas_Type.ITEM:
			{
				MasterItemsProperty itemProperty = ItemMasterTable.GetProperty( (int)ValueID );
				
				if ( itemProperty == null )
					break;
				
				SpriteName = itemProperty.Icon;
			}
			break;
		case GameSeqence.Atlas_Type.EQUIPITEM:
			{
				EquipItemInfoProperty itemProperty = EquipItemInfoTable.GetProperty( (int)ValueID );
				
				if ( itemProperty == null )
					break;
				
				SpriteName = itemProperty.IconName;
			}
			break;
		case GameSeqence.Atlas_Type.PET:
			{
				PetProperty petProperty = PetTable.GetProperty( (int)ValueID );
				
				if ( petProperty == null )
					break;
				
				SpriteName = petProperty.IconName;
			}
			break;
        case GameSeqence.Atlas_Type.SKILL:
            {
                SkillProperty skillInfo = SkillTable.GetProperty( (int)ValueID );

                if ( skillInfo == null )
                {
                    skillInfo = MonsetSkillTable.GetProperty( (int)ValueID );
                }
                
                if ( skillInfo == null )
                    break;
                
                SpriteName = skillInfo.icon;
            }
            break;
		case GameSeqence.Atlas_Type.BUFF:
			{
                // For BUFF, the icon comes from the damage condition tied to the buff: the
                // condition's first action is looked up in BuffIconTable. A missing step,
                // including an empty action list, leaves the name empty.
                DamageConditionProperty damageProperty = null;

                if ( PropertyDic[type].AlramAction.m_AlramType == RealTimeAlramAction.AlramType.GUILD_BUFF )
                {
                    EventBuffProperty eventProperty = ( EventBuffProperty )ValueID;
                    damageProperty = DamageConditionTable.GetProperty( eventProperty.ID );
                }
				else if ( PropertyDic[type].AlramAction.m_AlramType == RealTimeAlramAction.AlramType.HEADERPET_BUFF )
				{
					HeaderPetEffectProperty headerPetProperty = ( HeaderPetEffectProperty )ValueID;
					damageProperty = DamageConditionTable.GetProperty( headerPetProperty.DamageConditionID );
				}

                if ( damageProperty == null )
                    break;
                
                if ( damageProperty.ActionInfoList.Count == 0 )
                    break;

                BuffIconProeprty sourceBuffProperty = BuffIconTable.GetBuffIconProperty( damageProperty.ActionInfoList[0].Action );
				
				if ( sourceBuffProperty == null )
					break;
				
				SpriteName = sourceBuffProperty.BuffIconName;
			}
			break;
		default:
			SpriteName = PropertyDic[type].IconName;
			break;
		}

		return SpriteName;
	}

	/// <summary>
	/// Null when no row exists for the type; otherwise the atlas for the row's atlas type.
	/// </summary>
	public static UIAtlas GetAtlas( RealTimeAlramAction.AlramType type )
	{
		if ( !PropertyDic.ContainsKey( type ) )
			return null;

		return GameSeqence.GetAtlras( PropertyDic[type].AlramAction.m_AtlasType );
	}

	/// <summary>
	/// Only PET, through PetTable, and SKILL, with the fixed name "skill", yield a background
	/// sprite; every other atlas type returns an empty string.
	/// </summary>
	public static string GetIconBG( RealTimeAlramAction.AlramType type, object ValueID )
	{
        if ( !PropertyDic.ContainsKey( type ) )
            return string.Empty;
		
        string BGIconName = string.Empty;

		switch ( PropertyDic[type].AlramAction.m_AtlasType )
		{
		case GameSeqence.Atlas_Type.GAMEUI:
			break;
		case GameSeqence.Atlas_Type.SEIZER:
			break;
		case GameSeqence.Atlas_Type.ITEM:
			break;
		case GameSeqence.Atlas_Type.EQUIPITEM:
			break;
		case GameSeqence.Atlas_Type.PET:
			{
                BGIconName = PetTable.GetIconBGSprite( (int)ValueID );
            }
            break;
        case GameSeqence.Atlas_Type.SKILL:
            {
                BGIconName = "skill";
            }
            break;
        default:
            break;
		}

        return BGIconName;
	}
}
