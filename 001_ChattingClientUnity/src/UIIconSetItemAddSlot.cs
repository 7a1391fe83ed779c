/*
 * One entry in a set item list. Init looks up the item in the master item table and remembers its
 * id and count. It shows the pet view for item type 30 and the item view for any other type.
 * SlotSelect opens the set item add modal and passes it the stored id and count.
 */
using UnityEngine;

public class UIIconSetItemAddSlot : MonoBehaviour
{
    public UILabel m_LabelName;
    public UILabel m_LabelItemCount;
    public GameObject PetObject;
    public GameObject ItemObject;
    public UISprite m_SprtiePetIcon;
    public UISprite m_SprtePetBG;
    public UISprite m_SprteStar;
    public UISprite m_SprtieItemIcon;

    private uint m_ItemId;
    private uint m_ItemCount;

    public void Init( uint itemid , uint itemcount )
    {
        m_ItemId = itemid;
        m_ItemCount = itemcount;

        MasterItemsProperty item = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(itemid);
        // An unknown id still stores the id and count, but leaves the visuals untouched.
        if (item == null)
        {
            return;
        }

        if (item.ItemType == 30 /* 펫 */)
        {
            // 펫 정보
            ItemObject.SetActive(false);
            PetObject.SetActive(true);

            // For pets, the same id is looked up in the pet table. If no pet entry is found, the
            // pet view is already active but its sprites and name are not updated.
            PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty(itemid);
            if (petProperty == null)
            {
                return;
            }

            string iconName = petProperty.IconName;
            m_SprtiePetIcon.spriteName = iconName;
            m_SprteStar.spriteName = PetTable.GetStarSprite(petProperty.ID);
            m_SprtePetBG.spriteName = PetTable.GetIconSprite(petProperty.ID);
            m_LabelName.text = item.Name;
        }
        else
        {
            // 아이템 정보
            ItemObject.SetActive(true);
            PetObject.SetActive(false);

            m_SprtieItemIcon.spriteName =  item.Icon;
            m_LabelName.text = item.Name;
        }
    }

    void SlotSelect()
    {
        // 클릭되었을 때..
        UIPopupSetItemInfo setpopup =  WindowManager.Instance.Modalbase.GetModalList<UIPopupSetItemInfo>(ModalType.ModalType_SetItemAddItem);
        // If the popup is not in the modal list, nothing opens.
        if (setpopup == null)
            return;
        // The modal is opened first and then filled with this slot's id and count.
        WindowManager.Instance.DoModal(ModalType.ModalType_SetItemAddItem);
        setpopup.UISetting(m_ItemId, m_ItemCount);
    }
}
