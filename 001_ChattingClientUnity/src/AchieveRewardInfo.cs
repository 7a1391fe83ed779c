/*
 * Pairs a reward type with a count; the constructor and Clear both zero them.
 */
using UnityEngine;

public class AchieveRewardInfo
{
    //Properties
    public int RewardType;
    public int Count;

    public AchieveRewardInfo()
    {
        RewardType = 0;
        Count = 0;

    }

    // Initializations
    public void Clear()
    {
        RewardType = 0;
        Count = 0;
    }
}
