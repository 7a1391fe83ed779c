/*
 * Requests one user's unlimited-mode record and character list by user id, and unpacks the reply.
 * The request sends UserId either as JSON to "unlimited/getunlimitedcharinfo" or through a
 * protobuf payload. The result reads either a JSON reply or its protobuf payload into the same
 * fields. It exposes character indexes and levels as two parallel lists, where entry i of each
 * describes the same character.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetUnlimitedCharInfo : cPacket
{
	private Proto_GetUnlimitedCharInfo payload = new Proto_GetUnlimitedCharInfo();

	public PKT_GetUnlimitedCharInfo()
	{
		PacketID = (uint)ePacketID.PKT_GetUnlimitedCharInfo;
		ResultPacketID = (uint)ePacketID.PKT_GetUnlimitedCharInfoResult;
		PacketUrl = "unlimited/getunlimitedcharinfo";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(UserID, "UserId");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		UserID = payload.userId;
	}

	public override void PROTOUnmarshall()
	{
	}

	public long UserID { get; set; }

	public override object getPayload()
	{
		return payload;
	}
}

public class PKT_GetUnlimitedCharInfoResult : cPacket
{
	private byte m_ResultCode;
	private long m_userID;
	private int m_oldRank;
	private int m_oldRankRate;
	private int m_oldPoint;
	private int m_arrayCount;
	private Proto_GetUnlimitedCharInfoResult m_PayLoad = new Proto_GetUnlimitedCharInfoResult();
	private List<int> m_characterindexList = new List<int>();
	private List<int> m_characterlevelList = new List<int>();

	public PKT_GetUnlimitedCharInfoResult()
	{
		PacketID = (uint)ePacketID.PKT_GetUnlimitedCharInfoResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		// A non-zero code stops reading, so every other field and both lists keep the values from
		// the previous reply.
		jObject.Read(ref m_ResultCode, "ResultCode");
		if (m_ResultCode != 0)
			return;

		jObject.Read(ref m_userID, "UserId");
		jObject.Read(ref m_oldRank, "OldRank");
		jObject.Read(ref m_oldRankRate, "OldRankRate");
		jObject.Read(ref m_oldPoint, "OldPoint");
		jObject.Read(ref m_arrayCount, "ArrayCount");

		m_characterindexList.Clear();
		m_characterlevelList.Clear();
		// ArrayCount drives the loop, so each string array needs at least that many items. Each
		// item is parsed with int.Parse, which throws on text that is not an integer. The key
		// "CharacterlevelList" is used exactly as spelled here.
		for (int i = 0; i < m_arrayCount; i++)
		{
			string characterIndex = jObject.GetStringArray("CharacterIndex")[i];
			m_characterindexList.Add(int.Parse(characterIndex));
			string characterLevel = jObject.GetStringArray("CharacterlevelList")[i];
			m_characterlevelList.Add(int.Parse(characterLevel));
		}
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		m_PayLoad.characterIndex.Clear();
		m_PayLoad.characterLevel.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		ResultCode = (byte)m_PayLoad.resultCode;
		if (m_ResultCode != 0)
			return;

		m_userID = m_PayLoad.userId;
		m_oldRank = m_PayLoad.oldRank;
		m_oldRankRate = m_PayLoad.oldRankRate;
		m_oldPoint = m_PayLoad.oldPoint;

		m_characterindexList.Clear();
		m_characterlevelList.Clear();
		// The index list sets the count, and characterLevel is read at the same positions, so it
		// must be at least as long. ArrayCount is not set on this path and keeps its last value.
		for (int i = 0; i < m_PayLoad.characterIndex.Count; i++)
		{
			m_characterindexList.Add(m_PayLoad.characterIndex[i]);
			m_characterlevelList.Add(m_PayLoad.characterLevel[i]);
		}
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public long UserID
	{
		get { return m_userID; }
	}

	public int OldRank
	{
		get { return m_oldRank; }
	}

	public int OldRankRate
	{
		get { return m_oldRankRate; }
	}

	public int OldPoint
	{
		get { return m_oldPoint; }
	}

	public int ArrayCount
	{
		get { return m_arrayCount; }
	}

	public List<int> CharacterIndexList
	{
		get { return m_characterindexList; }
	}

	public List<int> CharacterLevelList
	{
		get { return m_characterlevelList; }
	}

	public enum e_ResultCode : int
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN = 1,
	}
}
