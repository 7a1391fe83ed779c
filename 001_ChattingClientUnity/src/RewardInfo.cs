/*
 * One row of a joint reward list. The three public Init overloads take pet, PvP or unlimited
 * reward properties and all pass Max, Min, Text, Icon and Amount1 to one private Init.
 */
using UnityEngine;

public class RewardInfo : InfiniteObjectInfo
{
    public UILabel  m_JoinTitleLabel;
    public UILabel  m_JoinCountLabel;
    public UILabel  m_RewardLabel;
    public UISprite m_ItemSprite;
    public UILabel  m_ItemCount;

    private void Init(int max, int min, string text, string icon, int count)
    {
        m_JoinTitleLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REWARD_JOIN_TITLE").text);
        // Max 0 means a single threshold: min 10 shows "10", while min 1 and max 5 show "1~5".
        if (max == 0)
        {
            m_JoinCountLabel.text = string.Format("{0}", min);
        }
        else
        {
            m_JoinCountLabel.text = string.Format("{0}~{1}", min, max);
        }

        m_RewardLabel.text = text;
        m_ItemSprite.spriteName = icon;
        // Only Amount1 of the property is shown as the item count.
        m_ItemCount.text = string.Format("{0}", count);
    }

    public void Init(PetJointRewardProperty property)
    {
        Init(property.Max, property.Min, property.Text, property.Icon, property.Amount1);
    }

    public void Init(PvPJointRewardProperty property)
    {
        Init(property.Max, property.Min, property.Text, property.Icon, property.Amount1);
    }

    public void Init(UnlimitedJointRewardProperty property)
    {
        Init(property.Max, property.Min, property.Text, property.Icon, property.Amount1);
    }

}
