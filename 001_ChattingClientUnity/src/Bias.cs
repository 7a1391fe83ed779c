/// <summary>
/// Three allegiances: npc 0, friendly 1 and hostile 2.
/// </summary>
public enum Bias
{
    npc,
    friendly,
    hostile,
};
