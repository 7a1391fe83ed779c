/*
 * Base icon for one equipment item in an infinite list. SetEquipUI finds the item's master and
 * equip table rows and fills the sprite, star and enchant widgets. An empty slot, Index 0, or an
 * unknown item falls back to DefaultItem, which hides the info and shows the slot name for m_type.
 * A click is forwarded to MessageEventObject as "OnClickItem" through BtnEvent. Subclasses
 * override SetEquipUI, DefaultItem and BtnEvent.
 */
using UnityEngine;

public class ItemIconBase : InfiniteObjectInfo {

    [System.Serializable]
    public class ItemBaseUI {
        public UISprite m_SpriteStar;
        public GameObject m_EnchantObj;
        public UILabel m_LabelEnchant;
        public UISprite m_ItemSprite;
        public UILabel m_LabelSlot;

        public GameObject m_InfoObj;
        public UISprite m_SpriteBG;
    }

    public ItemBaseUI m_ItemBaseUI;
    protected EquipItemInfoProperty m_EquipItemProperty;
    public MasterItemsProperty property = null;

    protected ItemInfo m_equipInfo = null;
    
    public EquipItemInfoProperty ItemProperty { get { return m_EquipItemProperty; } }
    public ItemInfo EquipInfo { get { return m_equipInfo; } set { m_equipInfo = value; } }

    public ItemInfo.e_ItemEquipPos m_type;
    public GameObject m_SelectLineObj = null;

    public virtual void SetEquipUI(ItemInfo equipinfo) {
        // Cleared first so that after any fallback EquipInfo is null and BtnEvent sends nothing.
        m_equipInfo = null;

        if (equipinfo == null || equipinfo.Index == 0) {
            DefaultItem();
            return;
        }

        property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(equipinfo.Index);
        if(property == null) {
            DefaultItem();
            return;
        }

        // The selection line is hidden only on a successful fill. Fallback paths leave it as it
        // was.
        if (m_SelectLineObj !=null)
            m_SelectLineObj.SetActive(false);

        m_equipInfo = equipinfo;

        m_EquipItemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_equipInfo.Index);

        m_ItemBaseUI.m_ItemSprite.spriteName = m_EquipItemProperty.IconName;
        m_ItemBaseUI.m_SpriteStar.spriteName = PetTable.GetStarSpriteName(m_EquipItemProperty.Star);

        // The "+n" badge appears only when the enchant level is nonzero, for example "+3" for
        // level 3.
        if (m_EquipItemProperty.EnchantLevel == 0) {
            m_ItemBaseUI.m_EnchantObj.SetActive(false);
        } else {
            m_ItemBaseUI.m_LabelEnchant.text = string.Format("+{0}", m_EquipItemProperty.EnchantLevel);
            m_ItemBaseUI.m_EnchantObj.SetActive(true);
        }
        m_ItemBaseUI.m_InfoObj.SetActive(true);

        // The slot label is optional and is hidden whenever a real item fills the icon.
        if (m_ItemBaseUI.m_LabelSlot != null) {
            m_ItemBaseUI.m_LabelSlot.gameObject.SetActive(false);
        }
    }

    public virtual void SetUI(MaterialItemInfo info) { }

    public virtual void DefaultItem() {
        m_ItemBaseUI.m_InfoObj.SetActive(false);

        if (m_ItemBaseUI.m_LabelSlot != null) {
            m_ItemBaseUI.m_LabelSlot.gameObject.SetActive(true);
            m_ItemBaseUI.m_LabelSlot.text = EquipItemInfoTable.GetEquipSlot(m_type);
        }
    }

    private void OnBtnItemInfo() {
        if (MessageEventObject == null) {
            return;
        }

        BtnEvent();
    }

    protected virtual void BtnEvent() {
        if (m_equipInfo != null) {
            MessageEventObject.SendMessage("OnClickItem", m_equipInfo);
        }
    }

    /// <summary>
    /// Shows the selection line when this icon's item Index equals _ItemId; an empty icon hides it.
    /// </summary>
    public void SelectEquipItem(uint _ItemId) {
        if (m_equipInfo == null) {
            m_SelectLineObj.SetActive(false);
            return;
        }

        m_SelectLineObj.SetActive(m_equipInfo.Index == _ItemId);
    }
}
