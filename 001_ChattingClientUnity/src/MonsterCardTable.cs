/*
 * Loads monster card rows from XML and gives static lookups from a star level to a star sprite
 * name and a background sprite name. Each constructor call builds new shared dictionaries for
 * levels 1 to 7. GetStarSprite and GetIconSprite read those dictionaries, so a table instance must
 * be constructed before either is called.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[XmlRoot("MonsterCardItem")]
public class MonsterCardItem : BaseProperty
{
    [XmlAttribute("Icon_Name")]
    public string Icon_Name;
    [XmlAttribute("Back_Name")]
    public string Back_Name;
    [XmlAttribute("Star_Name")]
    public string Star_Name;

    [XmlAttribute("Grade")]
    public int Grade;
}

[XmlRoot("MonsterCard")]
public class MonsterCardTable : Table<MonsterCardTable, MonsterCardItem>
{
    private static Dictionary<int, string> m_StarSprite;
    private static Dictionary<int, string> m_IconSprite;

    public MonsterCardTable()
        : base()
    {
        // The dictionaries are static, so each new instance replaces the maps that every caller
        // shares.
        m_StarSprite = new Dictionary<int, string>();
        m_IconSprite = new Dictionary<int, string>();

        m_StarSprite.Clear();
        m_IconSprite.Clear();

        // Keys 1 to 7 each pair a star sprite with a background sprite; both getters use key 1 as
        // their fallback.
        m_StarSprite.Add( 1, "Star_01" );
        m_IconSprite.Add( 1, "M_BG_Brown" );

        m_StarSprite.Add( 2, "Star_02" );
        m_IconSprite.Add( 2, "M_BG_Green" );

        m_StarSprite.Add( 3, "Star_03" );
        m_IconSprite.Add( 3, "M_BG_Red" );

        m_StarSprite.Add( 4, "Star_04" );
        m_IconSprite.Add( 4, "M_BG_Black" );

        m_StarSprite.Add( 5, "Star_05" );
        m_IconSprite.Add( 5, "M_BG_Silver" );

        m_StarSprite.Add( 6, "Star_06" );
        m_IconSprite.Add( 6, "M_BG_Gold" );

        m_StarSprite.Add( 7, "Star_07" );
        m_IconSprite.Add( 7, "M_BG_Purple" );
    }

    /// <summary>
    /// Routes the XML MonsterCard array into the base DataList.
    /// </summary>
    [XmlArray("MonsterCard"), XmlArrayItem("MonsterCardItem")]
    public MonsterCardItem[] MessageList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// An unknown level falls back to key 1, e.g. Star 9 returns "Star_01".
    /// </summary>
    public static string GetStarSprite( int Star )
    {
        if( m_StarSprite.ContainsKey( Star ) == true )
            return m_StarSprite[Star];

        return m_StarSprite[1];
    }

    /// <summary>
    /// Reads the background map despite the parameter name, e.g. Star 0 returns "M_BG_Brown".
    /// </summary>
    public static string GetIconSprite( int Star )
    {
        if ( m_IconSprite.ContainsKey( Star ) == true )
            return m_IconSprite[Star];

        return m_IconSprite[1];
    }
}
