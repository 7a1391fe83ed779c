/*
 * Answer to the pet inventory extension. PROTOUnmarshall copies the result code out of the
 * protobuf payload, InvenSize reads the new size straight from it, and HTTPHandle raises
 * OnPetInvenExtentionResult for the panels.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_PetInvenExtensionResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS         = 0,
        FAILURE_NOT_ENOUGH_GEM = 1,
        FAILURE_NOT_ENOUGH_GOLD = 2,
        FAILURE_MAX_INVEN   = 3,
        FAILURE_UNKNOWN = 4
    }

    byte m_ResultCode = 0;

    Proto_PetInvenExtensionResult m_payload = new Proto_PetInvenExtensionResult();

    public PKT_PetInvenExtensionResult()
    {
        PacketID = (ushort)ePacketID.PKT_PetInvenExtensionResult;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public override void PROTOClear()
    {
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_payload.resultCode;
    }
    
    public override List<NotifyInfo> GetNotifyList()
    {
        return m_payload.notifyList;
    }

    /// <summary>
    /// Raises the event for every outcome, so listeners must check ResultCode themselves.
    /// </summary>
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "OnPetInvenExtentionResult");

        return 0;
    }

    public Proto_PetInvenExtensionResult Payload
    {
        get { return m_payload; }
    }


    public override object getPayload()
    {
        return m_payload;	
	}

    /// <summary>
    /// Read live from the payload, so it shows whatever the last answer held, even after a failure.
    /// </summary>
    public int InvenSize
    {
        get { return m_payload.petInvenSize; }
    }
}
