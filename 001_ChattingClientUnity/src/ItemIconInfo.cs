/*
 * List icon that keeps its own copy of an ItemInfo and fills whichever optional widgets are
 * assigned, using the equip table entry for the item's Index.
 */
using UnityEngine;

public class ItemIconInfo : InfiniteObjectInfo {
    public delegate void OnClickCallBack(ItemInfo info);

    public UISprite m_Sprite_ItemIcon;
    public UISprite m_IconBG;

    public UILabel m_LabelName;
    public UISprite m_Star;

    public UISprite m_SpriteNew;

    public UILabel m_LabelEnchant;

    EquipItemInfoProperty m_ItemProperty;

    OnClickCallBack m_ClickCall;
    public OnClickCallBack ClickCall { get { return m_ClickCall; } set { m_ClickCall = value; } }

    ItemInfo m_ItemInfo;
    public ItemInfo Info { get { return m_ItemInfo; } }

    void Awake() { }

    /// <summary>
    /// Sends the stored copy, and no error occurs if the target has no OnClickItem receiver.
    /// </summary>
    void OnObjClick() {
        MessageEventObject.SendMessage("OnClickItem", m_ItemInfo, SendMessageOptions.DontRequireReceiver);
    }

    public void SetIcon(ItemInfo info) {
        // A fresh ItemInfo is filled by GameUtil.DeepCopy, so Info is a separate object from the
        // argument.
        m_ItemInfo = new ItemInfo();
        GameUtil.DeepCopy(info, m_ItemInfo);

        m_ItemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty((int)m_ItemInfo.Index);

        if (m_Sprite_ItemIcon != null)
            m_Sprite_ItemIcon.spriteName = m_ItemProperty.IconName;

        if (m_Star != null)
            m_Star.spriteName = PetTable.GetStarSpriteName(m_ItemProperty.Star);

        if(m_LabelName != null)
            m_LabelName.text = string.Format("{0}", m_ItemProperty.Name);

        // The New badge is set from the argument's own eNew flag.
        if (m_SpriteNew != null)
            m_SpriteNew.gameObject.SetActive((info.eNew == e_New.New) ? true : false);

        // When a New badge exists and is active in the hierarchy, the enchant label is hidden.
        // Otherwise it shows "+level", including "+0". If the icon's parent is inactive,
        // activeInHierarchy is false, so the enchant label shows even for new items.
        if(m_LabelEnchant != null) {
            if(m_SpriteNew != null) {
                if (m_SpriteNew.gameObject.activeInHierarchy)
                    m_LabelEnchant.gameObject.SetActive(false);
                else {
                    m_LabelEnchant.text = string.Format("+{0}", m_ItemProperty.EnchantLevel);
                    m_LabelEnchant.gameObject.SetActive(true);
                }
            } else {
                m_LabelEnchant.text = string.Format("+{0}", m_ItemProperty.EnchantLevel);
                m_LabelEnchant.gameObject.SetActive(true);
            }
        }
    }
}
