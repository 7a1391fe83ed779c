/// <summary>
/// Buff categories, with None 0 as the default, then Buff, RandomBuff and Debuff.
/// </summary>
public enum BuffType
{
    None,
    Buff,
    RandomBuff,
    Debuff,
}
