using UnityEngine;

/// <summary>
/// Inventory cell of one item: setting Itemindex shows the item's icon, or the empty graphic of
/// its equip slot for 0. A click sends OnClickItemIcon with the cell to the windows.
/// </summary>
public class UIInvenIcon : UIInvenIconInfo
{
	public UISprite Icon;
	public ItemInfo.e_ItemEquipPos itemSlot;

	int m_itemindex;
	MasterItemsProperty m_property;

	public MasterItemsProperty property { get { return m_property; } }

	public int Itemindex
	{
		get { return m_itemindex; }
		set
		{
			m_itemindex = value;
			m_property = value == 0 ? null : Table<ItemMasterTable, MasterItemsProperty>.GetProperty(value);
			if (Icon == null)
				return;

			if (m_property == null)
			{
				Icon.spriteName = "Empty_" + itemSlot;
				return;
			}

			Icon.atlas = GameSeqence.GetAtlas((e_ItemType)m_property.ItemType);
			Icon.spriteName = m_property.Icon;
		}
	}

	void OnClick()
	{
		if (m_messageWindow != null)
			m_messageWindow.SendMessage("OnClickItemIcon", this, SendMessageOptions.DontRequireReceiver);

		if (m_itemindex != 0 && m_rootWindow != null)
			m_rootWindow.SendMessage("OnClickItemIcon", this, SendMessageOptions.DontRequireReceiver);
	}
}
