/// <summary>
/// Event monster ids are shifted into bands of 2&lt;&lt;27 each, so every event kind sits above
/// 268435455 in its own range. For example, EXTRA2 is 4&lt;&lt;27, which is 536870912.
/// </summary>
public enum CONST_EVENT_MOBID
{
	// 이벤트용 MOBID 변환,
	CONST_MOBID_EVENT_MIN = (2<<27)-1,	// 268435455 이하는 정상 KEY
	CONST_MOBID_EVENT_MECERNARY = ( 2 << 27),//268435456,
	CONST_MOBID_EVENT_EXTRA2	= ( 4 << 27),//536870912,
	CONST_MOBID_EVENT_EXTRA3	= ( 6 << 27),//805306368,
	CONST_MOBID_EVENT_EXTRA4	= ( 8 << 27),//1073741824,
	CONST_MOBID_EVENT_EXTRA5	= (10 << 27),//1342177280,
	CONST_MOBID_EVENT_EXTRA6	= (12 << 27),//1610612736,
	CONST_MOBID_EVENT_MAX		= (14 << 27),//1879048192,
}
