/*
 * One row of the seizer description table: a tab name, an icon name and position, and up to ten
 * description texts that GetDescriptionByIndex reads by index. The table class exposes its data
 * list as the Descriptions array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using UnityEngine;

public class SeizerDescriptionProperty : BaseProperty
{
	[XmlAttribute( "TabName" )]
	public string	TabName;

	[XmlAttribute( "IconName" )]
	public string	IconName;
	
	[XmlAttribute( "Description" )]
	public string	Description;

	[XmlAttribute( "Description2" )]
	public string	Description2;

	[XmlAttribute( "Description3" )]
	public string	Description3;

	[XmlAttribute( "Description4" )]
	public string	Description4;

	[XmlAttribute( "Description5" )]
	public string	Description5;

	[XmlAttribute( "Description6" )]
	public string	Description6;

	[XmlAttribute( "Description7" )]
	public string	Description7;

	[XmlAttribute( "Description8" )]
	public string	Description8;

	[XmlAttribute( "Description9" )]
	public string	Description9;

	[XmlAttribute( "Description10" )]
	public string	Description10;

	[XmlIgnore]
	private Vector3 m_IconPos = Vector3.zero;

	[XmlAttribute("IconPosition")]
	public string	IconPosition;

	[XmlIgnore]
	public static int MAX_DESCRIPTION = 10;

	/// <summary>
	/// Parses IconPosition again on every read. Only x and y are read, so z stays 0, and text with
	/// fewer than two comma-separated numbers throws.
	/// </summary>
	public Vector3 IconPos
	{
		get 
		{
			string[] strPosition = IconPosition.Split( ',' );
			m_IconPos.x = float.Parse( strPosition[0] , System.Globalization.CultureInfo.InvariantCulture);
			m_IconPos.y = float.Parse( strPosition[1] , System.Globalization.CultureInfo.InvariantCulture);

			return m_IconPos;
		}
	}

	/// <summary>
	/// Maps index 0 to Description through index 9 to Description10, matching MAX_DESCRIPTION; any
	/// other index gives an empty string.
	/// </summary>
	public string GetDescriptionByIndex( int nIndex_ )
	{
		switch( nIndex_ )
		{
		case 0: return Description;
		case 1: return Description2;
		case 2: return Description3;
		case 3: return Description4;
		case 4: return Description5;
		case 5: return Description6;
		case 6: return Description7;
		case 7: return Description8;
		case 8: return Description9;
		case 9: return Description10;
		}

		return string.Empty;
	}
}

[XmlRootAttribute( "SeizerDescriptionTable" )]
public class SeizerDescriptionTable : Table<SeizerDescriptionTable, SeizerDescriptionProperty>
{
	[XmlArray( "Descriptions" )]
	[XmlArrayItem( "Description" )]
	public SeizerDescriptionProperty[] DescriptionList
	{
		set
		{
			DataList = value;
		}
		
		get
		{
			return DataList;
		}
	}
}
