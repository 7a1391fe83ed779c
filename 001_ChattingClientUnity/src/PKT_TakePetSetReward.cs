/*
 * Request packet for taking a pet set's reward, sent to "pet/takepetsetreward" and answered by
 * PKT_TakePetSetRewardResult; PetSetNo holds the set number.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakePetSetReward : cPacket
{
	int				m_PetSetNo;

	public int PetSetNo
	{
		get { return m_PetSetNo; }
		set { m_PetSetNo = value; }
	}

	net.fenreto.dreamc.proto.Proto_TakePetSetReward payload = new net.fenreto.dreamc.proto.Proto_TakePetSetReward();
	
	public PKT_TakePetSetReward()
	{
		// Sets the request ID, the expected reply ID and the URL path that routes the call.
		PacketID = (uint)ePacketID.PKT_TakePetSetReward;
		ResultPacketID = (uint)ePacketID.PKT_TakePetSetRewardResult;
		PacketUrl = "pet/takepetsetreward";
	}

	public override void PROTOClear ()
	{
	}

	public override void PROTOMarshall()
    {
        m_PetSetNo = payload.petSetNo;
    }

    public override void PROTOUnmarshall()
    {
    }

    public override object getPayload() { return payload; }


}
