/*
 * Result of selling a hired pet. ResultCode narrows the payload's resultCode on each read, and
 * PROTOClear empties the notify list in place when it exists. HTTPHandle raises the panel event
 * OnSellSeizerHirePetResult.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_SellSeizerHirePetResult)]
public class PKT_SellSeizerHirePetResult : cPacket
{
	// USING PACKET VARIABLE
	byte m_ResultCode;
	public byte ResultCode 
	{ 
		get {
			return (byte)this.m_PayLoad.resultCode;
		}
	}

	// USING PACKET FUNCTION

	public PKT_SellSeizerHirePetResult()
	{
		PacketID = (ushort)ePacketID.PKT_SellSeizerHirePetResult;
	}

    private net.fenreto.dreamc.proto.Proto_SellSeizerHirePetResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_SellSeizerHirePetResult();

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

    }

	/// <summary>
	/// Returns 0 even for failure codes and passes the panel only the packet ID and the event name;
	/// the code itself stays readable through ResultCode.
	/// </summary>
	public static int HTTPHandle( cPacket packet , string jsonpacket )
    {
        cPacket.ActionEventPanel(packet.PacketID, "OnSellSeizerHirePetResult");
        return 0;
    }

	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_MAX_HIRE_PET_COUNT = 1,
		FAILURE_NOT_FOUND_TOWER = 2,
		FAILURE_NOT_FOUND_TOWER_PET = 3,
		FAILURE_NOT_SETTING_HIRE_PET = 4,
		FAILURE_NOT_SETTING_HIRE_PET_STATUS = 5,
		FAILURE_UNKNOWN = 6,
	};
}

#endregion
