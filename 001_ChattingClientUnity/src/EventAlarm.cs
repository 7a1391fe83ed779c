// The kind of event alarm EventAlarmManager.SetEventAlarm takes; no caller names a kind yet.
public enum EventAlarm
{
}
