/*
 * Requests a rank tower's season production; the only value sent is the tower ID, stored in the
 * protobuf payload by the set-only TOWER_ID, while the packet ID, result packet ID and URL are
 * fixed in the constructor.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerRankTowerSeasonProduct : cPacket
{
	private Proto_GetSeizerRankTowerSeasonProduct m_payload = new Proto_GetSeizerRankTowerSeasonProduct();

	public PKT_GetSeizerRankTowerSeasonProduct()
	{
		PacketID = (uint)ePacketID.PKT_GetSeizerRankTowerSeasonProduct;

		ResultPacketID = (uint)ePacketID.PKT_GetSeizerRankTowerSeasonProductResult;
		PacketUrl = "seizer/getseizerranktowerseasonproduct";		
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
