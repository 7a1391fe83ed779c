/*
 * Holds an unlimited ranking entry's user id, nickname, rank, point and rank time. HTTPUnmarshall
 * reads them from JSON and PROTOUnmarshall reads them from an UnlimitedRankerInfo message.
 */
using UnityEngine;

public class UnlimitedRankerInfo {
	// Private variable.--------------------
	private long m_userUid;
	public string m_strNick = string.Empty;
	/// <summary>
	/// URL has no setter and neither unmarshall path sets it, so it stays an empty string.
	/// </summary>
	private string m_strUrl = string.Empty;
	private int m_Rank;
	private int m_Point;
	private long m_RankTime;	// 파편 접속 시간

	private bool m_isHero;	// 영웅의 여부
	// end Private variable.----------------
	public UnlimitedRankerInfo() {}

	public void HTTPMarshall(ref JSONObject jObject) {

		jObject.JsonWriteStart();
		jObject.JsonWriteEnd();
	}
	
	public void HTTPUnmarshall(JSONObject jObject) {

		// The JSON user id key is UserId; both paths need a non-null source.
		jObject.Read(ref m_userUid, "UserId");
		jObject.Read(ref m_strNick, "Nick");
		jObject.Read(ref m_Rank, "Rank");
		jObject.Read(ref m_Point, "Point");
		jObject.Read(ref m_RankTime, "RankTime");
	}

	// 프로토타입 언마샬
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.UnlimitedRankerInfo proto)
	{
		m_userUid = proto.userId;
		m_strNick = proto.nick;
		m_Rank = proto.rank;
		m_Point = proto.point;
		m_RankTime = proto.rankTime;
	}

	public long	UserUID			{get{return m_userUid;}}
	public string	Nick			{get{return m_strNick;}}
	public string	URL				{get{return m_strUrl;}}
	public int	Rank			{get{return m_Rank;}}
	public int	Point			{get{return m_Point;}}
	public long	RankTime		{get{return m_RankTime;}}

	public bool IsHero { get { return m_isHero; } set { m_isHero = value; } }
};
