/*
 * A result packet for giving up a ranked tower. PROTOUnmarshall copies the payload's result code
 * into ResultCode, and PROTOClear empties the notify list in place when it exists. HTTPHandle
 * raises a panel event named GiveUpSeizerRankTowerResult for this packet's ID.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_GiveUpSeizerRankTowerResult)]
public class PKT_GiveUpSeizerRankTowerResult : cPacket
{
	// USING PACKET VARIABLE
	byte m_ResultCode;

	public byte ResultCode { 
		get{
			return m_ResultCode;
		}
	}

	// USING PACKET FUNCTION

	public PKT_GiveUpSeizerRankTowerResult()
	{
		PacketID = (ushort)ePacketID.PKT_GiveUpSeizerRankTowerResult;
	}

    private net.fenreto.dreamc.proto.Proto_GiveUpSeizerRankTowerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_GiveUpSeizerRankTowerResult();
    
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
        // Clear
        Clear();
        // The byte cast keeps the low 8 bits; both e_ResultCode values fit.
        m_ResultCode = (byte)this.m_PayLoad.resultCode;
    }

    private void Clear()
    {
    }

    /// <summary>
    /// Returns 0 in every case and does not check the result code itself. The panel receives only
    /// the packet ID and the event name; the code is still readable through ResultCode.
    /// </summary>
    public static int HTTPHandle( cPacket packet , string jsonpacket )
    {
        cPacket.ActionEventPanel(packet.PacketID, "GiveUpSeizerRankTowerResult");
        return 0;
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

	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN = 1,
	};
}

#endregion
