// Stand-in for the sign-in SDK's common result codes that the client compares with NMResult.Code.
public enum NMErrorCodeCommon
{
	NO_CANCELED_BY_USER = 327681,
	// The two codes for which PlatformHelper keeps the channel connect options.
	NO_ERROR_CHANNEL_NEW = 327682,
	NO_ERROR_CHANNEL_USED = 327683,
}
