/*
 * Loads resource path rows whose PathAction text pairs a UI animation type with a number, and
 * serves them by that pair. The table's list setter groups rows by animation type into a static
 * map and sorts each group by number. GetProperty then finds the row for a given type and number,
 * loading the table first when the map is still null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

public class ResourcePathAction
{
	public string m_str;
	public UIAnimationState.Type m_AnimationType;
	public int m_No;
}

public class ResourcePathProperty : BaseProperty
{
	private enum PathInfo
	{
		AnimationType = 0,
		No = 1,
	}

	[XmlAttribute( "Path" )]
	public string Path;

	[XmlAttribute( "PathAction" )]
	public string PathAction;

	[XmlAttribute( "StampSpriteName" )]
	public string StampSpriteName;

	[XmlAttribute( "StartEffectName" )]
	public string StartEffectName;

	[XmlAttribute( "FinishEffectName" )]
	public string FinishEffectName;

	[XmlIgnore]
	private ResourcePathAction m_ResourcePathAction;

	/// <summary>
	/// An empty or null PathAction leaves the action at its defaults, so the row is filed under the
	/// animation type whose value is 0, with number 0. Otherwise "Type,No" text is parsed, the enum
	/// name ignoring case; a missing part or a non-integer number throws.
	/// </summary>
	void ParseActionInfo( string str, ref ResourcePathAction action )
	{
        if ( string.IsNullOrEmpty( str ) )
            return;

		action.m_str = str;
		string[] strList = str.Split( ',' );

		action.m_AnimationType = ( UIAnimationState.Type )Enum.Parse( typeof( UIAnimationState.Type ), strList[( int )PathInfo.AnimationType], true );
		action.m_No = int.Parse( strList[( int )PathInfo.No] );
	}
	
	[XmlIgnore]
	public ResourcePathAction ResourcePathAction
	{
		get
		{
			if ( m_ResourcePathAction == null )
			{
				m_ResourcePathAction = new ResourcePathAction();
				ParseActionInfo( PathAction, ref m_ResourcePathAction );
			}

			return m_ResourcePathAction;
		}
	}
}

[XmlRootAttribute( "ResourcePathTable" )]
public class ResourcePathTable : Table<ResourcePathTable, ResourcePathProperty>
{
	[XmlArray( "ResourcePath" )]
	[XmlArrayItem( "Path" )]
	public ResourcePathProperty[] GrobalVariableDataList
	{
		get
		{
			return DataList;
		}
		
		// The map is built only while it is null, so a later assignment does not rebuild it.
		// Sorting each group by m_No turns rows numbered 3, 1, 2 into 1, 2, 3; List.Sort does not
		// keep the order of rows with equal numbers.
		set
		{
			DataList = value;

			if ( m_PropertyDic == null )
			{
				m_PropertyDic = new Dictionary<UIAnimationState.Type, List<ResourcePathProperty>>();

				foreach ( var property in DataList )
				{
					UIAnimationState.Type type = property.ResourcePathAction.m_AnimationType;

					if ( m_PropertyDic.ContainsKey( type ) )
					{
						m_PropertyDic[type].Add( property );
                    }
                    else
                    {
                        List<ResourcePathProperty> _property = new List<ResourcePathProperty>();

                        _property.Add( property );
						m_PropertyDic.Add( type, _property );
					}
				}

				foreach ( var _propertyList in m_PropertyDic.Values )
				{
					_propertyList.Sort ( delegate(ResourcePathProperty property1, ResourcePathProperty property2) 
					                    {
						return property1.ResourcePathAction.m_No.CompareTo ( property2.ResourcePathAction.m_No );
					} );
				}
			}
		}
	}

	[XmlIgnore]
	private static Dictionary<UIAnimationState.Type, List<ResourcePathProperty>> m_PropertyDic = null;

	public static Dictionary<UIAnimationState.Type, List<ResourcePathProperty>> PropertyDic
	{
		get
		{
			if ( m_PropertyDic == null )
				LoadTable();

			return m_PropertyDic;
		}
	}

    /// <summary>
    /// Returns the first row in the type's group with the given number, or null when the type or
    /// the number is absent.
    /// </summary>
    public static ResourcePathProperty GetProperty( UIAnimationState.Type type, int No )
    {
		if ( !PropertyDic.ContainsKey( type ) )
			return null;

        ResourcePathProperty property = PropertyDic[type].Find ( rx => rx.ResourcePathAction.m_No == No );

        return property;
    }
}
