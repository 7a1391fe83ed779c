/*
 * Turns the server's reply to a plunder-target search into fields the client reads. getPayload
 * hands out m_PayLoad. PROTOUnmarshall then copies the result code and, only when that code is 0,
 * the target's nickname, ids, local time, mithril, resource id, tower and pet list into private
 * fields. PlunderMarkGrade, PlunderTrophy and Token skip that copy and read the payload directly,
 * so they follow the payload even after a failed search.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PKT_FindPlunderSeizerResult : cPacket
{
    byte m_ResultCode;
    string m_kaoNick;
    long m_plunderUserId;
    string m_plunderUserPID;
    string m_kaoImageUrl = string.Empty;
    int m_plunderMithril;
    int m_resourceID;
    int m_PlunderLocalTime;
    SeizerTower m_plunderTower = new SeizerTower();
    List<net.fenreto.dreamc.proto.Pet> m_plundertowerpetlist = new List<net.fenreto.dreamc.proto.Pet>();

	net.fenreto.dreamc.proto.Proto_FindPlunderSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_FindPlunderSeizerResult();

    public PKT_FindPlunderSeizerResult()
    {
        PacketID = (UInt16)ePacketID.PKT_FindPlunderSeizerResult;
        m_MarbleLogID = e_MarbleLog.SeizerFindPlunder;
    }

    public enum e_ResultCode
    {
        SUCCESS = 0,

        FAILURE_NOT_FOUND_CHARACTER = 1,
        FAILURE_NOT_FOUND_MARK_INFO = 2,
        FAILURE_NOT_ENOUGH_TROPHY = 3,
        FAILURE_NOT_ENOUGH_ENERGY = 4,
        FAILURE_NOT_FOUND_MATCH_USER = 5,
        FAILURE_NOT_GOLD_ENERGY = 6,
        FAILURE_REVENGE_USER_PROTECT_TIME = 7,
        FAILURE_REVENGE_USER_PLAY_GAME = 8,
        FAILURE_NOT_REVENGE_TIME_OVER = 9,
        FAILURE_NOT_SEIZER_INIT = 10,

        FAILURE_UNKNOWN = 11,
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public string KaoNick
    {
        get { return m_kaoNick; }
    }
    public string KaoImageUrl
    {
        get { return m_kaoImageUrl; }
    }

    public long PlunderUserID
    {
        get { return m_plunderUserId; }
    }

    public string PlunderUserPID
    {
        get { return m_plunderUserPID; }
    }

    public int PlunderMarkGrade
    {
        get { return m_PayLoad.plunderMarkGrade; }
    }

    public int PlunderTrophy
    {
        get { return m_PayLoad.plunderTrophy; }
    }

    public int PlunderMithril
    {
        get { return m_plunderMithril; }
    }

    public int resourceID 
    { 
        get { return m_resourceID; }
        set { m_resourceID = value; } 
    }

    public SeizerTower PlunderTower
    {
        get { return m_plunderTower; }
    }

    public List<net.fenreto.dreamc.proto.Pet> PlunderTowerPetList
    {
        get { return m_plundertowerpetlist; }
    }

    public int PlunderLocalTime
    {
        get { return m_PlunderLocalTime; }
        set { m_PlunderLocalTime =  value; }
    }

	public long Token
	{
		get { return m_PayLoad.token; }
	}

	/// <summary>
	/// notifyList may be null and is checked, but plunderTowerPet is cleared unchecked, so it must
	/// already exist when this runs.
	/// </summary>
	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null) {
			m_PayLoad.notifyList.Clear ();
		}
        m_PayLoad.plunderTowerPet.Clear();
	}

	public override void PROTOMarshall()
	{
		
	}
	
	public override void PROTOUnmarshall()
	{
		Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;

        // On a non-zero code every copied field keeps the value it held before this call, so
        // ResultCode should be checked before reading them.
        if (ResultCode != 0)
        {
            return;
        }

        m_kaoNick = m_PayLoad.nickName;
        m_plunderUserId = m_PayLoad.plunderUserId;
        m_plunderUserPID = m_PayLoad.plunderPlayerKey;
        PlunderLocalTime = m_PayLoad.plunderLocalTime;

        m_plunderMithril = m_PayLoad.plunderMithril;
        
        m_resourceID = m_PayLoad.plunderResourceId;
        // The same tower object serves every reply, so it is cleared before being filled from the
        // payload's tower.
        m_plunderTower.Clear();
        m_plunderTower.PROTOUnmarshall(m_PayLoad.plunderTower);

        m_plundertowerpetlist.Clear();
        // The list is cleared first, so list index i is the pet just added. Each pet's petUID is
        // overwritten with i+1: three pets become 1, 2 and 3 whatever the server sent.
        // PKT_FinishPlunderSeizer matches dead pets against these numbers.
        for (int i = 0; i < m_PayLoad.plunderTowerPet.Count; i++)
        {
            m_plundertowerpetlist.Add(m_PayLoad.plunderTowerPet[i]);
            // PetUID 중복 체크 방어코드
            m_plundertowerpetlist[i].petUID = i+1;
        }
	}

    private void Clear()
	{
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

    public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    /// <summary>
    /// Returns false without touching the dictionary when the search failed.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (ResultCode != 0)
        {
            return false;
        }

        PKT_GetUserInfoResult userInfoResult = cPacketManager.Instance.GetUserInfoResult();
        // The medal row is picked by the current user's own seizer mark grade, not the target's.
        // UseGold is that row's match cost and MyGold the cached user gold. Dictionary.Add throws
        // if a key is already present.
        var medal = SeizerMedalTable.MedalList[userInfoResult.UserInfo2Seizer.MarkGrade];

        list.Add("UseGold", medal.PlunderMatchGold);
        list.Add("MyGold", userInfoResult.Gold);

        return true;
    }
}
