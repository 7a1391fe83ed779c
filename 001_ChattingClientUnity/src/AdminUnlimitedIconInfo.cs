/*
 * Fills a list entry's icon, level label and name label from character tables, or just stores a
 * number exposed through Number; a click forwards this object to a "SetUnlimitedButton" receiver
 * through MessageEventObject.
 */
using UnityEngine;

public class AdminUnlimitedIconInfo : InfiniteObjectInfo
{
    public UISprite m_Icon;
    public UILabel m_LevelLabel;
    public UILabel m_NameLabel;
    public GameObject m_LockObject;
    public GameObject m_SelectParent;

    private int myNumber;
    public int Number
    {
        get => myNumber;
    }

    public void Init(int number)
    {
        myNumber = number;
    }

    public void Init(int index, int level)
    {
        CharacterProperty parentProp = Table<CharacterTable, CharacterProperty>.GetProperty(index);

        m_Icon.spriteName = parentProp.IconName;
        m_LevelLabel.text = string.Format(
            Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, level);
        m_NameLabel.text = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(index).Name;
    }

    void OnClick()
    {
        // DontRequireReceiver means the click is dropped without error when nothing handles the
        // message.
        MessageEventObject.SendMessage("SetUnlimitedButton", this, SendMessageOptions.DontRequireReceiver);
    }
}
