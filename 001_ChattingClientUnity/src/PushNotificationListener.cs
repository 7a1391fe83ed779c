/// <summary>
/// Receives the push on/off setting and the result of changing it.
/// </summary>
public interface PushNotificationListener
{
	void OnResultPushNotificationGetOnOff(NMResult result_, bool bOn_);
	void OnResultPushNotificationSetOnOff(NMResult result_);
}
