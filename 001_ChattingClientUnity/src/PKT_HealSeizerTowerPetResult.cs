/*
 * Result of healing a tower pet, filled by either of two paths. HTTPUnmarshall reads ResultCode
 * and TowerId from JSON, while PROTOUnmarshall copies resultCode and towerId from the proto
 * payload. Both paths write the same two fields that back ResultCode and TowerID.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_HealSeizerTowerPetResult)]
public class PKT_HealSeizerTowerPetResult : cPacket
{
	// USING PACKET VARIABLE
	byte m_ResultCode;
	int m_towerID;

	public byte ResultCode { 
		get{
			return m_ResultCode;
		}
	}
	public int TowerID { 
		get{
			return m_towerID;
		}
	}

	// override othe functions

	public PKT_HealSeizerTowerPetResult()
	{
		PacketID = (ushort)ePacketID.PKT_HealSeizerTowerPetResult;
	}

    private net.fenreto.dreamc.proto.Proto_HealSeizerTowerPetResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_HealSeizerTowerPetResult();
    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }
    public override void HTTPUnmarshall(JSONObject jObject)
    {
        // A null JSON object returns early and leaves both fields as they were, including any
        // values from an earlier message.
        if (jObject == null)
            return;

        jObject.Read(ref m_ResultCode, "ResultCode");
        jObject.Read(ref m_towerID, "TowerId");
    }

    public override void PROTOClear()
    {
        if (this.m_PayLoad.notifyList != null)
        {
            this.m_PayLoad.notifyList.Clear();
        }
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {
        // The byte cast keeps the low 8 bits of resultCode; the enum spans 0 to 7.
        m_ResultCode = (byte)this.m_PayLoad.resultCode;
        m_towerID = this.m_PayLoad.towerId;
    }

    public override object getPayload()
    {   
        return m_PayLoad;
    }

    public override int getResultCode()
    {   
        return this.m_PayLoad.resultCode;
    }

    public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

	/// <summary>
	/// Values the server puts in resultCode; only 0 is success.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_TOWER_ID = 1,
		FAILURE_NOT_HEAL_TOWER_PET = 2,
		FAILURE_NOT_HEAL_STATS_TOWER_PET = 3,
		FAILURE_NOT_FOUND_DEAD_PET = 4,
		FAILURE_NOT_ENOUGH_GOLD = 5,
		FAILURE_NOT_SEIZER_INIT = 6,
		FAILURE_UNKNOWN = 7,
	};
}

#endregion
