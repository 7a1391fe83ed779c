/*
 * Requests a rank tower's production: the tower ID written through the set-only TOWER_ID is stored
 * in the protobuf payload, and getPayload hands that payload out for the URL path fixed in the
 * constructor.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerRankTowerProduct : cPacket
{
	private Proto_GetSeizerRankTowerProduct m_payload = new Proto_GetSeizerRankTowerProduct();

	public PKT_GetSeizerRankTowerProduct()
	{
		PacketID = (uint)ePacketID.PKT_GetSeizerRankTowerProduct;

		ResultPacketID = (uint)ePacketID.PKT_GetSeizerRankTowerProductResult;
		PacketUrl = "seizer/getseizerranktowerproduct";
	}
	public int TOWER_ID { set { m_payload.towerId = value; } }


	public override object getPayload() { return m_payload; }
	
	public override void PROTOClear()
	{
		
	}
	public override void PROTOMarshall()
	{
		
	}
	public override void PROTOUnmarshall()
	{
		
	}
}
