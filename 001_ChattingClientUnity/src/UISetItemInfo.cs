using UnityEngine;



public class UISetItemInfo : MonoBehaviour {


    public UISprite m_ItemIcon;
    public UILabel m_LabelItemDec;
    


    public void SetItemInfo(ShopItemProperty shopitemproperty)
    {
        // The shop entry ID is used as the master item key, unlike UIShopItemList, which uses
        // ItemMasterID.
        MasterItemsProperty masterproperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(shopitemproperty.ID);

        m_ItemIcon.spriteName = masterproperty.Icon;


        string strself = masterproperty.Explain_text;
        m_LabelItemDec.text = strself;
    }

    

    


}
