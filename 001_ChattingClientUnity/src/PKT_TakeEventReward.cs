/*
 * Request packet for taking an event reward, sent to "takeeventreward" and answered by
 * PKT_TakeEventRewardResult; over HTTP, only EventType goes into the body.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakeEventReward : cPacket
{
	public string AuthorizedKey
	{
		get;
		set;
	}

	public uint EventType
	{
		get;
		set;
	}

	net.fenreto.dreamc.proto.Proto_TakeEventReward payload = new net.fenreto.dreamc.proto.Proto_TakeEventReward();

	private PKT_TakeEventReward()
	{ 
		PacketID = (uint)ePacketID.PKT_TakeEventReward;
		ResultPacketID = (uint)ePacketID.PKT_TakeEventRewardResult;
		PacketUrl = "takeeventreward";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// Wraps the single EventType field in a JSON object between the start and end writes.
		jObject.JsonWriteStart();
		jObject.Write(EventType, "EventType");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall (JSONObject jObject)
	{
	}

	public override void PROTOClear ()
	{
	}

	public override void PROTOMarshall ()
	{
		EventType = (uint)payload.eventType;
	}

	public override void PROTOUnmarshall ()
	{
	}

    public override object getPayload() { return payload; }
}
