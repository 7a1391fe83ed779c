/*!
 * \class NMChannel
 * \brief 채널 종류를 정의하는 Enum
 */
public enum NMChannel
{
	/// <summary>
	/// Values have gaps at 3 and 4; these numbers are explicit and must not be renumbered.
	/// </summary>
	EveryFenreto	= 0
	, Facebook		= 1
	, Kakao			= 2
	, GooglePlus	= 5
	, AppleGameCenter = 6
	, Naver			= 7
	, None			= -1
}
