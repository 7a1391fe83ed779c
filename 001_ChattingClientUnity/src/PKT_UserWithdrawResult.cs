/*
 * Reply to the withdrawal request. PROTOUnmarshall copies the result code, HTTPHandle raises the
 * OnGameWithdrawalResultHandler panel event for any result, and GetMarbleLogID picks Withdrawal
 * only for a successful reply.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
class PKT_UserWithdrawResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,						//성공
		FAILURE_UNKNOWN,					//알 수 없는 에러
		FAILURE_GUILD						//길드장은 탈퇴할 수 없다
	}
		
	byte		    m_ResultCode;
	
	[HideInInspector]
	public net.fenreto.dreamc.proto.Proto_UserWithdrawResult payLoad	= new net.fenreto.dreamc.proto.Proto_UserWithdrawResult();

	public PKT_UserWithdrawResult()
	{
		PacketID 			= (uint)ePacketID.PKT_UserWithdrawResult;
        // Starts as None; GetMarbleLogID overwrites it from the result code.
        m_MarbleLogID = e_MarbleLog.None;
    }

	public override void PROTOClear()
	{
		if (null != payLoad.notifyList)
			payLoad.notifyList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)payLoad.resultCode;
	}	

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnGameWithdrawalResultHandler");
		return 0;
	}

    protected override e_MarbleLog GetMarbleLogID()
    {
        // Reads the payload rather than m_ResultCode, so the choice follows the payload even
        // before PROTOUnmarshall runs, e.g. a resultCode of 2 (FAILURE_GUILD) gives None.
        if (payLoad.resultCode == (int)e_ResultCode.SUCCESS)
        {
            m_MarbleLogID = e_MarbleLog.Withdrawal;
        }
        else
        {
            m_MarbleLogID = e_MarbleLog.None;
        }

        return m_MarbleLogID;
    }

    public override object getPayload ()
	{
		return payLoad;
	}

	public override int getResultCode ()
	{
		return payLoad.resultCode;
	}

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList ()
	{
		return payLoad.notifyList;
	}

	public byte ResultCode
	{
		get{ return m_ResultCode;}
		set{ m_ResultCode = value;}
	}
}
