/// <summary>
/// Request packet that upgrades a seizer tower through "seizer/upgradeseizertower". IsUserGem and
/// TowerId read and write the payload directly, so PROTOMarshall has nothing to do, and the reply
/// is PKT_UpgradeSeizerTowerResult.
/// </summary>
public class PKT_UpgradeSeizerTower : cPacket
{
	private net.fenreto.dreamc.proto.Proto_UpgradeSeizerTower payload = new net.fenreto.dreamc.proto.Proto_UpgradeSeizerTower();
		
	// Constructor
	public PKT_UpgradeSeizerTower()
	{
		// Send Packet ID
		PacketID = (ushort)ePacketID.PKT_UpgradeSeizerTower;
		// Receive Packet ID
		ResultPacketID = (ushort)ePacketID.PKT_UpgradeSeizerTowerResult;
		// Web API URL
		PacketUrl = "seizer/upgradeseizertower";
	}		

	
	/// <summary>
	/// Backed by the payload's isUseGem flag.
	/// </summary>
	public bool IsUserGem
	{	
		get
		{	
			return payload.isUseGem;
		}
		set
		{
			payload.isUseGem = value;
		}
	}	
	
	public int TowerId
	{
		get
		{
			return payload.towerId;
		}
		set
		{
			payload.towerId	= value;
		}
	}
	
	
	// PROTO Clear
	public override void PROTOClear()
	{
	}	
	
	// Data Serialize	
	public override void PROTOMarshall()
	{
	}	
		
	// Data Deserialize	
	public override void PROTOUnmarshall()
	{
	}	
	
	public override object getPayload()
	{
		return payload;
	}
}
