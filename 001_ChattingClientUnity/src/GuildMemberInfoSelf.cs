/*
 * Holds the local player's own guild state, loaded from JSON or from the protobuf
 * GuildMemberInfoSelf message. Each non-null load also stamps HeartDonationCoolSceneTime with
 * Unity's realtimeSinceStartup, which pairs the server's remaining donation cooldown with the
 * local moment it arrived.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class GuildMemberInfoSelf
{
	#region MEMBER
	private long m_GuildUid = 0;
	private int m_Authority = 0; // 0 : 일반, 1 : 파티장
	private int m_HeartDonation = 0;
	private long m_HeartDonationLeftSec = 0;

	/// <summary>
	/// Seconds on the realtimeSinceStartup clock at the last load, against which
	/// HeartDonationLeftSec can be measured. Clear does not reset it.
	/// </summary>
	private double m_HeartDonationCoolSceneTime = 0.0;
	#endregion

	#region PROPERTY
	public long GuildUid
	{
		get { return m_GuildUid; }
		set { m_GuildUid = value; }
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

	public long HeartDonationLeftSec
	{
		get { return m_HeartDonationLeftSec; }
		set { m_HeartDonationLeftSec = value; }
	}

	public double HeartDonationCoolSceneTime
	{
		get { return m_HeartDonationCoolSceneTime; }
		set { m_HeartDonationCoolSceneTime = value; }
	}
	#endregion

	public GuildMemberInfoSelf ()
	{
	}

	private void Clear ()
	{
		m_GuildUid = 0;
		m_Authority = 0;
		m_HeartDonation = 0;
		m_HeartDonationLeftSec = 0;
	}

	#region HTTPMarshall

	#endregion

	#region HTTPUnmarshall
	public void HTTPUnmarshall (JSONObject jObject)
	{
		// Clear runs first, so a null object zeroes the four server fields and returns before the
		// time stamp is refreshed.
		Clear ();
		if (jObject == null)
			return;
		
		jObject.Read (ref m_GuildUid, "GuildUid");

		jObject.Read (ref m_Authority, "Authority");
		jObject.Read (ref m_HeartDonation, "HeartDonation");
		jObject.Read (ref m_HeartDonationLeftSec, "HeartDonationLeftSec");

		// m_HeartDonationCoolSceneTime
		m_HeartDonationCoolSceneTime = Time.realtimeSinceStartup;
	}
	#endregion

	#region PROTO
	public void PROTOUnmarshall (net.fenreto.dreamc.proto.GuildMemberInfoSelf proto)
	{
		// A null message changes nothing. This path has no Clear, so each field is overwritten
		// directly.
		if (proto == null)
			return;
		
		m_GuildUid = proto.guildUid;

		m_Authority = proto.authority;
		m_HeartDonation = proto.heartDonation;
		m_HeartDonationLeftSec = proto.heartDonationLeftSec;

		// m_HeartDonationCoolSceneTime
		m_HeartDonationCoolSceneTime = Time.realtimeSinceStartup;
	}
	#endregion
}
