using System.Collections.Generic;

/// <summary>
/// Receives the list of players who invited this player, and the result of deleting it.
/// </summary>
public interface SocialInviterListener
{
	void OnRequestInvitersListener(NMResult result_, List<NMFacebookProfile> inviterFacebookProfileList_);
	void OnDeleteInvitersListener(NMResult result_);
}
