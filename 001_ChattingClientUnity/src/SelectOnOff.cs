/*
 * Shows a level and a name on a row and reports clicks to the parent panel through SendMessage. It
 * sends the position if one was set, and otherwise the uid.
 */
using UnityEngine;

public class SelectOnOff : MonoBehaviour
{
    public UILabel m_levelLabel;
    public UILabel m_NickNameLabel;

    ushort m_oldlevel = 0;
    long m_uid;
    int m_position = -1;
    PartyFriendInfo m_info;
    GameSeqence m_panel = null;


    public GameSeqence ParentPanel
    {
        set { m_panel = value; }
    }

    public void DataInit( int position, ushort level, string name )
    {
        m_position = position;
        DataInit( level, name );
    }

    public void DataInit( long uid, ushort level, string name )
    {
        m_uid = uid;
        DataInit( level, name );
    }

    void DataInit( ushort level, string name )
    {
        // Skips when the level matches the last one. A name change at the same level, or a first
        // call with level 0, leaves the labels as they were.
        if( m_oldlevel == level ) return;
        m_oldlevel = level;

        m_levelLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, level);
        m_NickNameLabel.text = name;
    }


    public void ClickButton()
    {
        if( m_position == -1 )
            m_panel.SendMessage("ClickSelectOnOff", m_uid);
        else
            m_panel.SendMessage("ClickSelectOnOff", m_position );
    }

}
