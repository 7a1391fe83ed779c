/*
 * Request sent to "seizer/finishunderattackseizer" to end a tower defence. It carries only the
 * boss-reward flag, written as the JSON key "IsBossReward" by HTTPMarshall and into the payload by
 * PROTOMarshall.
 */
using UnityEngine;
using System;

public class PKT_FinishUnderAttackSeizer : cPacket
{
    private bool isBossReward = false;

    private net.fenreto.dreamc.proto.Proto_FinishUnderAttackSeizer payload = new net.fenreto.dreamc.proto.Proto_FinishUnderAttackSeizer();

	public PKT_FinishUnderAttackSeizer()
	{
		PacketID = (UInt16)ePacketID.PKT_FinishUnderAttackSeizer;
		ResultPacketID = (UInt16)ePacketID.PKT_FinishUnderAttackSeizerResult;
        PacketUrl = "seizer/finishunderattackseizer";
	}

    public bool IsBossReward
    {
        get { return isBossReward; }
        set { isBossReward = value; }
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();
        jObject.Write(IsBossReward, "IsBossReward");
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
		payload.isBossReward = IsBossReward;
	}
	
	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
	}
}
