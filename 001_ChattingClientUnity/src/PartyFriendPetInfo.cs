/*
 * A pet icon row for a friend. Assigning MyBuddyInfo runs the base pet icon setup and then fills
 * in the friend's name. Its two button handlers forward the click, with this row as the argument,
 * to the message event object.
 */
using UnityEngine;

public class PartyFriendPetInfo : PartyPetIconInfo
{
    public UILabel m_friendnameLabel;
    public GameObject m_selectObject;
    BuddyInfo m_mybuddyInfo;

    public BuddyInfo MyBuddyInfo
    {
        get
        {
            return m_mybuddyInfo;
        }

        set
        {
            m_mybuddyInfo = value;
            Initialize(value);
        }
    }

    public void SelectObject(bool iscreate)
    {
        m_selectObject.SetActive(iscreate);
    }

    void ClickUseMember()
    {
        m_messageeventObject.SendMessage("ClickUseMember", this, SendMessageOptions.DontRequireReceiver);
    }

    void ClickUnUseMember()
    {
        // The forwarded message name is "UnClickUseMember", not this handler's own name.
        m_messageeventObject.SendMessage("UnClickUseMember", this, SendMessageOptions.DontRequireReceiver);
    }


    protected override void Initialize(BuddyInfo buddyinfo)
    {
        base.Initialize(buddyinfo);

        m_friendnameLabel.text = string.Format("{0}", buddyinfo.Name.Clone());
    }

}
