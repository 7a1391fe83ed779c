/*
 * Fills the reward pop-up effect for a given day. The day is 1-based, so day 3 reads reward row 2,
 * whose item INDEX gives the name and icon; if either lookup fails, nothing changes.
 */
using UnityEngine;

public class DayRewardEffect : MonoBehaviour 
{
    public UISprite IconSprite;
    public UILabel Label1;
    public UILabel Label2;

    public void Init(int day)
    {
        DayRewardItemProperty property = Table<DayRewardItemTable, DayRewardItemProperty>.GetProperty( day - 1);

        if (property == null)
        {
            return;
        }

        MasterItemsProperty masteritemproperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(property.INDEX);

        if (masteritemproperty == null)
        {
            return;
        }
        Label1.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty( "DAY_REWARD_EFFECT").text, day);
        Label2.text = masteritemproperty.Name;
        IconSprite.spriteName = masteritemproperty.Icon;
    }
}
