/*
 * Shows one friend-invitation reward row. Assigning a non-null InviteProperty formats its text
 * with the reward item's name and count and sets the icon from RewardIndex.
 */
using UnityEngine;

public class FriendInviteEventItem : MonoBehaviour
{	
	public UIItemIcon 	m_ItemIcon;
	public UILabel		m_ItemLabel;

	FriendInvitationProperty m_InviteProperty;
	public FriendInvitationProperty InviteProperty
	{
		get { return m_InviteProperty; }
		set 
		{ 
			m_InviteProperty = value; 
			if(m_InviteProperty != null)
				Setting();
		}
	}
	
	void Setting()
	{
		MasterItemsProperty rkProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_InviteProperty.RewardIndex);
		// ID 1 passes the item name again as a fourth format argument, while other IDs pass three.
		if(m_InviteProperty.ID == 1)
		{
			m_ItemLabel.text = string.Format(m_InviteProperty.Text, m_InviteProperty.ID, rkProperty.Name, m_InviteProperty.Count, rkProperty.Name);
		}
		else
		{
			m_ItemLabel.text = string.Format(m_InviteProperty.Text, m_InviteProperty.ID, rkProperty.Name, m_InviteProperty.Count);
		}
		m_ItemIcon.SetUI(m_InviteProperty.RewardIndex);
	}
}
