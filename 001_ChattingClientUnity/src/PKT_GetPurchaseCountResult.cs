/*
 * Reply to the purchase-count request, exposing the item ID and count lists straight from the
 * proto payload. Unmarshalling only copies the result code into a byte field. The HTTP handler
 * then signals the event panel with a callback name. The ushort and string properties are separate
 * fields that this class does not fill.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPurchaseCountResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS,
        FAILURE_INVALID_ITEM_ID,
        FAILURE_UNKNOWN,
    }

    private Proto_GetPurchaseCountResult m_PayLoad = new Proto_GetPurchaseCountResult();
    private byte m_ResultCode = 0;
    private ushort m_szItemID = 0;
    private string m_strItemID;
    private ushort m_ItemCount = 0;

    public PKT_GetPurchaseCountResult()
    {
    }

    private void Awake()
    {
        // The packet ID is set in Unity's Awake rather than the constructor, so it is only valid
        // once the component has been awakened.
        PacketID = (uint)ePacketID.PKT_GetPurchaseCountResult;
    }

    #region PROTO

    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
            m_PayLoad.notifyList.Clear();
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
        // Narrowing to byte keeps only the low 8 bits of the payload's result code.
        m_ResultCode = (byte)m_PayLoad.resultCode;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        // Passes this packet's fixed ID, not the ID of the packet argument, to the event panel.
        ActionEventPanel((uint)ePacketID.PKT_GetPurchaseCountResult, "OnGetPurchaseCountResult");
        return (int)e_ResultCode.SUCCESS;
    }

    public override System.Object getPayload()
    {
        return m_PayLoad;
    }

    public List<int> ItemIDList
    {
        // Returns the payload's own list, so callers that change it change the payload.
        get { return m_PayLoad.ItemID; }
    }

    public List<int> ItemIDCount
    {
        get { return m_PayLoad.itemCount; }
    }

    public override int getResultCode()
    {
        return (int)m_PayLoad.resultCode;
    }

    public override List< NotifyInfo > GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
    
	public System.Byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public System.UInt16 szItemID
	{
		get { return m_szItemID; }
		set { m_szItemID = value; }
	}
	
	public System.String ItemID
	{
	    get { return m_strItemID; }
	    set { m_strItemID = value; }
	}
	
	public System.UInt16 ItemCount
	{
	    get { return m_ItemCount; }
	    set { m_ItemCount = value; }
	}

    #endregion PROTO
}
