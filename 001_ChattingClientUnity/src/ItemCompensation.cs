/*
 * Fills a reward item slot with the item's icon and description text from the item master table.
 */
using UnityEngine;

// 보상 아이템 레이블 
public class ItemCompensation : MonoBehaviour
{
    int m_itemID = 0;
    public int ItemID{set{m_itemID = value; } }

    UILabel m_label = null;
    UISprite m_sprite = null;

    void Awake()
    {
        m_sprite = transform.FindChild("icon").GetComponent<UISprite>();
        m_label = transform.FindChild("label").GetComponent<UILabel>();
    }


    void Start()
    {
        // ItemID must be set before Start runs; 0 leaves the child icon and label unchanged.
        if (m_itemID == 0)
        {
            return;
        }

        MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_itemID);
        if (property == null)
        {
            return;
        }

        m_label.text = property.Explain_text;

        m_sprite.spriteName = property.Icon;
    }
}
