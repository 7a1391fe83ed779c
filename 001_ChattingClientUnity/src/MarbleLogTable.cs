using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// The usage logs sent to the platform (PlatformHelper.SendGameLog): one row per e_MarbleLog
/// with its log id and detail id, and the pieces of shared state that are added to some logs.
/// </summary>
[XmlRoot("MarbleLogTable")]
public class MarbleLogTable : NonePropertyTable<MarbleLogTable>
{
	[XmlArray("MarbleLogs"), XmlArrayItem("MarbleLog")]
	public List<MarbleLogProperty> MarbleLogList = new List<MarbleLogProperty>();

	Dictionary<e_MarbleLog, MarbleLogProperty> m_LogDic = null;

	// The rows by log kind; a repeated kind keeps its first row.
	[XmlIgnore]
	public Dictionary<e_MarbleLog, MarbleLogProperty> LogDic
	{
		get
		{
			if (m_LogDic == null)
			{
				m_LogDic = new Dictionary<e_MarbleLog, MarbleLogProperty>();
				foreach (MarbleLogProperty property in MarbleLogList)
					m_LogDic.TryAdd(property.MarbleLogID, property);
			}
			return m_LogDic;
		}
	}

	public MarbleLogProperty GetLogProperty(e_MarbleLog eLog_)
	{
		MarbleLogProperty property;
		LogDic.TryGetValue(eLog_, out property);
		return property;
	}

	public MarbleLogProperty GetLogProperty(int iLogID_, int iLogDetailID_)
	{
		return MarbleLogList.Find(x => x.LogID == iLogID_ && x.LogDetailID == iLogDetailID_);
	}

	public void SetMarbleLogWallet(ref Dictionary<string, object> logDataDic)
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		logDataDic["MyGold"] = userInfo.Gold;
		logDataDic["MyGem"] = userInfo.Gem;
		logDataDic["MyHeart"] = userInfo.Heart;
	}

	public void SetMarbleLogSeizerResource(ref Dictionary<string, object> logDataDic)
	{
		logDataDic["MyMithril"] = cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.MithRil;
	}

	// The unique materials held, as "index:count" joined by commas.
	public void SendLogUnqiueMaterial(ref Dictionary<string, object> logDataDic)
	{
		List<string> materials = new List<string>();
		foreach (MaterialItemInfo info in cPacketManager.Instance.GetUserInfoResult().MaterialItemInven)
			materials.Add(info.Index + ":" + info.Count);
		logDataDic["UniqueMaterial"] = string.Join(",", materials.ToArray());
	}

	public void SendLogStartCharacterStat(List<Character> characters)
	{
		SendLogCharacterStat(e_MarbleLog.StartCharacterStat, characters);
	}

	public void SendLogEndCharacterStat(List<Character> characters)
	{
		SendLogCharacterStat(e_MarbleLog.EndCharacterStat, characters);
	}

	// One log for the team: names, HP and max HP, each joined by commas in team order.
	void SendLogCharacterStat(e_MarbleLog eLog_, List<Character> characters)
	{
		if (characters == null || characters.Count == 0)
			return;

		List<string> names = new List<string>();
		List<string> hps = new List<string>();
		List<string> maxHps = new List<string>();
		foreach (Character chr in characters)
		{
			if (chr == null)
				continue;
			names.Add(chr.name);
			hps.Add(chr.HP.ToString());
			maxHps.Add(chr.MaxHP.ToString());
		}

		Dictionary<string, object> log = NewLog();
		log.Add("Character", string.Join(",", names.ToArray()));
		log.Add("HP", string.Join(",", hps.ToArray()));
		log.Add("MaxHP", string.Join(",", maxHps.ToArray()));
		Send(eLog_, log);
	}

	// Sent when an unlimited-mode round with a boss group starts.
	public void UnlimitedGameLog(int iRound_, SpawnGroupInfo groupInfo_)
	{
		Dictionary<string, object> log = NewLog();
		log.Add("Round", iRound_);
		log.Add("GroupID", groupInfo_.GROUP_ID);
		Send(e_MarbleLog.InfiniteBattleStart, log);
	}

	static Dictionary<string, object> NewLog()
	{
		Dictionary<string, object> log = new Dictionary<string, object>();
		log.Add("Now", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		return log;
	}

	// Only kinds with a row are sent.
	void Send(e_MarbleLog eLog_, Dictionary<string, object> log)
	{
		MarbleLogProperty property = GetLogProperty(eLog_);
		if (property != null)
			PlatformHelper.SendGameLog(property.LogID, property.LogDetailID, cLinkManager.Instance._UserUID, log);
	}
}
