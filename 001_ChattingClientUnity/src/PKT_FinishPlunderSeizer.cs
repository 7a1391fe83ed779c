/*
 * Request sent to "seizer/finishplunderseizer" to end a plunder. Its base class tracks which pets
 * of the plundered tower died. AddDeadPet collects UIDs, and two getters compare them against the
 * tower's pets. The subclass supplies those pets from the PKT_FindPlunderSeizerResult instance the
 * packet manager returns, so the dead UIDs must use its renumbered petUIDs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class CheckFinishPet : cPacket
{
    int m_totowerpetdeadState = 0;

    /// <summary>
    /// UIDs of tower pets reported dead; ClearFinishInfo empties it between fights.
    /// </summary>
    List<long> m_deadpetList = new List<long>();

    public CheckFinishPet()
    {
        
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

    public void ClearFinishInfo()
    {
        m_deadpetList.Clear();
    }

    public void AddDeadPet(long uid)
    {
        m_deadpetList.Add(uid);
    }


    public int ToTowerPetDeadState
    {
        get
        {
            // Rebuilt from zero on every read, so the field only ever holds the last computed
            // mask.
            m_totowerpetdeadState = 0;

            for (int i = 0; i < GetCheckCount(); i++)
            {
                if (m_deadpetList.Exists(x => x == GetPetUID(i)))
                {
                    continue;
                }

                // Each surviving pet sets the lowest bit of its own byte, bit i*8. With pets 1, 2,
                // 3 and pet 2 dead, bits 0 and 16 are set, giving 65537.
                m_totowerpetdeadState |= 1 << (i * 8);
            }

            return m_totowerpetdeadState;
        }
    }


    /// <summary>
    /// The base returns 0, so without an override both getters report 0.
    /// </summary>
    protected virtual int GetCheckCount()
    {
        return 0;
    }

    protected virtual long GetPetUID(int index)
    {
        return 0;
    }

    public int TowerPetDeadCont
    {
        get
        {
            // Counts tower pets whose UID is in the dead list. Repeated UIDs in that list are not
            // counted twice, because the loop walks the tower's pets.
            int cnt = 0;
            for (int i = 0; i < GetCheckCount(); i++)
            {
                if (!m_deadpetList.Exists(x => x == GetPetUID(i)))
                {
                    continue;
                }
                cnt++;
            }

            return cnt;
        }
    }
}

public class PKT_FinishPlunderSeizer : CheckFinishPet
{
    private net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer payload = new net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();

    public PKT_FinishPlunderSeizer()
	{
		PacketID = (UInt16)ePacketID.PKT_FinishPlunderSeizer;
		ResultPacketID = (UInt16)ePacketID.PKT_FinishPlunderSeizerResult;
        PacketUrl = "seizer/finishplunderseizer";
	}

    public bool IsWin
    {
        get { return payload.isWin; }
        set { payload.isWin = value; }
    }

    public int FormCharacterPetDeadState
    {
        set { payload.formPetLiveState = ( value ); }
    }

    public int ToPetLiveState
    {        
        // The int is widened to long for the payload field.
        set { payload.toPetLiveState = (long)(value); }
    }

    public long PartyPet
    {
        get { return payload.party; }
        set { payload.party = value; }
    }

    public int DummyUseSec
    {
        get { return payload.dummyUseSec; }
        set { payload.dummyUseSec = value; }
    }

    public int CharIndex { get; set; }

	public long Token
	{
		set { payload.token = value; }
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

	public override object getPayload()
	{
		return payload;
	}

    protected override int GetCheckCount()
    {
        // Looked up on every call, so it reflects the most recent search reply.
        PKT_FindPlunderSeizerResult result = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((UInt16)ePacketID.PKT_FindPlunderSeizerResult);

        return result.PlunderTowerPetList.Count;
    }

    protected override long GetPetUID(int index)
    {
        PKT_FindPlunderSeizerResult result = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((UInt16)ePacketID.PKT_FindPlunderSeizerResult);

        return result.PlunderTowerPetList[index].petUID;
    }
}
