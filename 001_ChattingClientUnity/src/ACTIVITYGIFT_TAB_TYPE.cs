/// <summary>
/// Two tabs, Gift 0 and Activity 1, with MAX 2 as their count.
/// </summary>
public enum ACTIVITYGIFT_TAB_TYPE : int
{
    Gift,
    Activity,

    MAX,
};
