// Stand-in for the sign-in SDK's channel connect option (one choice offered when a channel account is already in use).
// Written beside NMChannelConnectOptionType.cs, the SDK enum the client ships, because the stand-ins in stubs cannot name it.
public class NMChannelConnectOption
{
	public NMChannelConnectOption(NMChannelConnectOptionType type)
	{
		Type = type;
	}

	public NMChannelConnectOptionType Type { get; private set; }
}
