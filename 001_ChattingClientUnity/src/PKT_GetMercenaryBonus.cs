/*
 * Mercenary bonus request: sends the Proto_GetMercenaryBonus payload to getmercenarybonus and
 * expects PKT_GetMercenaryBonusResult as the answer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

//*용병지급패킷
public class PKT_GetMercenaryBonus : cPacket
{
    /// <summary>
    /// Returned by getPayload; this class sets none of its fields.
    /// </summary>
    private Proto_GetMercenaryBonus payload = new Proto_GetMercenaryBonus();

    public PKT_GetMercenaryBonus()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMercenaryBonus;
        ResultPacketID = (UInt32)ePacketID.PKT_GetMercenaryBonusResult;

        PacketUrl = "getmercenarybonus";
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
      
    }

    public override void PROTOUnmarshall()
    {
        
    }

    public override System.Object getPayload()
    {
        return payload;
    }

     
}
