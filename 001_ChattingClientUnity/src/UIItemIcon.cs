/*
 * Draws one master item table entry as an icon and picks one of three serialized sub-panels by the
 * entry's item type: pets, equipment (weapon, armor, accessory, helmet) and everything else. SetUI
 * first hides all sub-panels and shows the lock sprite. It then shows the matching sub-panel and
 * hides the lock only when the index is found. Clicks pass the type and ID to OnClickAciton.
 */
using UnityEngine;

public class UIItemIcon : UIIcon_ClickAciton
{    
    public enum ItemType
    {
        ITEMICON,
        EQUIPMENTITEM,
        PET,

        MAX,
    }

    [System.Serializable]
    public class MasterItemUI
    {
        public GameObject m_Obj;

        /// <summary>
        /// The base version does nothing; subclasses activate m_Obj and fill their own widgets from
        /// Index.
        /// </summary>
        public virtual void SetUI(int Index)
        {

        }
    }

    [System.Serializable]
    public class PetUI : MasterItemUI
    {
        public PetIconItemBase m_PetIcon;

        public override void SetUI(int Index)
        {
            m_Obj.SetActive(true);
            m_PetIcon.BossIcon(Index);
        }
    }

    [System.Serializable]
    public class ItemUI : MasterItemUI
    {
        public UISprite m_ItemIcon, m_IconBack;
        public override void SetUI(int Index)
        {
            // The item's type picks the atlas, and its Icon field names the sprite within that
            // atlas.
            MasterItemsProperty item = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(Index);

            m_Obj.SetActive(true);
            m_ItemIcon.atlas =  GameSeqence.GetAtlas((e_ItemType)item.ItemType);
            m_ItemIcon.spriteName = item.Icon;
        }
    }

    [System.Serializable]
    public class EquipItemUI : MasterItemUI
    {
        public UISprite m_ItemIcon , m_Star, m_IconBack;

        public override void SetUI(int Index)
        {
            // Equipment uses its own table, looked up with the same Index that was passed to
            // UIItemIcon.SetUI.
            EquipItemInfoProperty item = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(Index);

            m_Obj.SetActive(true);
            m_ItemIcon.spriteName = item.IconName;
            m_Star.spriteName = PetTable.GetStarSpriteName(item.Star);
        }
    }

    public PetUI m_PetUI;
    public ItemUI m_ItemUI;
    public EquipItemUI m_EquipItemUI;
    public UISprite m_LockSprite;

    protected MasterItemsProperty m_Property = null;
    public MasterItemsProperty Property
    {
        get { return m_Property; }
    }

    void DefaultUI()
    {
        if (m_LockSprite != null)
            m_LockSprite.gameObject.SetActive(true);

        m_PetUI.m_Obj.SetActive(false);
        m_ItemUI.m_Obj.SetActive(false);
        m_EquipItemUI.m_Obj.SetActive(false);
    }


    public void SetUI(int Index)
    {
        m_Property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(Index);
        DefaultUI();

        // An unknown index leaves the lock showing and every sub-panel hidden. Property stays
        // null, so clicks are ignored.
        if (m_Property == null)
            return;

        switch ((e_ItemType)(m_Property.ItemType))
        {
            case e_ItemType.ITEMTYPE_PET:
                m_PetUI.SetUI(Index);
                break;

            case e_ItemType.ITEMTYPE_WEAPON:
            case e_ItemType.ITEMTYPE_ARMOR:
            case e_ItemType.ITEMTYPE_ACCESSORY:
            case e_ItemType.ITEMTYPE_HELMET:
                m_EquipItemUI.SetUI(Index);
                break;

            default:
                m_ItemUI.SetUI(Index);
                break;
        }

        // m_LockSprite is optional; the null checks here and in DefaultUI let a prefab leave it
        // out.
        if (m_LockSprite != null)
            m_LockSprite.gameObject.SetActive(false);
    }

    void OnClick()
    {
        if (m_Property == null) return;

        OnClickAciton((e_ItemType)(m_Property.ItemType), m_Property.ID);
    }

}
