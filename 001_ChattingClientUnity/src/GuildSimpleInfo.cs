/*
 * Holds a guild's summary (id, master, name, mark, member count and auto-join value), loaded from
 * JSON or from the protobuf GuildSimpleInfo message. Both loaders call Clear and then copy all six
 * fields.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class GuildSimpleInfo
{
	#region MEMBER
	private long m_GuildUid = 0;
	private long m_MasterUserUid = 0;
	private string m_GuildName = string.Empty;

	private int m_GuildMark = 0;
	private int m_MemberCount = 0;
	private int m_AutoJoin = 0;
	#endregion

	#region PROPERTY
	public long GuildUid
	{
		get { return m_GuildUid; }
		set { m_GuildUid = value; }
	}

	public long MasterUserUid
	{
		get { return m_MasterUserUid; }
		set { m_MasterUserUid = value; }
	}

	public string GuildName
	{
		get { return m_GuildName; }
		set { m_GuildName = value; }
	}

	public int GuildMark
	{
		get { return m_GuildMark; }
		set { m_GuildMark = value; }
	}

	public int MemberCount
	{
		get { return m_MemberCount; }
		set { m_MemberCount = value; }
	}

	public int AutoJoin
	{
		get { return m_AutoJoin; }
		set { m_AutoJoin = value; }
	}
	#endregion

	public GuildSimpleInfo ()
	{
	}
		
	private void Clear ()
	{
		m_GuildUid = 0;
		m_MasterUserUid = 0;
		m_GuildName = string.Empty;

		m_GuildMark = 0;
		m_MemberCount = 0;
		m_AutoJoin = 0;
	}

	#region HTTPMarshall

	#endregion

	#region HTTPUnmarshall
	public void HTTPUnmarshall (JSONObject jObject)
	{
		// Clear runs before the null check, so passing null resets the summary to zeros and an
		// empty name.
		Clear ();
		if (jObject == null)
			return;

		jObject.Read (ref m_GuildUid, "GuildUid");
		jObject.Read (ref m_MasterUserUid, "MasterUserUid");
		jObject.Read (ref m_GuildName, "GuildName");

		jObject.Read (ref m_GuildMark, "GuildMark");
		jObject.Read (ref m_MemberCount, "MemberCount");
		jObject.Read (ref m_AutoJoin, "AutoJoin");
	}
	#endregion

	#region PROTO
	public void PROTOUnmarshall (net.fenreto.dreamc.proto.GuildSimpleInfo proto)
	{
		// A null message returns before Clear, so the previous summary survives, unlike the null
		// case in HTTPUnmarshall.
		if (proto == null)
			return;

		Clear ();
		m_GuildUid = proto.guildUid;
		m_MasterUserUid = proto.masterUserUid;
		m_GuildName = proto.guildName;

		m_GuildMark = proto.guildMark;
		m_MemberCount = proto.memberCount;
		// Every field that Clear resets is assigned again above, so on this path Clear has no
		// visible effect.
		m_AutoJoin = proto.autoJoin;
	}
	#endregion
}
