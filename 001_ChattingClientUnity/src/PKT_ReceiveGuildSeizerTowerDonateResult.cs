/*
 * Result of receiving a guild tower donation. ResultCode and both donation accessors read the
 * proto payload on each call, so PROTOUnmarshall has nothing to copy. PROTOClear empties the
 * notify list when present, and HTTPHandle returns 0 without acting.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_ReceiveGuildSeizerTowerDonateResult)]
public class PKT_ReceiveGuildSeizerTowerDonateResult : cPacket
{
	// USING PACKET VARIABLE
	byte m_ResultCode;
	/// <summary>
	/// Narrows the payload's resultCode to a byte on every read; the cast keeps the low 8 bits, and
	/// the enum spans 0 to 6.
	/// </summary>
	public byte ResultCode 
	{ 
		get {
			return (byte)this.m_PayLoad.resultCode;
		}
	}

	// USING PACKET FUNCTION

	public PKT_ReceiveGuildSeizerTowerDonateResult()
	{
		PacketID = (ushort)ePacketID.PKT_ReceiveGuildSeizerTowerDonateResult;
	}

    private net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonateResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonateResult();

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
    /// Returns the payload's own donateInfo reference, not a separate object.
    /// </summary>
    public net.fenreto.dreamc.proto.GuildSeizerTowerDonate GuildSeizerTowerDonate
    {
        get
        {
            return m_PayLoad.donateInfo;
        }
    }

    /// <summary>
    /// Returns the payload's list itself, so adding or removing through it changes the payload.
    /// </summary>
    public List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> GuildSeizerTowerDonateMember
    {
        get
        {
            return m_PayLoad.donateMemberInfo;
        }
    }

	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_FINISH_UPGRADE_TOWER = 1,
		FAILURE_NOT_JOIN_GUILD = 2,
		FAILURE_NOT_FOUND_DONATE_USER = 3,
		FAILURE_NOT_FOUND_UPGRADE_TOWER = 4,
		FAILURE_ALREADY_RECEIVE_DONATE = 5,
		FAILURE_UNKNOWN = 6,
	};
}

#endregion
