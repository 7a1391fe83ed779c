/*
 * A confirmation popup for enlarging the pet or item inventory. SetModal reads the expansion row
 * for the given index from the pet or item table, then fills the price, the current and new sizes
 * and the type-specific title and text. OnBtnBuy checks the currency again and sends the matching
 * extension request. Both rely on m_Property, so SetModal must run first.
 */
using UnityEngine;

public class UIPopupPetInvenExtend : MonoBehaviour
{
	public enum PopupType
	{
		PET_INVEN,
		ITEM_INVEN
	}

	public UILabel m_LabelCurrentInven;

	public UILabel m_LabelExtendInven;

	public UILabel m_LabelInvenDescription;

	public UILabel m_LabelPrice;

	public UISprite m_PriceIcon;

	public UIRepositionScript m_GoldReposition;

	private UIPopupPetInvenExtend.PopupType m_type;

	private InvenExpantionTableProperty m_Property;

	public UILabel m_SubjectLabel;

	public UILabel m_ContentsLabel;

	public void SetModal(UIPopupPetInvenExtend.PopupType type, int InvenIndex)
	{
		this.m_type = type;
		if (type == UIPopupPetInvenExtend.PopupType.PET_INVEN)
		{
			this.m_Property = InvenExpantionTable<PetInvenExpantionTable, PetInvenExpantionTableProperty>.GetInvenProperty(InvenIndex);
		}
		else
		{
			this.m_Property = InvenExpantionTable<ItemInvenExpantionTable, ItemInvenExpantionTableProperty>.GetInvenProperty(InvenIndex);
		}
		// With no row for this index, the labels keep their previous contents.
		if (this.m_Property == null)
		{
			return;
		}
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		int gold = this.m_Property.Gold;
		int gem = this.m_Property.Gem;
		// A gem price takes precedence over gold, and if both are zero the price label and icon
		// stay unchanged. The colour label compares the price with what the user holds.
		if (gem > 0)
		{
			this.m_LabelPrice.text = string.Format("{0:#,0}", GameUtil.GetColorLabel<int>(gem, (int)userInfo.Gem, true, false));
			this.m_PriceIcon.spriteName = "Icon_Gem";
		}
		else if (gold > 0)
		{
			this.m_LabelPrice.text = string.Format("{0:#,0}", GameUtil.GetColorLabel<int>(gold, (int)userInfo.Gold, true, false));
			this.m_PriceIcon.spriteName = "Icon_Gold";
		}
		// The layout is redone after the price text changes its width.
		this.m_GoldReposition.Reposition();
		this.m_LabelCurrentInven.text = string.Format("{0}", this.m_Property.InvenSize);
		// The new size is the current size plus AddPetInven, e.g. 20 + 5 = 25, and the same field
		// is used for item inventories.
		this.m_LabelExtendInven.text = string.Format("{0}", this.m_Property.InvenSize + this.m_Property.AddPetInven);
		this.m_LabelInvenDescription.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PetInvenExtend").text, this.m_Property.AddPetInven);
		string subject = (type != UIPopupPetInvenExtend.PopupType.PET_INVEN) ? Table<InGameMessageTable, GameMessage>.GetProperty("ITEM_INVENTORY_EXTENDSION").text : Table<InGameMessageTable, GameMessage>.GetProperty("PET_INVENTORY_EXTENDSION").text;
		this.m_SubjectLabel.text = subject;
		string contentsFormat = (type != UIPopupPetInvenExtend.PopupType.PET_INVEN) ? Table<InGameMessageTable, GameMessage>.GetProperty("ITEM_EXTENDSION").text : Table<InGameMessageTable, GameMessage>.GetProperty("PET_EXTENDSION").text;
		this.m_ContentsLabel.text = string.Format(contentsFormat, this.m_Property.AddPetInven);
	}

	private void OnBtnBuy()
	{
		if (!GameUtil.CheckGameMomney(this.m_Property.Gem, this.m_Property.Gold, 0, null))
		{
			return;
		}
		if (this.m_type == UIPopupPetInvenExtend.PopupType.PET_INVEN)
		{
			// The popup is not closed here.
			cLinkManager.Instance.PetInvenExtension(new object[0]);
		}
		else
		{
			cLinkManager.Instance.ItemInvenExtension(new object[0]);
		}
	}

	private void OnBtnClose()
	{
		WindowManager.Instance.FallBack();
	}
}
