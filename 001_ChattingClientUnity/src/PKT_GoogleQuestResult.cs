/*
 * Result packet for a quest reward claim. Awake sets the packet ID, PROTOUnmarshall copies the
 * payload's result code into a byte field, and HTTPHandle signals
 * OnPacketGoogleQuestRewardRecieved with the fixed result ID. getResultCode and GetNotifyList read
 * the payload directly.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GoogleQuestResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_ALREADY_TAKE_REWARD = 1,
        FAILURE_UNKNOWN = 2
    }
    private byte m_ResultCode;
    private Proto_TakeGoogleQuestRewardResult m_PayLoad = new Proto_TakeGoogleQuestRewardResult();
    
    public PKT_GoogleQuestResult()
    {}

    void Awake()
    {
        PacketID = (uint)ePacketID.PKT_Google_Take_QuestRewardResult;
    }

    /// <summary>
    /// notifyList is null-checked before it is cleared.
    /// </summary>
    public override void PROTOClear() 
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall()
    {
        // The int code is narrowed to a byte; the defined codes 0 to 2 fit without change.
        m_ResultCode = (byte)m_PayLoad.resultCode;

    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {        
        ActionEventPanel((uint)ePacketID.PKT_Google_Take_QuestRewardResult, "OnPacketGoogleQuestRewardRecieved");

        return 0;
    }
    
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public override object getPayload() { return m_PayLoad; }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
}
