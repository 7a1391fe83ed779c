/*
 * Request packet for taking a flat-rate reward, routed to "takeflatratereward" and answered by
 * PKT_TakeFlatRateRewardResult. It carries no data of its own, so every marshalling hook is empty.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakeFlatRateReward : cPacket
{
    public bool IsSend = false;

	net.fenreto.dreamc.proto.Proto_TakeFlatRateReward payload = new net.fenreto.dreamc.proto.Proto_TakeFlatRateReward();
	
	private PKT_TakeFlatRateReward()
	{ 
		PacketID = (uint)ePacketID.PKT_TakeFlatRateReward;
		ResultPacketID = (uint)ePacketID.PKT_TakeFlatRateRewardResult;
		PacketUrl = "takeflatratereward";
	}

	public override void HTTPMarshall (ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall (JSONObject jObject)
	{
	}

	public override void PROTOClear ()
	{
	}

	public override void PROTOMarshall ()
	{
	}

	public override void PROTOUnmarshall ()
	{
	}

	public override object getPayload () { return payload; }
}
