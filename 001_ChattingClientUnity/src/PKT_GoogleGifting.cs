/*
 * Request packet for collecting a gift. Unlike the guild packets, its IDs and endpoint path are
 * set in Awake rather than the constructor. All marshalling hooks are empty, leaving the
 * Proto_TakeGoogleGift payload as its only data.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GoogleGifting : cPacket
{
    private Proto_TakeGoogleGift payload = new Proto_TakeGoogleGift();
 
	public PKT_GoogleGifting ()
	{}
	
	void Awake()
	{
        PacketID = (uint)ePacketID.PKT_Google_Take_Gift;

		ResultPacketID = (uint)ePacketID.PKT_Google_Take_GiftResult;
		PacketUrl   = "takegooglegift";
	}
			
	public override void  HTTPMarshall(ref JSONObject jObject) { }
	public override void  HTTPUnmarshall(JSONObject jObject) { }
			
	public override void  PROTOClear() { }
	public override void  PROTOMarshall() { }
	public override void  PROTOUnmarshall() { }

    public override object getPayload() { return payload; }
}
