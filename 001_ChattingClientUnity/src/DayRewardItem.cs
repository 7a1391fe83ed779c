/*
 * One cell of the daily reward grid, showing the day number, the reward item's icon taken from the
 * atlas for its item type, and its count; the background width is exposed for layout.
 */
using UnityEngine;

public class DayRewardItem : MonoBehaviour 
{
    public UISprite m_BackBG;
    public UILabel m_LabelDay;

    public UISprite ItemIcon;
    public UILabel m_LabelItemCount;

    public GameObject ItemStamp;

    MasterItemsProperty m_ItemProperty;

    public void SetUI(int Day, int ItemIndex, int ItemCount)
    {
        m_ItemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(ItemIndex);

        // Day arrives 0-based, so row 0 is labelled 1.
        m_LabelDay.text = string.Format("{0}", Day + 1);

        ItemIcon.atlas = GameSeqence.GetAtlas((e_ItemType)m_ItemProperty.ItemType);
        ItemIcon.spriteName = m_ItemProperty.Icon;

        m_LabelItemCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REWARD_ITEM_COUNT").text, ItemCount);
    }

    public int GetBackgroundWidth()
    {
        return m_BackBG.width;
    }
}
