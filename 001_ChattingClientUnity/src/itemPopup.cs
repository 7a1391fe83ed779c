/*
 * Item detail popup. Assigning Iconslot copies the slot's icon and looks up the item's master
 * table row. It then fills the name, explanation and price fields chosen by the current game
 * state, shop or inventory, and in the inventory also by the serialized ModalStyle. BuyItem closes
 * the window and skips a fixed set of item indexes. It then checks the player's gem and gold
 * against the row's prices and sends a buy request with the item index. SetChestResultBox fills
 * the popup directly for a chest result, without a table lookup.
 */
using UnityEngine;
using System;
public class itemPopup : MonoBehaviour {

    /// <summary>
    /// Selects which explanation and price widgets the inventory branch of Iconslot fills.
    /// </summary>
    public enum ModalStyle
    {
        ChestBoxWindow,
        Item_Buy,
        Item_UnEquip,
        Item_Window,
        ChestBoxResultWindow,
    }
    public UISprite icon;
    public UILabel label;

    private UIInvenIcon m_iconslot;
    [SerializeField]
    private ModalStyle m_ModalStyle;

    public UILabel m_Label_ItemBuyExplain;
    public UISprite m_Sprite_ItemBuyCost;
    public UILabel m_Label_ItemBuyCost;
    
    public UILabel m_Label_ItemWindowExplain;
    public UISprite m_Sprite_ItemWindowCost;
    public UILabel m_Label_ItemWindowCost;
    public UILabel m_Label_UnequipExplain;
    public UILabel m_Label_ChestBoxWindowExplain;

    public UIButton m_Button_Equip;
    public UILabel m_Label_ChestBoxResultExplain;

    public UIInvenIcon Iconslot
    {
        set
        {
            // A null slot is ignored, and the previous slot and widgets stay unchanged.
            if (value == null) return;

            m_iconslot = value;
            icon.enabled = true;
            icon.spriteName = value.Icon.spriteName;

            MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_iconslot.Itemindex);

            label.text = property.Name;

            // Compares the full type name of the current Game state, so only a type named exactly
            // ShopState, or InventoryState below, selects a branch. In any other state only the
            // icon and name are set.
            if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).GetType().ToString().Equals("ShopState"))
            {
                m_Label_ItemBuyExplain.text = property.Explain_text;
                m_Sprite_ItemBuyCost.enabled = true;

                // The price shows as gold or gem depending on which cost is set, and free items
                // hide the cost. When both costs are nonzero, no branch runs, so the cost sprite
                // stays enabled with the sprite name and text it already had.
                if (property.NeedGem == 0 && property.NeedGold == 0)
                {
                    m_Sprite_ItemBuyCost.enabled = false;
                    m_Label_ItemBuyCost.text = string.Empty;
                }
                
                else if (property.NeedGem == 0 && property.NeedGold != 0)
                {
                    m_Sprite_ItemBuyCost.spriteName = "gold";
                    m_Label_ItemBuyCost.text = property.NeedGold.ToString();
                }
                else if (property.NeedGem != 0 && property.NeedGold == 0)
                {
                    m_Sprite_ItemBuyCost.spriteName = "gem";
                    m_Label_ItemBuyCost.text = property.NeedGem.ToString();
                }

            }
            else if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game).GetType().ToString().Equals("InventoryState"))
            {
                if (m_ModalStyle == ModalStyle.Item_Buy)
                {
                    m_Label_ItemBuyExplain.text = property.Explain_text;
                    m_Sprite_ItemBuyCost.enabled = true;
                    // Inventory views put CashBack in the cost label and hide the cost when it is
                    // zero.
                    if (property.CashBack == 0)
                    {
                        m_Sprite_ItemBuyCost.enabled = false;
                        m_Label_ItemBuyCost.text = string.Empty;
                    }
                    else
                    {
                        m_Label_ItemBuyCost.text = property.CashBack.ToString();
                    }
                    
                }
                else if (m_ModalStyle == ModalStyle.Item_UnEquip)
                {
                    m_Label_UnequipExplain.text = property.Explain_text;
                }
                else if (m_ModalStyle == ModalStyle.Item_Window)
                {
                    m_Sprite_ItemWindowCost.enabled = true;
                    // Equip is disabled for item indexes 102000500 through 102000504 inclusive.
                    if (m_iconslot.Itemindex >= 102000500 && m_iconslot.Itemindex <= 102000504)
                    {
                        m_Button_Equip.isEnabled = false;
                    }
                    else
                    {
                        m_Button_Equip.isEnabled = true;
                    }
                    if (property.CashBack == 0)
                    {
                       m_Sprite_ItemWindowCost.enabled = false;
                       m_Label_ItemWindowCost.text = string.Empty;
                    }
                    else
                    {
                        m_Label_ItemWindowCost.text = property.CashBack.ToString();
                    }
                    m_Label_ItemWindowExplain.text = property.Explain_text;
                    
                }
                else if (m_ModalStyle == ModalStyle.ChestBoxWindow)
                {
                    m_Label_ChestBoxWindowExplain.text = property.Explain_text;
                }
                else if (m_ModalStyle == ModalStyle.ChestBoxResultWindow)
                {
                    m_Label_ChestBoxResultExplain.text = property.Explain_text;
                }
            }
        }

        get
        {
            return m_iconslot;
        }
    }

    private void AddEnchantItemInfo(ref UILabel contentlabel, MasterItemsProperty item, int level)
    {
        if (level == 0) return;

        // Appends the level in green, then switches back to white. Sword with level 3 becomes
        // Sword[00ff00] + 3[ffffff]. Level 0 returns earlier and leaves the label unchanged.
        label.text = string.Format("{0}[00ff00] + {1}[ffffff]", label.text, level);
        return;
    }

    public void SetChestResultBox(string strSpriteName, string strItemName, int nCount)
    {
        icon.spriteName = strSpriteName;
        label.text = strItemName;
        // For example, Potion with count 5 gives Get Potion 5.
        m_Label_ChestBoxResultExplain.text = "Get " + strItemName + " " + nCount.ToString();
    }
    
	// Use this for initialization
	void Start ()
    {
	    
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void SellItem()
    {
        WindowManager.Instance.FallBack();
    }
    private void BuyItem()
    {
        // The window closes before any check, so a skipped or refused purchase still closes the
        // popup.
        WindowManager.Instance.FallBack();
        if (m_iconslot.Itemindex == 104040900) return; //학자금은 여기로 구해지지 않아요
        if (m_iconslot.Itemindex == 104040901) return; //학자금은 여기로 구해지지 않아요
        if (m_iconslot.Itemindex == 104040902) return; //학자금은 여기로 구해지지 않아요
        if (m_iconslot.Itemindex == 104040903) return; //학자금은 여기로 구해지지 않아요
        if (m_iconslot.Itemindex == 104040904) return; //학자금은 여기로 구해지지 않아요
        if (m_iconslot.Itemindex == 104040905) return; //학자금은 여기로 구해지지 않아요
        // Only the item index goes into the request; the prices were already checked in
        // CheckConditionBuyItem.
        if (CheckConditionBuyItem(m_iconslot.property) == true)
            cLinkManager.Instance.BuyReq(new object[] { m_iconslot.Itemindex });
    }

    private bool CheckConditionBuyItem(MasterItemsProperty property)
    {
        // Current gem and gold are read from the PKT_GetUserInfoResult packet that
        // cPacketManager.Allocate returns for that packet id.
        PKT_GetUserInfoResult ReceivedPacket = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult); //인벤 정보 다시 가져오기 ㅇㅇ

        // Gem is checked before gold. A gem shortfall opens the gem shop and returns without
        // checking gold. Equal amounts pass, so NeedGold 100 with 100 gold is enough.
        if (property.NeedGem > ReceivedPacket.UserInfo2Inven.Gem)
        {
            IngamePlay.Instance.PopupGemShop(null);
            return false;
        }

        if (property.NeedGold > ReceivedPacket.UserInfo2Inven.Gold)
        {
            IngamePlay.Instance.PopupGoldShop(null);
            return false;
        }  
        return true;
    }

    private void OpenChestBox()
    {
    }

    private void EquipItem()
    {
    }
}
