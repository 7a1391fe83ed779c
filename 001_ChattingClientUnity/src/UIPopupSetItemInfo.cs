/*
 * Shows one reward entry from an item ID and a count. It uses the pet layout when the master
 * item's type is 30 and the plain item layout otherwise.
 */
using UnityEngine;

public class UIPopupSetItemInfo : ModalPanel
{
	public UILabel m_LabelName;

	public UILabel m_LabelItemDec;

	public UILabel m_ItemCount;

	public GameObject PetObject;

	public GameObject ItemObject;

	public UISprite m_SprtiePetIcon;

	public UISprite m_SprtePetBG;

	public UISprite m_SprteStar;

	public UISprite m_SprtieItemIcon;

	public void UISetting(uint itemid, uint itemcount)
	{
		MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(itemid);
		if (property == null)
		{
			return;
		}
		// The pet row is read from the pet table under the same ID. If it is missing, the pet
		// layout is already active but stays unfilled.
		if (property.ItemType == 30)
		{
			this.ItemObject.SetActive(false);
			this.PetObject.SetActive(true);
			PetProperty property2 = Table<PetTable, PetProperty>.GetProperty(itemid);
			if (property2 == null)
			{
				return;
			}
			string iconName = property2.IconName;
			this.m_SprtiePetIcon.spriteName = iconName;
			this.m_SprteStar.spriteName = PetTable.GetStarSprite(property2.ID);
			this.m_SprtePetBG.spriteName = PetTable.GetIconSprite(property2.ID);
			this.m_LabelName.text = property.Name;
			this.m_ItemCount.text = itemcount.ToString();
			string starStr = PetTable.GetStarStr(property2.ID);
			string typeStr = PetTable.GetTypeStr(property2);
			string groupStr = PetTable.GetGroupStr(property2);
			// The description joins the star, type and group text with spaces.
			this.m_LabelItemDec.text = string.Format("{0} {1} {2}", starStr, typeStr, groupStr);
		}
		else
		{
			// Plain items use the master icon, name, count and explanation text.
			this.ItemObject.SetActive(true);
			this.PetObject.SetActive(false);
			this.m_SprtieItemIcon.spriteName = property.Icon;
			this.m_LabelName.text = property.Name;
			this.m_ItemCount.text = itemcount.ToString();
			this.m_LabelItemDec.text = property.Explain_text;
		}
	}

	private void OnClickClose()
	{
		WindowManager.Instance.FallBack();
	}
}
