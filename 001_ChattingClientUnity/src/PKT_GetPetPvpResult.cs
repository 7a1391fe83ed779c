/*
 * Answer to the pet PvP state request, with a result code and a list of 64-bit pet values. Its
 * protobuf methods are empty, and its static HTTPHandle only asks cPacketManager to refresh pet
 * PvP info.
 */
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvpResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_CONFIRM_ERROR = 1,
        FAILURE_UNKNOWN,
    }
	
    public const int PET_EQUIP_MAX = 5;
    public byte m_ResultCode = 0;

    public List<Int64> m_Pet = new List<Int64>();

    public PKT_GetPetPvpResult()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetPvpResult;
    }

    #region IProtobuf Interface Implements

    public override void PROTOClear()
    {

    }
	
    public override void PROTOMarshall()
    {

    }
	
    public override void PROTOUnmarshall()
    {

    }

    #endregion
    #region Properties
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    #endregion
    #region TP Implements
    /// <summary>
    /// Returns 0 whatever the result code, since it reads neither the packet nor the JSON.
    /// </summary>
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacketManager.Instance.SetPetPvpInfo();
        return 0;
    }

    #endregion
}
