/*
 * Holds a ranking entry's user id, nickname, rank, point and rank time, which PROTOUnmarshall
 * copies from a RankerInfo message.
 */
using UnityEngine;

[AddComponentMenu("")]
public class RankerInfo {
// Private variable.--------------------
	private long m_userUid;
	public string m_strNick = string.Empty;
	private string m_strUrl = string.Empty;
	private int m_Rank;
	private int m_Point;
	private long m_RankTime;	// 파편 접속 시간

	private int m_characterIndex;	// 랭킹 캐릭터 인덱스
	private bool m_isHero;	// 영웅의 여부
	// end Private variable.----------------
	public RankerInfo() {}

	// 프로토타입 언마샬
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.RankerInfo info)
	{
		m_userUid = info.userId;
		m_strNick = info.nick;
		m_Rank = info.rank;
		m_Point = info.point;
		m_RankTime = info.rankTime;
	}

	public long	UserUID			{get{return m_userUid;}}
	public string	Nick			{get{return m_strNick;}}
	public string	URL				{get{return m_strUrl;}}
	public int	Rank			{get{return m_Rank;}}
	public int	Point			{get{return m_Point;}}
	public long	RankTime		{get{return m_RankTime;}}

	/// <summary>
	/// URL and CharacterIndex have no setter and PROTOUnmarshall does not set them, so they keep
	/// their initial values, an empty string and 0; IsHero is set from outside.
	/// </summary>
	public int CharacterIndex { get { return m_characterIndex; } }
	public bool IsHero { get { return m_isHero; } set { m_isHero = value; } }
};
