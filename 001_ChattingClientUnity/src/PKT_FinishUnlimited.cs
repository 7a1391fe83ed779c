/*
 * Sends the end of an unlimited-mode run to the server and unpacks the reply. The request carries
 * FinishRound, Point and MobKillGold, either as a JSON body for "unlimited/finishunlimited" or
 * through a protobuf payload. The result copies its payload into fields only when the result code
 * is zero, and it collects the join-reward item ids and counts. It then builds an event log
 * dictionary from the reply together with the user info, unlimited info and seizer info results
 * held by cPacketManager.
 */
using System.Collections.Generic;
using System.Linq;
using net.fenreto.dreamc.proto;

public class PKT_FinishUnlimited : cPacket
{
	private Proto_FinishUnlimited payload = new Proto_FinishUnlimited();

	public PKT_FinishUnlimited()
	{
		PacketID = (uint)ePacketID.PKT_FinishUnlimited;
		ResultPacketID = (uint)ePacketID.PKT_FinishUnlimitedResult;
		PacketUrl = "unlimited/finishunlimited";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		// These key strings form the JSON body, so renaming a property does not change what is
		// sent, but editing a string does.
		jObject.Write(FinishRound, "FinishRound");
		jObject.Write(Point, "Point");
		jObject.Write(MobKillGold, "MobKillGold");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
		FinishRound = payload.finishRound;
		Point = payload.point;
		MobKillGold = payload.mobKillGold;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
	}

	public int FinishRound { get; set; }
	public int Point { get; set; }
	public int MobKillGold { get; set; }
}

public class PKT_FinishUnlimitedResult : cPacket
{
	private byte m_ResultCode;
	private int m_RewardGold;
	private int m_finishRound;
	private int m_point;
	private int m_maxRound;
	private int m_maxPoint;
	private int m_totalCount;
	private int m_totalPoint;
	private int m_totalRanking;
	private int m_totalRatio;
	private bool m_IsSeasonClear;
	private Proto_FinishUnlimitedResult m_PayLoad = new Proto_FinishUnlimitedResult();
	/// <summary>
	/// ItemIndex and ItemCount are parallel lists: entry i of each describes the same reward.
	/// </summary>
	private List<int> m_ItemIndex = new List<int>();
	private List<int> m_ItemCount = new List<int>();

	public PKT_FinishUnlimitedResult()
	{
		PacketID = (uint)ePacketID.PKT_FinishUnlimitedResult;
		m_MarbleLogID = e_MarbleLog.GameEnd;
	}

	public override void PROTOClear()
	{
		// notifyList is checked for null, while the two reward lists are cleared without a check.
		if (m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		m_PayLoad.joinRewardItemCount.Clear();
		m_PayLoad.joinRewardItemId.Clear();
		// Clearing the copied lists here matters because PROTOUnmarshall appends to them without
		// clearing, so this must run before each new reply is unpacked.
		m_ItemIndex.Clear();
		m_ItemCount.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// The int code is cast to byte; the listed e_ResultCode values 0 to 5 pass through the
		// cast unchanged.
		ResultCode = (byte)m_PayLoad.resultCode;
		// On a non-zero code, every other field keeps the value from the previous reply.
		if (ResultCode != 0)
			return;

		m_RewardGold = m_PayLoad.rewardGold;
		m_finishRound = m_PayLoad.finishRound;
		m_point = m_PayLoad.point;
		m_maxRound = m_PayLoad.maxRound;
		m_maxPoint = m_PayLoad.maxPoint;
		m_totalCount = m_PayLoad.totalCount;
		m_totalPoint = m_PayLoad.totalPoint;
		m_totalRanking = m_PayLoad.totalRanking;
		m_totalRatio = m_PayLoad.totalRatio;
		m_IsSeasonClear = m_PayLoad.isSeasonClear;

		foreach (int itemId in m_PayLoad.joinRewardItemId)
		{
			m_ItemIndex.Add(itemId);
		}
		foreach (int itemCount in m_PayLoad.joinRewardItemCount)
		{
			m_ItemCount.Add(itemCount);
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

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public int RewardGold
	{
		get { return m_RewardGold; }
		set { m_RewardGold = value; }
	}

	public int FinishRound
	{
		get { return m_finishRound; }
		set { m_finishRound = value; }
	}

	public int Point
	{
		get { return m_point; }
		set { m_point = value; }
	}

	public int MaxRound
	{
		get { return m_maxRound; }
		set { m_maxRound = value; }
	}

	public int MaxPoint
	{
		get { return m_maxPoint; }
		set { m_maxPoint = value; }
	}

	public int TotalCount
	{
		get { return m_totalCount; }
		set { m_totalCount = value; }
	}

	public int TotalPoint
	{
		get { return m_totalPoint; }
		set { m_totalPoint = value; }
	}

	public int TotalRanking
	{
		get { return m_totalRanking; }
		set { m_totalRanking = value; }
	}

	public int TotalRatio
	{
		get { return m_totalRatio; }
		set { m_totalRatio = value; }
	}

	public bool IsSeasonClear
	{
		get { return m_IsSeasonClear; }
		set { m_IsSeasonClear = value; }
	}

	public List<int> ItemIndex
	{
		get { return m_ItemIndex; }
	}

	public List<int> ItemCount
	{
		get { return m_ItemCount; }
	}

	// Sums the counts of every reward entry that shares the first entry's item id.
	public int GetItemCount()
	{
		if (m_ItemIndex.Count == 0)
			return 0;

		int firstItemId = m_ItemIndex[0];
		int total = 0;
		// With ItemIndex [7, 3, 7] and ItemCount [2, 5, 4], the first id is 7 and the total is 2 +
		// 4 = 6. ItemCount must be at least as long as ItemIndex.
		for (int i = 0; i < m_ItemIndex.Count; i++)
		{
			if (m_ItemIndex[i] == firstItemId)
				total += m_ItemCount[i];
		}
		return total;
	}

	public long OldPoint { get; set; }

	/// <summary>
	/// Fills the log dictionary for a successful finish, and returns false without touching it
	/// otherwise. Dictionary.Add throws on a duplicate key, so the dictionary passed in must not
	/// already hold any of these keys.
	/// </summary>
	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		if (ResultCode != 0)
			return false;

		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo leader = userInfo.GetLeaderCharacterDataInfo();
		PKT_GetUnlimitedInfoResult unlimitedInfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUnlimitedInfoResult) as PKT_GetUnlimitedInfoResult;

		List<string> characterIndexes = new List<string>();
		List<string> characterEquips = new List<string>();
		for (int i = 0; i < userInfo.Characters.Count; i++)
		{
			CharacterDataInfo character = userInfo.Characters[i];
			characterIndexes.Add(string.Format("{0}", character.Index));

			List<string> equips = new List<string>();
			for (int j = 0; j < character.EquipItems.Count; j++)
			{
				equips.Add(string.Format("{0}-{1}", character.Index, character.EquipItems[j].Index));
			}
			// Example: character 10 has equips 100 and 101, and character 11 has none.
			// UseCharacter becomes "10,11" and UseCharacterEquip becomes "10-100,10-101,", with an
			// empty trailing item for character 11.
			characterEquips.Add(string.Join(",", equips.ToArray()));
		}

		list.Add("PlayMode", "U");
		list.Add("StageIdx", 0);
		list.Add("CharacterIdx", leader.Index);
		list.Add("CharacterLevel", leader.CharLevel);
		list.Add("UseEquipItemIdx", string.Empty);
		list.Add("UsePetIdx", string.Empty);
		list.Add("Result", string.Empty);
		list.Add("RewardItem", string.Empty);
		list.Add("GetPoint", 0);
		list.Add("MyPoint", 0);
		list.Add("BeforeRanking", 0);
		list.Add("AfterRanking", 0);
		list.Add("FirstYN", string.Empty);
		list.Add("TowerID", 0);
		list.Add("UseCharacter", string.Join(",", characterIndexes.ToArray()));
		list.Add("UseCharacterEquip", string.Join(",", characterEquips.ToArray()));
		list.Add("UnlimitedFinish", m_finishRound);
		list.Add("UnlimitedGetPoint", m_point);
		// The before and after ranks come from the unlimited info result that
		// cPacketManager.Allocate returns, not from this reply.
		list.Add("UnlimitedBeforeRanking", unlimitedInfo.OldRank);
		list.Add("UnlimitedAfterRanking", unlimitedInfo.Rank);

		PKT_GetSeizerInfoResult seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
		// Only towers other than TowerID 1 whose State is 100 are counted; an empty tower map
		// gives 0.
		int territoryCount = seizerInfo.TowerInfoList.Values.Count(tower => tower.TowerID != 1 && tower.State == 100);
		list.Add("territoryCount", territoryCount);
		return true;
	}

	public enum e_ResultCode : int
	{
		SUCCESS = 0,
		FAILURE_MAX_POINT_ERROR = 1,
		FAILURE_MAX_GOLD_ERROR = 2,
		FAILURE_SESSION_FINISH = 3,
		FAILURE_ALREADY_RESULT = 4,
		FAILURE_FINISH_ROUND = 5,
	}
}
