/// <summary>
/// Four event buff groups, Cash 0 to Manage 3, with MAX 4 as their count.
/// </summary>
public enum EventBuffGroupType
{
    Cash = 0,
    Event,
    Guild,
    Manage,

    MAX,
}
