/*
 * Stores the given shop item property and sets up nothing else.
 */
using UnityEngine;

public class UIPopupSetItem : ModalPanel
{
	private ShopItemProperty m_shopitemProperty;

	public void Init(ShopItemProperty property)
	{
		this.m_shopitemProperty = property;
		if (this.m_shopitemProperty == null)
		{
			return;
		}
	}
}
