/*
 * Request sent to "seizer/finishbattleseizer" to end a seizer battle, answered by
 * PKT_FinishBattleSeizerResult. The two reward flags live in fields until PROTOMarshall copies
 * them into the payload.
 */
using UnityEngine;
using System;

public class PKT_FinishBattleSeizer : cPacket 
{
    private bool isMonsterReward = false;
    private bool isBossReward = false;

    private net.fenreto.dreamc.proto.Proto_FinishBattleSeizer payload = new net.fenreto.dreamc.proto.Proto_FinishBattleSeizer();

    public PKT_FinishBattleSeizer()
	{
		PacketID = (UInt16)ePacketID.PKT_FinishBattleSeizer;
		ResultPacketID = (UInt16)ePacketID.PKT_FinishBattleSeizerResult;
        PacketUrl = "seizer/finishbattleseizer";
	}

    public bool IsMonsterReward
    {
        get { return isMonsterReward; }
        set { isMonsterReward = value; }
    }

    public bool IsBossReward
    {
        get { return isBossReward; }
        set { isBossReward = value; }
    }

	/// <summary>
	/// Resets only the payload copies; IsMonsterReward and IsBossReward keep their values.
	/// </summary>
	public override void PROTOClear()
	{
        payload.isMonsterReward = false;
        payload.isBossReward = false;
	}

	public override void PROTOMarshall()
	{
        payload.isMonsterReward = IsMonsterReward;
        payload.isBossReward = IsBossReward;
	}
	
	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
	}
}
