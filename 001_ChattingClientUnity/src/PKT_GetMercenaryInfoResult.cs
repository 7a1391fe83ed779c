/*
 * Decodes the HTTP reply to the mercenary info request. The result code and the friend ID are
 * always read, and the MercenaryInfo object is read only when the code is SUCCESS. HTTPHandle then
 * raises the OnGetMercenaryInfoResult panel event.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
[AddComponentMenu("")]
public class PKT_GetMercenaryInfoResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_CANNOT_FOUND = 1,
        FAILURE_CONFIRM_ERROR = 2,
        FAILURE_UNKNOWN = 3
    }
    private System.Byte m_ResultCode; // 리턴코드 (0:Success,1 : 회원번호 없음, 2:Confirm Error) 
    private System.String m_strKaoUserID;// 친구아이디( kaoUserId)

    /// <summary>
    /// One instance is reused across decodes; a failed reply leaves it untouched, so it keeps the
    /// data from the last successful reply.
    /// </summary>
    private MercenaryInfo m_MercenaryInfo = new MercenaryInfo(); // 용병정보

    public PKT_GetMercenaryInfoResult()
    {
        PacketID = (uint)ePacketID.PKT_GetMercenaryInfoResult;
    }

    #region HTTP
    public override void HTTPMarshall(ref JSONObject jObject)
    {

    }
    public override void HTTPUnmarshall(JSONObject jObject)
    {
        jObject.Read(ref m_ResultCode, "ResultCode"); //+RESULT
        jObject.Read(ref m_strKaoUserID, "KaoUserID");

        // The MercenaryInfo sub-object is parsed only on SUCCESS; codes 1 to 3 skip it.
        if(m_ResultCode == (Int32)e_ResultCode.SUCCESS)
        {
            m_MercenaryInfo.HTTPUnmarshall(jObject.GetJSONObject("MercenaryInfo"));
        }
    }
    //UI갱신
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        // Raises the panel event for this packet ID; the handler always returns 0.
        cPacket.ActionEventPanel(packet.PacketID, "OnGetMercenaryInfoResult");

        return 0;
    }

    #endregion 
    public override void PROTOClear()
    {
    }
    public override void PROTOMarshall()
    {
    }
    public override void PROTOUnmarshall()
    {
    }
    // ResultCode
    public System.Byte ResultCode
    {
        get
        {
            return this.m_ResultCode;
        }
        set
        {
            m_ResultCode = value;
        }
    }
    // 친구아이디( kaoUserId)
    public string KaoUserID
    {
        get { return m_strKaoUserID; }
        set { m_strKaoUserID = value; }
    }

    public MercenaryInfo MercenaryInfo
    {
        get { return m_MercenaryInfo; }
        set { m_MercenaryInfo = value; }
    }
}
