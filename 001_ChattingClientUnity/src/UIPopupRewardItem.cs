/*
 * Reward popup entry that shows one item. Init hides both the equipment view and the plain item
 * view. Weapon, armor, accessory and helmet types then fill the equipment view plus details from
 * EquipItemInfoTable: star sprite, name, fixed stat line, random stats and set effect. Every other
 * type fills only the plain item view.
 */
using UnityEngine;

// 보상 목록 아이템  표시

public class UIPopupRewardItem : ModalPanel
{
    public UIItemIcon.EquipItemUI m_EquipItemUI;
    public UIItemIcon.ItemUI m_ItemUI;
    public UISprite m_StarSprite;
    public UILabel m_NameLabel;
    public UILabel m_FixStateLabel;
    public ItemInfoPopup.RandomStat m_RandomState;
    public UIRepositionScript m_RandomReposition;
    public ItemInfoPopup.SetEffect m_SetEffect;

    public void Init(e_ItemType type, int index)
    {
        m_ItemUI.m_Obj.SetActive(false);
        m_EquipItemUI.m_Obj.SetActive(false);

        switch (type)
        {
            case e_ItemType.ITEMTYPE_WEAPON:
            case e_ItemType.ITEMTYPE_ARMOR:
            case e_ItemType.ITEMTYPE_ACCESSORY:
            case e_ItemType.ITEMTYPE_HELMET:
                m_EquipItemUI.SetUI(index);
                InitEqiup(index);
                break;
            default:
                m_ItemUI.SetUI(index);
                break;
        }
    }

    private void InitEqiup(int index)
    {
        EquipItemInfoProperty property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(index);

        m_StarSprite.gameObject.SetActive(true);
        // The star sprite name comes from PetTable's helper, even for equipment.
        m_StarSprite.spriteName = PetTable.GetStarSpriteName(property.Star);
        m_NameLabel.text = property.Name;
        string fixState = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)property.FixType, property.FixTypeStat);

        // An empty fixed-stat string hides the label instead of showing a blank line.
        if (string.IsNullOrEmpty(fixState))
        {
            m_FixStateLabel.gameObject.SetActive(false);
        }
        else
        {
            m_FixStateLabel.gameObject.SetActive(true);
            m_FixStateLabel.text = fixState;
        }

        m_RandomState.Setting(-1, 0);
        // The random-stat entries are laid out again after they are set, so the layout matches
        // what is shown.
        m_RandomReposition.Reposition();

        m_SetEffect.Setting(index);
    }
}
