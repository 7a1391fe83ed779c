/// <summary>
/// Target choices SELF, PARTY, TARGET, LOWEST and HIGHEST, numbered 0 to 4.
/// </summary>
public enum DamageTarget
{
    SELF,
    PARTY,
    TARGET,
    LOWEST,
    HIGHEST
};
