/*
 * Fills one reward row from a rank-reward property: the rank range with a kind suffix, the
 * contents text, the reward count and the reward icon.
 */
using UnityEngine;

public class SessionRewardObjectInfo : InfiniteObjectInfo {
	
	public UILabel 			m_rankLabel;
	public UILabel			m_contentsLabel;
	public UILabel 			m_rewardLabel;
	public UISprite			m_rewardSprite;
	
	public void Init(SeizerRankRewardProperty property)
	{
		// Equal bounds show a single value, such as 1 plus the suffix. Otherwise a range is shown,
		// such as 4~10 plus the suffix.
		if(property.MinValue == property.MaxValue)
		{
			m_rankLabel.text			= string.Format("{0}{1}", property.MinValue, GetRewardRankKind((int)(property.RewardRankState)));
		}
		else
		{
			m_rankLabel.text			= string.Format("{0}~{1}{2}", property.MinValue, property.MaxValue, GetRewardRankKind((int)(property.RewardRankState)));
		}
		m_contentsLabel.text		= property.REWARD_CONTENTS;
		m_rewardLabel.text			= string.Format("{0}", property.REWARD_COUNT);
		m_rewardSprite.spriteName	= property.REWARD_ICON;
	}
	
	protected string GetRewardRankKind(int rankstate)
	{
		// State 0 uses the PETBATTLE_GRADE message and 1 uses PETBATTLE_PET. Any other value adds
		// no suffix.
		if(rankstate==0)
		{
			return Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_GRADE").text;
		}
		else if(rankstate==1)
		{
			return Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_PET").text;
		}
		
		return string.Empty;
	}
}
