/*
 * Holds one guild member's data on the client, loaded either from a JSON object through
 * HTTPUnmarshall or from the protobuf GuildMemberInfo message through PROTOUnmarshall. Both
 * loaders call Clear before copying, but they fill different fields. Only the protobuf path sets
 * the seizer and leader-pet values, and only the JSON path sets CharIndex. GetPetInfo builds a pet
 * view from three of the leader-pet fields.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class GuildMemberInfo
{
	#region TYPE
	public enum e_NewMember
	{
		/// <summary>
		/// NONE is 0 and NEW is 1.
		/// </summary>
		NONE = 0,
		NEW
	}
	#endregion

	#region MEMBER
	private long m_GuildUid = 0;
	private long m_UserUid = 0;

	private string m_KaoNick = string.Empty;
	private string m_KaoImageUrl = string.Empty;
	private long m_LastLoginPassSec = 0;
	private int m_CharIndex = 0;

	private int m_Authority = 0; // 0 : 일반, 1 : 파티장
	private int m_HeartDonation = 0;
	private int m_HeartUse = 0;
	private long m_JoinTime = 0;
	private string m_Msg = string.Empty;

	private int m_SeizerMarkGrade = 0;
	private int m_SeizerTrophy = 0;

	private int m_LeaderPetEnchantLevel = 0;
	private int m_LeaderPetIndex = 0;
	private int m_LeaderPetLevel = 0;
	private long m_LeaderPetLeftSec = 0;
	#endregion

	/// <summary>
	/// A single PetInfo owned by this member and reused by every GetPetInfo call instead of being
	/// allocated per call.
	/// </summary>
	private PetInfo pet = new PetInfo ();

	#region PROPERTY
	public long GuildUid
	{
		get { return m_GuildUid; }
		set { m_GuildUid = value; }
	}

	public long UserUid
	{
		get { return m_UserUid; }
		set { m_UserUid = value; }
	}

	public string KaoNick
	{
		get { return m_KaoNick; }
		set { m_KaoNick = value; }
	}

	public string KaoImageUrl
	{
		get { return m_KaoImageUrl; }
		set { m_KaoImageUrl = value; }
	}

	public long LastLoginPassSec
	{
		get { return m_LastLoginPassSec; }
		set { m_LastLoginPassSec = value; }
	}

	public int CharIndex
	{
		get { return m_CharIndex; }
		set { m_CharIndex = value; }
	}

	public int Authority
	{
		get { return m_Authority; }
		set { m_Authority = value; }
	}

	public int HeartDonation
	{
		get { return m_HeartDonation; }
		set { m_HeartDonation = value; }
	}

	public int HeartUse
	{
		get { return m_HeartUse; }
		set { m_HeartUse = value; }
	}

	public long JoinTime
	{
		get { return m_JoinTime; }
		set { m_JoinTime = value; }
	}

	public string Msg
	{
		get { return m_Msg; }
		set { m_Msg = value; }
	}

	public int SeizerMarkGrade
	{
		get { return m_SeizerMarkGrade; }
		set { m_SeizerMarkGrade = value; }
	}

	public int SeizerTrophy
	{
		get { return m_SeizerTrophy; }
		set { m_SeizerTrophy = value; }
	}

	public int LeaderPetEnchantLevel
	{
		get { return m_LeaderPetEnchantLevel; }
		set { m_LeaderPetEnchantLevel = value; }
	}

	public int LeaderPetIndex
	{
		get { return m_LeaderPetIndex; }
		set { m_LeaderPetIndex = value; }
	}

	public int LeaderPetLevel
	{
		get { return m_LeaderPetLevel; }
		set { m_LeaderPetLevel = value; }
	}

	public long LeaderPetLeftSec
	{
		get { return m_LeaderPetLeftSec; }
		set { m_LeaderPetLeftSec = value; }
	}
	#endregion

	public GuildMemberInfo ()
	{
	}

	/// <summary>
	/// Copies the leader-pet index, level and enchant level into the shared pet object and returns
	/// it. Every caller gets the same instance, so a later call overwrites what an earlier caller
	/// holds. The level is narrowed to ushort, so 70000 would wrap to 4464, and LeaderPetLeftSec is
	/// not carried over.
	/// </summary>
	public PetInfo GetPetInfo ()
	{
		pet.PetIndex = m_LeaderPetIndex;
		pet.Level = (ushort)m_LeaderPetLevel;
		pet.EnchantLevel = m_LeaderPetEnchantLevel;
		return pet;
	}

	/// <summary>
	/// Resets the identity, profile and guild fields but leaves the seizer and leader-pet fields as
	/// they were. A JSON load after a protobuf load therefore keeps the earlier pet and seizer
	/// values.
	/// </summary>
	private void Clear ()
	{
		m_GuildUid = 0;
		m_UserUid = 0;

		m_KaoNick = string.Empty;
		m_KaoImageUrl = string.Empty;
		m_LastLoginPassSec = 0;
		m_CharIndex = 0;

		m_Authority = 0;
		m_HeartDonation = 0;
		m_HeartUse = 0;
		m_JoinTime = 0;
		m_Msg = string.Empty;
	}

	#region HTTPMarshall

	#endregion

	#region HTTPUnmarshall
	public void HTTPUnmarshall (JSONObject jObject)
	{
		// Clear runs before the null check, so a null object leaves the member reset instead of
		// holding stale data. KaoImageUrl is not read here and stays empty.
		Clear ();
		if (jObject == null)
			return;
		
		jObject.Read (ref m_GuildUid, "GuildUid");
		jObject.Read (ref m_UserUid, "UserUid");

		jObject.Read (ref m_KaoNick, "KaoNick");
		jObject.Read (ref m_LastLoginPassSec, "LastLoginPassSec");
		jObject.Read (ref m_CharIndex, "CharIndex");

		jObject.Read (ref m_Authority, "Authority");
		jObject.Read (ref m_HeartDonation, "HeartDonation");
		jObject.Read (ref m_HeartUse, "HeartUse");
		jObject.Read (ref m_JoinTime, "JoinTime");
		jObject.Read (ref m_Msg, "Msg");
	}
	#endregion

	#region PROTO
	public void PROTOUnmarshall (net.fenreto.dreamc.proto.GuildMemberInfo proto)
	{
		// Unlike HTTPUnmarshall, a null message returns before Clear and leaves every previous
		// value in place.
		if (proto == null)
			return;

		Clear ();
		m_GuildUid = proto.guildUid;
		m_UserUid = proto.userUid;

		// The protobuf nickName feeds KaoNick. CharIndex has no source on this path and stays 0
		// from Clear.
		m_KaoNick = proto.nickName;
		m_LastLoginPassSec = proto.lastLoginPassSec;
		m_Authority = proto.authority;
		m_HeartDonation = proto.heartDonation;
		m_HeartUse = proto.heartUse;
		m_JoinTime = proto.joinTime;
		m_Msg = proto.msg;

		m_SeizerMarkGrade = proto.seizerMarkGrade;
		m_SeizerTrophy = proto.seizerTrophy;

		m_LeaderPetEnchantLevel = proto.leaderPetEnchantLevel;
		m_LeaderPetIndex = proto.leaderPetIndex;
		m_LeaderPetLevel = proto.leaderPetLevel;
		m_LeaderPetLeftSec = proto.leaderPetLeftSec;
	}
	#endregion
}
