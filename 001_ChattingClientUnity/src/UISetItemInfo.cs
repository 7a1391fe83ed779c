using UnityEngine;



public class UISetItemInfo : MonoBehaviour {


    public UISprite m_ItemIcon;
    public UILabel m_LabelItemDec;
    


    public void SetItemInfo(ShopItemProperty shopitemproperty)
    {
        // The shop entry's ItemMasterID is the master item key, as in UIShopItemList.
        MasterItemsProperty masterproperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(shopitemproperty.ItemMasterID);

        m_ItemIcon.spriteName = masterproperty.Icon;


        string strself = masterproperty.Explain_text;
        m_LabelItemDec.text = strself;
    }

    

    


}
