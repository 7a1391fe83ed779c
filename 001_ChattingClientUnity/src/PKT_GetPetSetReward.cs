using UnityEngine;
using System;
using ClientCommon;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetPetSetReward : cPacket
{
    /// <summary>
    /// Request for the pet set reward; it has no fields and no result decoding.
    /// </summary>
    public PKT_GetPetSetReward()
    {
        PacketID = (UInt32)PacketDefine.Protocol.GET_PET_SET_REWARD;
        ResultPacketID = (UInt32)PacketDefine.Protocol.GET_PET_SET_REWARD_RESULT;

        PacketUrl = "pet/getpetsetreward";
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
}
