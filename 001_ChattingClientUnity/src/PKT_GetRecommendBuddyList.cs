/*
 * Requests recommended buddies, sending how many are wanted. The JSON body carries the
 * RequestCount field, and PROTOMarshall first pulls the count from the proto payload into that
 * field.
 */
using System;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetRecommendBuddyList : cPacket
{
	public PKT_GetRecommendBuddyList()
	{
		PacketID = (uint)ePacketID.PKT_GetRecommendBuddyList;
		ResultPacketID = (uint)ePacketID.PKT_GetRecommendBuddyListResult;
		PacketUrl = "buddy/getrecommendbuddylist";
	}
	
	/// <summary>
	/// Number of recommendations asked for; the default of 0 is sent unless it is set.
	/// </summary>
	private int m_requestCount = 0;
	Proto_GetRecommendBuddyList payload = new Proto_GetRecommendBuddyList();

	#region HTTP
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		// The JSON key "RequestCount" is the name the server reads.
		jObject.Write(m_requestCount, "RequestCount");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}
	#endregion HTTP

	#region PROTO
	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		// This overwrites any value set through RequestCount with the payload's count, so the
		// payload is the source when marshalling runs.
		m_requestCount = payload.requestCount;
	}

	public override void PROTOUnmarshall()
	{
	}


	public override System.Object getPayload()
	{
		return payload;
	}
	#endregion 

	public System.Int32 RequestCount
	{
		get { return m_requestCount; }
		set { m_requestCount = value; }
	}
}
