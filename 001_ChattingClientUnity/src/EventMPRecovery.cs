/// <summary>
/// MP potion event. It bumps two static log counters and sets every friendly character's MP to its
/// maximum, including characters whose HP is 0.
/// </summary>
public class EventMPRecovery : DCEvent
{
    #region 로그용.
    public static int PotionCount = 0;
    public static int UsePotionCount = 0;
    #endregion
    public EventMPRecovery()
        : base()
    {
        eventType = DCEventType.MPRecovery;
    }
    public override void DoEvent(Character subject, params object[] parameters)
    {
        ++PotionCount;
        ++UsePotionCount;

        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            chr.TotalMP = chr.TotalMaxMP;
        }
    }
}
