/*
 * Request packet for withdrawing the user, sent to "userwithdraw" and answered by
 * PKT_UserWithdrawResult; it has no fields of its own, so its hooks and Clear are empty.
 */
using UnityEngine;

[AddComponentMenu("")]
class PKT_UserWithdraw : cPacket
{	
	[HideInInspector]
	public net.fenreto.dreamc.proto.Proto_UserWithdraw payload = new net.fenreto.dreamc.proto.Proto_UserWithdraw();

	public PKT_UserWithdraw()
	{
		PacketID        = (uint)ePacketID.PKT_UserWithdraw;			
		ResultPacketID  = (uint)ePacketID.PKT_UserWithdrawResult;			
		PacketUrl       = "userwithdraw";
	}

	public void Clear()
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload() { return payload; }	
}
