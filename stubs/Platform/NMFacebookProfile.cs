// Stand-in for the social SDK's NMFacebookProfile: one profile of a friend list or of the signed-in player.
public class NMFacebookProfile
{
	readonly string m_imageURL;

	public NMFacebookProfile(string playerID, string facebookID, string name, string imageURL)
	{
		PlayerID = playerID;
		FacebookID = facebookID;
		Name = name;
		m_imageURL = imageURL;
	}

	public string PlayerID { get; private set; }
	public string FacebookID { get; private set; }
	public string Name { get; private set; }

	public string GetProfileImageURL(bool large)
	{
		return m_imageURL;
	}

	public override string ToString()
	{
		return PlayerID;
	}
}
