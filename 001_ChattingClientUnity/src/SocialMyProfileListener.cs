/// <summary>
/// Receives the signed-in player's social profile.
/// </summary>
public interface SocialMyProfileListener
{
	void OnRequestFacebookMyProfileListener(NMResult result_, NMFacebookProfile facebookProfile_);
}
