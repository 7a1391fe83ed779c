/*!
 * \class NMChannelConnectOptionType
 * \brief 채널 연결 옵션 타입
 */
public enum NMChannelConnectOptionType
{
	/// <summary>
	/// Cancel is 0, the default option.
	/// </summary>
	Cancel					= 0,
	UpdateChannelConnection	= 1,
	LoadChannelConnection	= 2,
	CreateChannelConnection	= 3,
	None					= -1,
}
