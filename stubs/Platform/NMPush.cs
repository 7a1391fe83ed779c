// Stand-in for the push SDK's NMPush: records the push on/off setting and answers success; nothing is delivered.
using System.Collections.Generic;
using UnityEngine;

public static class NMPush
{
	public delegate void GetUsePushNotificationDelegate(NMResult result, bool use);
	public delegate void SetUsePushNotificationDelegate(NMResult result);
	public delegate void SendPushNotificationDelegate(NMResult result);

	static bool s_use = true;

	static NMResult Success()
	{
		return new NMResult("NMPush", 0, string.Empty);
	}

	public static void GetUsePushNotification(GetUsePushNotificationDelegate callback)
	{
		bool use = s_use;
		SdkCallbacks.Later(() => callback(Success(), use));
	}

	public static void SetUsePushNotification(bool use, SetUsePushNotificationDelegate callback)
	{
		s_use = use;
		SdkCallbacks.Later(() => callback(Success()));
	}

	public static void SendPushNotification(string message, List<string> targetIDs, SendPushNotificationDelegate callback)
	{
		Debug.Log("NMPush: push to " + targetIDs.Count + " players: " + message);
		SdkCallbacks.Later(() => callback(Success()));
	}
}
