using UnityEngine;

/// <summary>
/// Base of the reward and item icons: a click shows what the item is in a tool tip.
/// </summary>
public class UIIcon_ClickAciton : MonoBehaviour
{
	/// <summary>
	/// Pets get their name, every other item type its item tool tip.
	/// </summary>
	protected void OnClickAciton(e_ItemType type, int id)
	{
		MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(id);
		if (property == null)
			return;

		if (type == e_ItemType.ITEMTYPE_PET)
			ToolTipManager.Instance.ShowTextToolTip(gameObject, property.Name);
		else
			ToolTipManager.Instance.ShowItemToolTip(gameObject, property);
	}
}
