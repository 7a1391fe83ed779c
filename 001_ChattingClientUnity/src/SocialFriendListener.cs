using System.Collections.Generic;

/// <summary>
/// Receives the social friend list and the result of a friend invite.
/// </summary>
public interface SocialFriendListener
{
	void OnResultRequestFriends(NMResult result_, List<NMFacebookProfile> facebookProfileList);
	void OnResultInviteFriends(NMResult result_, List<string> inviteeFacebookIDList);
}
