/*
 * Reward row that shows one rank bracket with its medal, the reward name, the first reward item's
 * icon and its amount. The two Init overloads fill the same widgets, one from pet battle reward
 * properties and one from unlimited reward properties. Both append the suffix that
 * GetRewardRankKind picks from RewardRankState.
 */
using UnityEngine;

public class PetBattleRewardInfo : InfiniteObjectInfo
{
    public UISprite     m_RankSprite;
    public UILabel      m_RankLabel;
    public UILabel      m_RewardText;
    public UISprite     m_ItemSprite1;
    public UILabel      m_ItemCount;
    public UILabel      m_MedalLabel;

    public void Init(PetBattleRewardProperty property)
    {
        m_RankSprite.spriteName = property.MedalIcon;
        m_MedalLabel.text = property.MEDAL_NAME;
        // A single-value bracket shows one number: MinValue 3 with MaxValue 3 gives "3" plus the
        // suffix. Otherwise a range is shown, so 4 and 10 give "4~10" plus the suffix.
        if(property.MinValue == property.MaxValue)
            m_RankLabel.text = string.Format("{0}{1}",property.MinValue,GetRewardRankKind((int)property.RewardRankState));
        else
            m_RankLabel.text = string.Format("{0}~{1}{2}", property.MinValue, property.MaxValue, GetRewardRankKind((int)property.RewardRankState));
        m_RewardText.text = property.REWARD_NAME;

        m_ItemSprite1.spriteName = property.ICON_NAME1;
        // Only the first reward item is displayed, and Amount1 is written as plain text.
        m_ItemCount.text = string.Format("{0}", property.Amount1);
    }

    public void Init(UnlimitedRewardProperty property)
    {
        m_RankSprite.spriteName = property.MedalIcon;
        m_MedalLabel.text = property.MEDAL_NAME;
        if (property.MinValue == property.MaxValue)
            m_RankLabel.text = string.Format("{0}{1}", property.MinValue, GetRewardRankKind((int)property.RewardRankState));
        else
            m_RankLabel.text = string.Format("{0}~{1}{2}", property.MinValue, property.MaxValue, GetRewardRankKind((int)property.RewardRankState));
        m_RewardText.text = property.REWARD_NAME;

        m_ItemSprite1.spriteName = property.ICON_NAME1;
        m_ItemCount.text = string.Format("{0}", property.Amount1);
    }

    /// <summary>
    /// State 0 maps to the PETBATTLE_GRADE message text and state 1 maps to PETBATTLE_PET. Any
    /// other state adds no suffix.
    /// </summary>
    protected string GetRewardRankKind(int rankstate)
    {
        if(rankstate == 0)//등급
        {
            return Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_GRADE").text;
        }
        else if(rankstate == 1)
        {
            return Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_PET").text;
        }

        return string.Empty;
    }
}
