/// <summary>
/// Serializable time-check modes: Complete 0, TotalTime 1, TimeCycle 2 and OneTime 3.
/// </summary>
[System.Serializable]
public enum CheckTIME
{
    Complete,
    TotalTime,
    TimeCycle,
    OneTime
}
