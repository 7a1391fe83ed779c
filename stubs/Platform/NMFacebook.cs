// Stand-in for the social SDK's NMFacebook: no social channel is connected here, so lists come back empty and
// profile, post and invite calls fail as "not connected". Answers come on a later frame.
using System.Collections.Generic;

public static class NMFacebook
{
	public delegate void RequestMyProfileDelegate(NMResult result, NMFacebookProfile profile);
	public delegate void PostStatusUpdateDelegate(NMResult result);
	public delegate void RequestFriendsDelegate(NMResult result, List<NMFacebookProfile> friends);
	public delegate void InviteFriendsDelegate(NMResult result, List<string> invitees);
	public delegate void RequestInvitersDelegate(NMResult result, List<NMFacebookProfile> inviters);
	public delegate void DeleteInvitersDelegate(NMResult result);

	const int NOT_CONNECTED = -1;

	static NMResult Success()
	{
		return new NMResult("NMFacebook", 0, string.Empty);
	}

	static NMResult NotConnected()
	{
		return new NMResult("NMFacebook", NOT_CONNECTED, "no social channel is connected");
	}

	public static void RequestMyProfile(RequestMyProfileDelegate callback)
	{
		SdkCallbacks.Later(() => callback(NotConnected(), null));
	}

	public static void PostStatusUpdate(string message, string name, string pictureURL, string link, string caption, string description, PostStatusUpdateDelegate callback)
	{
		SdkCallbacks.Later(() => callback(NotConnected()));
	}

	public static void RequestFriends(RequestFriendsDelegate callback)
	{
		SdkCallbacks.Later(() => callback(Success(), new List<NMFacebookProfile>()));
	}

	public static void InviteFriends(string message, string title, InviteFriendsDelegate callback)
	{
		SdkCallbacks.Later(() => callback(NotConnected(), new List<string>()));
	}

	public static void RequestInviters(RequestInvitersDelegate callback)
	{
		SdkCallbacks.Later(() => callback(Success(), new List<NMFacebookProfile>()));
	}

	public static void DeleteInviters(List<string> inviterPlayerIDs, DeleteInvitersDelegate callback)
	{
		SdkCallbacks.Later(() => callback(Success()));
	}
}
