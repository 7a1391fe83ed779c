/*
 * Request and result pair for one tower's pet slots. The request names its result packet and URL
 * and sends TowerId as JSON. The result fills a slot-indexed SeizerTowerPet table from either a
 * JSON object or the protobuf payload. Local edits overwrite slots, and PetInfoList rebuilds
 * PetInfo copies from the table on every read.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerPetInfo : cPacket
{
    Proto_GetSeizerPetInfo payload = new Proto_GetSeizerPetInfo();
    public PKT_GetSeizerPetInfo()
        : base()
    {
        base.PacketID = (ushort)ePacketID.PKT_GetSeizerPetInfo;
        base.ResultPacketID = (ushort)ePacketID.PKT_GetSeizerPetInfoResult;

        PacketUrl = "seizer/getseizerpetinfo";
    }

    public int TowerId { get; set; }

    public override void HTTPMarshall(ref JSONObject jObject)
    {

        
        // Sends a single field named TowerId.
        jObject.JsonWriteStart();
        jObject.Write(TowerId, "TowerId");
        jObject.JsonWriteEnd();
    }

    public override void PROTOClear()
    {
    }
    public override void PROTOMarshall()
    {
        TowerId = payload.towerId;
    }
    public override void HTTPUnmarshall(JSONObject jObject)
    {
        
        
    }

    public override void PROTOUnmarshall()
    {

    }
    public override object getPayload()
    {
        return payload;
    }
}


public class PKT_GetSeizerPetInfoResult : cPacket
{
  
    public const int MAX_EQUIP_PET = 6;

    int m_towerID;
    Dictionary<int, SeizerTowerPet> m_towerPetList = new Dictionary<int, SeizerTowerPet>();
    Proto_GetSeizerPetInfoResult m_PayLoad = new Proto_GetSeizerPetInfoResult();
    public PKT_GetSeizerPetInfoResult()
        : base()
    {
        base.PacketID = (ushort)ePacketID.PKT_GetSeizerPetInfoResult;
    }

    public int TowerID
    {
        get { return m_towerID; }
    }
    public Dictionary<int, SeizerTowerPet> TowerPetList
    {
        get { return m_towerPetList; }
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {

    }
    /// <summary>
    /// A null object returns early and leaves the previous table in place. Otherwise the table is
    /// rebuilt keyed by ArrayIndex, and a repeated slot makes Add throw.
    /// </summary>
    public override void HTTPUnmarshall(JSONObject jObject)
    {
        if (jObject == null)
            return;

        jObject.Read(ref m_towerID, "TowerId");
        int count = jObject.GetArrayCount("TowerPetList");
        int i = 0;
        m_towerPetList.Clear();
        for (; i < count; i++)
        {
            SeizerTowerPet info = new SeizerTowerPet();
            info.HTTPUnmarshall(jObject.GetJSONArray("TowerPetList")[i]);
            m_towerPetList.Add(info.ArrayIndex, info);
        }
    }
    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
        m_PayLoad.towerPetList.Clear();
    }
    public override void PROTOMarshall()
    {

    }

    /// <summary>
    /// Rebuilds the table from the protobuf payload without checking the result code, using the
    /// same slot-keying rule as the JSON path.
    /// </summary>
    public override void PROTOUnmarshall()
    {
        int i = 0;

        m_towerID = m_PayLoad.towerId;
        i = 0;
        m_towerPetList.Clear();
        for (; i < m_PayLoad.towerPetList.Count; i++)
        {
            SeizerTowerPet info = new SeizerTowerPet();
            info.PROTOUnmarshall(m_PayLoad.towerPetList[i]);
            m_towerPetList.Add(info.ArrayIndex, info);
        }
    }

    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    /// <summary>
    /// Fills slot array. An empty slot gets a new SeizerTowerPet; otherwise Clone overwrites the
    /// existing object in place, so earlier references to it see the new pet.
    /// </summary>
    public void AddCurrentPetInfo(PetInfo info, int array, int towerid)
    {
        if (!m_towerPetList.ContainsKey(array))
        {
            SeizerTowerPet tower = new SeizerTowerPet();
            tower.Clone(info, array, towerid);
            m_towerPetList.Add(array, tower);
        }
        else
        {
            SeizerTowerPet tower = m_towerPetList[array];
            tower.Clone(info, array, towerid);
            m_towerPetList[array] = tower;
        }
    }

    /// <summary>
    /// Refilled on every PetInfoList read. Its order follows the dictionary's enumeration, not the
    /// slot numbers.
    /// </summary>
    List<PetInfo> m_petinfoList = new List<PetInfo>();

    public List<PetInfo> PetInfoList
    {
        get
        {
            GetCurrentPetInfo();
            return m_petinfoList;
        }
    }

    void GetCurrentPetInfo()
    {
        m_petinfoList.Clear();

        foreach (SeizerTowerPet tower in TowerPetList.Values)
        {
            PetInfo finedinfo = tower.ClonePetInfo();
            m_petinfoList.Add(finedinfo);
        }
    }
}
