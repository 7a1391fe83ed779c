/// <summary>
/// Balance categories: three hero classes from 0 to 2, then four pet roles from 3 to 6.
/// </summary>
public enum CharacterBalanceType
{
    WARRIOR = 0,
    ARCHER,
    WIZARD,
    PET_ATTACK,
    PET_DEFENCE,
    PET_ALMIGHTY,
    PET_SUPPORT,
}
