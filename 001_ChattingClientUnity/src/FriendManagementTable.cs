/*
 * Serves friend-management limits from an XML table as floats looked up by enum key. Assigning
 * RandomList stores the rows and rebuilds a shared static map from each row's Name to its Value.
 * GetVariable calls LoadTable first when that map has never been built, and returns -1 for a key
 * with no row.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

[XmlRoot("FriendManagementTable")]
public class FriendManagementTable : Table<FriendManagementTable, FriendManagementProperty>
{
    public enum e_ValueType
    {
        FRIEND_MAXCOUNT,
        ONEDAY_DeleteCount,
    };

    private static Dictionary<e_ValueType, float> m_ValueList = null;

    [XmlArray( "FriendManagements" )]
    [XmlArrayItem( "FriendManagement" )]
    public FriendManagementProperty[] RandomList
    {
        get { return DataList; }
        set 
        { 
            DataList = value;
            
            if (m_ValueList == null)
                m_ValueList = new Dictionary<e_ValueType, float>();
            else
                m_ValueList.Clear();

            foreach( FriendManagementProperty data in DataList )
                m_ValueList.Add((e_ValueType)System.Enum.Parse(typeof(e_ValueType), data.Name), data.Value);
        }
    }

    public static float GetVariable( e_ValueType type )
    {
        if (m_ValueList == null)
            LoadTable();

        float var = -1f;
        if (m_ValueList.TryGetValue(type, out var) == false)
            return -1f;

        return var;
    }
}
