/*
 * Result of sending a guild tower donation. ResultCode reads and narrows the payload's resultCode
 * on each call, so PROTOUnmarshall copies nothing. PROTOClear empties the notify list when
 * present, and HTTPHandle returns 0 without acting.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_SendGuildSeizerTowerDonateResult)]
public class PKT_SendGuildSeizerTowerDonateResult : cPacket
{
	// USING PACKET VARIABLE
	byte m_ResultCode;
	/// <summary>
	/// The byte cast keeps the low 8 bits of resultCode; e_ResultCode spans 0 to 6.
	/// </summary>
	public byte ResultCode 
	{ 
		get {
			return (byte)this.m_PayLoad.resultCode;
		}
	}

	// USING PACKET FUNCTION

	public PKT_SendGuildSeizerTowerDonateResult()
	{
		PacketID = (ushort)ePacketID.PKT_SendGuildSeizerTowerDonateResult;
	}

    private net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult();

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

	public static int HTTPHandle( cPacket packet , string jsonpacket )
    {
        return 0;
    }

	/// <summary>
	/// Here FAILURE_UNKNOWN is 6, so compare against this enum and not against the tower result
	/// enums, where it is 7.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_JOIN_GUILD = 1,
		FAILURE_NOT_FOUND_DONATE_USER = 2,
		FAILURE_FINISH_UPGRADE_TOWER = 3,
		FAILURE_ALREADY_DONATE = 4,
		FAILURE_NOT_ENOUGH_HEART = 5,
		FAILURE_UNKNOWN = 6,
	};
}

#endregion
