/*
 * Result of a fast production request. PROTOUnmarshall copies resultCode and towerId from the
 * proto payload into ResultCode and TowerID. SetMarbleLog then logs that tower ID on success, and
 * PROTOClear empties the notify list in place when it exists.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_ProductFastSeizerTowerResult)]
public class PKT_ProductFastSeizerTowerResult : cPacket
{
	// USING PACKET VARIABLE
	byte m_ResultCode;
	int m_towerID;

	public byte ResultCode { 
		get{
			return m_ResultCode;
		}
	}
	public int TowerID { 
		get{
			return m_towerID;
		}
	}

	// USING PACKET FUNCTION

	public PKT_ProductFastSeizerTowerResult()
	{
		PacketID = (ushort)ePacketID.PKT_ProductFastSeizerTowerResult;
		// Pairs this result with the SeizerFastProduct log ID; SetMarbleLog supplies its fields.
		m_MarbleLogID = e_MarbleLog.SeizerFastProduct;
	}

    private net.fenreto.dreamc.proto.Proto_ProductFastSeizerTowerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_ProductFastSeizerTowerResult();
    
    public override void PROTOClear()
    {
        if (this.m_PayLoad.notifyList != null)
        {
            this.m_PayLoad.notifyList.Clear();
        }
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)this.m_PayLoad.resultCode;
        m_towerID = this.m_PayLoad.towerId;
    }

    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return this.m_PayLoad.resultCode;
    }

    public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    /// <summary>
    /// Returns false and adds nothing unless ResultCode is SUCCESS. The tower ID comes from this
    /// packet's own m_towerID, so PROTOUnmarshall has to run first or the value will be stale.
    /// Dictionary.Add throws if "TowerID" is already present.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (ResultCode != (byte)PKT_ProductFastSeizerTowerResult.e_ResultCode.SUCCESS)
            return false;

        list.Add("TowerID", m_towerID);
        return true;
    }

	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_TOWER_ID = 1,
		FAILURE_NOT_PRODUCT_TOWER = 2,
		FAILURE_NOT_PRODUCT_STATS_TOWER_PET = 3,
		FAILURE_NOT_ENOUGH_GEM = 4,
		FAILURE_ALREAY_PRODUCT_FAST = 5,
		FAILURE_NOT_SEIZER_INIT = 6,
		FAILURE_UNKNOWN = 7,
	};
}

#endregion
