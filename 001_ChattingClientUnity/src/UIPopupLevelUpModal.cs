/*
 * Shows a level-up reward: the item icon, the count, and the LEVELUPREWARD message formatted with
 * the item name as {0} and the count as {1}.
 */
using UnityEngine;

public class UIPopupLevelUpModal : MonoBehaviour
{
	public UILabel m_LabelItem;

	public UILabel m_LabelItemCount;

	public UISprite m_SpriteItem;

	public void SetModalType(MasterItemsProperty property, int ItemCount)
	{
		this.m_LabelItemCount.text = ItemCount.ToString();
		this.m_SpriteItem.spriteName = property.Icon;
		this.m_LabelItem.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("LEVELUPREWARD").text, property.Name, ItemCount);
	}

	private void OnClose()
	{
		WindowManager.Instance.FallBack();
	}
}
