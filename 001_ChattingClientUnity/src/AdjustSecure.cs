/// <summary>
/// Five stat kinds, numbered 0 to 4, with MAX 5 as their count.
/// </summary>
public enum AdjustSecure
{
    ATT,
    DEF,
    HP_RECOVER,
    CRITICAL,
    AGILITY,

    MAX,

};
