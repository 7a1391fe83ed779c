/// <summary>
/// HP potion event. It bumps two static log counters and restores every living friendly to full HP;
/// characters at 0 HP are skipped, so it does not revive.
/// </summary>
public class EventHPRecovery : DCEvent
{
    #region 로그용.
    public static int PotionCount = 0;
    public static int UsePotionCount = 0;
    #endregion
    public EventHPRecovery()
        : base()
    {
        eventType = DCEventType.HPRecovery;
    }

    public override void DoEvent(Character subject, params object[] parameters)
    {
        ++PotionCount;
        ++UsePotionCount;

        // 피아식별해서 힐 갯수만큼 부르도록.
        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            if (chr.TotalHP > 0)    // 죽은 놈은 뽑안돌리고...
                chr.TotalHP = chr.TotalMaxHP;
        }
    }
}
