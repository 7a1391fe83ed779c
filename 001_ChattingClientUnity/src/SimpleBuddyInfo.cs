/*
 * Holds a buddy list entry: name, user id, player key, character index, last-login seconds, seizer
 * mark grade and trophy, plus display data. HTTPUnmarshall clears and then reads four JSON keys.
 * PROTOUnmarshall overwrites six fields without clearing and resets RequestType to NONE, so a
 * caller that wants Request or Receive must set it after unmarshalling.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class SimpleBuddyInfo {
// Private variable---------------------
	private string m_strName;
	private long m_UserUID;		// 친구 신청 파라미터
	private ushort m_Index;
	private long m_LastLoginPassSec;
	private int m_SeizerMarkGrade;
	private int m_SeizerTrophy;
	private ushort m_Level;
	private byte m_SnapshotLen;
	private string m_strSnapshot;
	private bool m_bBothBuddy;

	/// <summary>
	/// Public fields that Clear resets but neither unmarshall path sets.
	/// </summary>
	public int m_MaxWinningStreak;
	public int m_LastWeekMaxWinningStreak;

	public enum Type
	{
		NONE,
		Request,
		Receive,
		MAX,
	};

	private string m_PlayerKey =string.Empty;	// 플레이어의 인덱스
	private Type m_RequestType;	// 출력 타입
// end Private variable-----------------
	public SimpleBuddyInfo() {}

	public uint PacketSize { get { return (0); } }

	/// <summary>
	/// Leaves seizer mark grade, trophy and RequestType alone, so HTTPUnmarshall keeps their
	/// earlier values.
	/// </summary>
	private void Clear()
	{
		m_strName = string.Empty;
		m_UserUID = 0;
		m_PlayerKey = string.Empty;
		m_Index	= 0;
		m_Level = 0;
		m_LastLoginPassSec	= 0;
		m_SnapshotLen =0;
		m_strSnapshot = string.Empty;

		m_bBothBuddy = false;

		m_MaxWinningStreak = 0;
		m_LastWeekMaxWinningStreak = 0;
	}
	
	public void HTTPUnmarshall(JSONObject jObject) {
		Clear();

		if (jObject == null) return;
		
		// The name comes from the key KaoNick and the character index from CharIndex.
		jObject.Read(ref m_strName, "KaoNick");
		jObject.Read(ref m_UserUID, "UserUid");
		jObject.Read(ref m_Index, "CharIndex");
		jObject.Read(ref m_LastLoginPassSec, "LastLoginPassSec");
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SimpleBuddyInfo proto)
	{
		// A null message returns before any field changes.
		if(proto == null) return;

		m_strName = proto.nickName;
		m_UserUID = proto.userUid;
		m_PlayerKey = proto.playerKey;
		m_LastLoginPassSec = proto.lastLoginPassSec;
		SeizerMarkGrade = proto.seizerMarkGrade;
		SeizerTrophy = proto.seizerTrophy;

		m_RequestType = Type.NONE;  
	}
	
	public string Name			{get{return m_strName;}set{m_strName = value;}}
	public long UserUID		{get{return m_UserUID;}set{m_UserUID = value;}}
	public string PlayerKey { get { return m_PlayerKey; } set { m_PlayerKey = value; } }
	public ushort Index		{get{return m_Index;}set{m_Index = value;}}
	public long LastLoginPassSec		{get{return m_LastLoginPassSec;}set{m_LastLoginPassSec = value;}}
	public int SeizerMarkGrade				{get{return m_SeizerMarkGrade;}set{m_SeizerMarkGrade = value;}}
	public int SeizerTrophy				{get{return m_SeizerTrophy;}set{m_SeizerTrophy = value;}}
	public ushort Level			{get{return m_Level;}set{m_Level = value;}}
	public byte SnapshotLen		{get{return m_SnapshotLen;}set{m_SnapshotLen = value;}}		// 스냅샷 길이
	public string Snapshot		{get{return m_strSnapshot;}set{m_strSnapshot = value;}}		// 스냅샷

	public bool BothBuddy {	get{ return m_bBothBuddy; }	set{ m_bBothBuddy = value; } }		// 친구 맺은 관계

	// 출력 위한 타입 정하기
	public Type RequestType { get { return m_RequestType; } set { m_RequestType = value; } }
};
