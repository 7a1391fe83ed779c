/// <summary>
/// Handles the server's reply to a tower upgrade. PROTOUnmarshall caches the result code and
/// records the tower's current level from the seizer info's TowerInfoList as OldSeizerTowerLevel,
/// keyed by the PKT_UpgradeSeizerTower request's tower id. SetMarbleLog later reads the same entry
/// again as the new level. The log therefore shows a real before/after pair only if TowerInfoList
/// is updated between the two calls.
/// </summary>
public class PKT_UpgradeSeizerTowerResult : cPacket
{
	public PKT_UpgradeSeizerTowerResult()
	{
		PacketID = (ushort)ePacketID.PKT_UpgradeSeizerTowerResult;	
		m_MarbleLogID = e_MarbleLog.SeizerTowerUpgrade;
	}				
	#region PayLoad FROM SERVER
	private net.fenreto.dreamc.proto.Proto_UpgradeSeizerTowerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_UpgradeSeizerTowerResult();	

	// 결과	
	private byte m_ResultCode; // 결과	

	// 결과 값 열거
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_START_UPGRADE_STATUS,
		FAILURE_NOT_ENOUGH_MITHRIL,
		FAILURE_NOT_ENOUGH_GEM,
		FAILURE_NOT_UPGRADE_TOWER,
		FAILURE_NOT_UPGRADE_STATUS_TOWER,
		FAILURE_NOT_USE_GEM_UPGRADE,
		FAILURE_MAX_UPGRADE_TOWER_LEVEL,
		FAILURE_MAX_MARK_GRADE,
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_ALREDAY_UPGRADE_TOWER,
		FAILURE_UNKNOWN
	}
	#endregion
	

	// 외부 데이터 접근
	public byte ResultCode
	{	
		get
		{	
			return m_ResultCode;
		}
	}	
	
	// PROTO Clear
	public override void PROTOClear()
	{
		// Proto Clear - payload		
		if(m_PayLoad.notifyList != null)	
		{
			m_PayLoad.notifyList.Clear();	
		}
	}	
	
	// Data Serialize	
	public override void PROTOMarshall()
	{
	}	
		
	// Data Deserialize	
	public override void PROTOUnmarshall()
	{
		// The request packet supplies the tower id, because this reply is only matched to its
		// tower through it.
		m_ResultCode = (byte)m_PayLoad.resultCode;
	
		PKT_UpgradeSeizerTower upgrdaeSeizerTower = cPacketManager.Instance.Allocate<PKT_UpgradeSeizerTower>((ushort)ePacketID.PKT_UpgradeSeizerTower);
		PKT_GetSeizerInfoResult getSeizerTower = cPacketManager.Instance.GetSeizerInfoResult();
		// A tower missing from TowerInfoList (e.g. a failure for a tower not held) leaves the level
		// unread, so the result code still reaches the handlers.
		SeizerTower seizerTower;
		if (getSeizerTower.TowerInfoList.TryGetValue(upgrdaeSeizerTower.TowerId, out seizerTower))
			OldSeizerTowerLevel = seizerTower.Level;
	}
	/// <summary>
	/// Keeps its previous value when the tower is missing from TowerInfoList during
	/// PROTOUnmarshall, and is 0 if it was never set.
	/// </summary>
	public int OldSeizerTowerLevel;
	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}
	
	public override System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}
	public override bool SetMarbleLog(ref System.Collections.Generic.Dictionary<string, object> list)
	{		
		if(ResultCode!=(int)e_ResultCode.SUCCESS)
		{
			return false;	
		}
		PKT_UpgradeSeizerTower upgrdaeSeizerTower = cPacketManager.Instance.Allocate<PKT_UpgradeSeizerTower>((ushort)ePacketID.PKT_UpgradeSeizerTower);
		PKT_GetSeizerInfoResult getSeizerTower = cPacketManager.Instance.GetSeizerInfoResult();
		// A tower missing from TowerInfoList at logging time produces no log entry.
		if(!getSeizerTower.TowerInfoList.ContainsKey(upgrdaeSeizerTower.TowerId)==true)
		{
			return false;
		}
		SeizerTower seizerTower = getSeizerTower.TowerInfoList[upgrdaeSeizerTower.TowerId];
	
		// With the tower at level 3 when unmarshalled and at level 4 now, this logs BeforeLevel 3
		// and AfterLevel 4.
		list.Add("TowerID", upgrdaeSeizerTower.TowerId);
		list.Add("BeforeLevel", OldSeizerTowerLevel);
		list.Add("AfterLevel", seizerTower.Level);
		return true;
	}
}
