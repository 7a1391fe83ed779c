/*
 * Decodes the secure code reply into a result code and a secure token. On success it starts the
 * APK check. PROTOUnmarshall copies both values from the payload. HTTPHandle then reads ResultCode
 * and sends a certificate value built from a token through cLinkManager.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetMarbleSecureCodeResult : cPacket
{
    private byte m_ResultCode;
    private string m_strSecureToken;
    private Proto_GetMarbleSecureCodeResult m_PayLoad = new Proto_GetMarbleSecureCodeResult();

    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_INVALID_CHANNEL_NO = 1,
        FAILURE_CONFIRM = 2,
    }

    public PKT_GetMarbleSecureCodeResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMarbleSecureCodeResult;
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }

    #region HTTP
    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }

    //UI갱신
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        PKT_GetMarbleSecureCodeResult tPacket = (PKT_GetMarbleSecureCodeResult)packet;
        // Any code other than SUCCESS ends the handler without sending anything.
        if (tPacket.ResultCode == (int)e_ResultCode.SUCCESS)
        {
            // The token is read from the packet that cPacketManager.Allocate returns for this
            // result ID. It is passed through PlatformHelper.GetApkCertValue, and the resulting
            // string goes out with SendVerifyApk.
            PKT_GetMarbleSecureCodeResult packet2 = (PKT_GetMarbleSecureCodeResult)cPacketManager.Instance.Allocate((UInt32)ePacketID.PKT_GetMarbleSecureCodeResult);
            string apkCertInfo = PlatformHelper.GetApkCertValue(packet2.SecureToken);
            cLinkManager.Instance.SendVerifyApk(apkCertInfo);
        }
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
        // The token is copied whatever the result code is, so on failure it holds whatever the
        // payload carried.
        SecureToken = m_PayLoad.SecureToken;
        ResultCode = (byte)m_PayLoad.resultCode;
    }

    //-------------------
    //Getter/Setter
    public override System.Object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return (int)m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public string SecureToken
    {
        get { return m_strSecureToken; }
        set { m_strSecureToken = value; }
    }
}
