/*
 * Inventory icon that adds a New badge, shown only for new items with zero EnchantPoint, and
 * prefixes the object's name after a successful fill.
 */
using UnityEngine;

public class ItemIconEquipInven : ItemIconBase {
    public UISprite m_NewIcon;

    public override void SetEquipUI(ItemInfo equipinfo) {
        base.SetEquipUI(equipinfo);
        if (m_equipInfo == null) {
            return;
        }

        if (m_NewIcon !=null)
            m_NewIcon.gameObject.SetActive((m_equipInfo.eNew == e_New.New && m_equipInfo.EnchantPoint == 0) ? true : false);

        // Prepends "EquipItem_" to the current name on every call that reaches here.
        name = string.Format("{0}_{1}", "EquipItem", name);
    }

    /// <summary>
    /// Unlike the base, this leaves the slot label unchanged.
    /// </summary>
    public override void DefaultItem() {
        m_ItemBaseUI.m_InfoObj.SetActive(false);
    }
}
