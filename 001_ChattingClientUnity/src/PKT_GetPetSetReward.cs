/*
 * Pet set reward request posted to pet/getpetsetreward with no fields; its reply is decoded as
 * PKT_GetPetSetRewardResult.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetPetSetReward : cPacket
{
    public PKT_GetPetSetReward()
    {
        PacketID = (UInt32)ePacketID.PKT_GetPetSetReward;
        ResultPacketID = (UInt32)ePacketID.PKT_GetPetSetRewardResult;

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
