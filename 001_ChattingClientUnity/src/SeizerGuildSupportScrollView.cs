/*
 * Lists other guild members' tower-upgrade donation requests that the user can still support.
 * InitDataInfinite filters the seizer packet's donation list and rebuilds the rows. InitObject
 * hands each row its record. GetAllSupportCost and GetAllSupportList summarise the same filtered
 * list for a support-all action.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeizerGuildSupportScrollView : InfiniteScrollViewMono<SeizerGuildSupportInfo>
{
	
	// 서포팅인포
	List<net.fenreto.dreamc.proto.GuildSeizerTowerDonate> m_ListGuildSeizerTowerDonate;
	
	#region Unity
	private void Awake()
    {
		AwakeInfinite();
	}
	#endregion
	#region Implementation
	public void Clear()
	{
		ScrollView.DataNum = 0;
		ScrollView.InitData();
	}
	
	public override void Initialize()
    {
		InitInfinite();
		InitDataInfinite();
	}
	
	/// <summary>
	/// Init the data infinite.
	/// </summary>
	protected override void InitDataInfinite()
	{
		PKT_GetSeizerInfoResult pack = cPacketManager.Instance.GetSeizerInfoResult();
		
		PKT_GetGuildMemberListResult guild = 
			cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		
		long myUid = cPacketManager.Instance.GetUserInfoResult().UID;
		
		// Keeps a record only if all four hold: it is not the user's own, its upgrade date is
		// positive, IsOtherSupportUser is false for it, and its requester is still in the guild
		// member list.
		m_ListGuildSeizerTowerDonate = pack.ListGuildSeizerTowerDonate.FindAll(x => 
			(x.userId != myUid && x.towerUpgradeDate > 0 && !pack.IsOtherSupportUser(x.userId) && 
				(guild.GuildMemberList.Find(x2 => x2.UserUid == x.userId)) != null)
		);
		ScrollView.DataNum = m_ListGuildSeizerTowerDonate.Count;
		
		ScrollView.InitData();
	}
	
	protected override SeizerGuildSupportInfo InitObject(GameObject obj, int datapos)
	{
		SeizerGuildSupportInfo _info = base.InitObject(obj, datapos);
		
		if (_info == null)
		{
			return null;
		}
		
		_info.Init(m_ListGuildSeizerTowerDonate[datapos]);
		
		return null;
	}
	
	/// <summary>
	/// Sums UpgradeSupportCost for the tower type and level of each listed request. It reads the
	/// list built in InitDataInfinite, so that must run first.
	/// </summary>
	public int GetAllSupportCost() {
		int ret = 0;
		foreach(net.fenreto.dreamc.proto.GuildSeizerTowerDonate sd in m_ListGuildSeizerTowerDonate) {
			SeizerTowerInfoProperty towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(sd.towerId);
			
			SeizerTowerControlProperty towerControl = SeizerTowerControlTable.GetTowerControlProperty((int)towerProperty.TowerType, sd.towerLevel);
			ret += towerControl.UpgradeSupportCost;
		}
		return ret;
	}
	
	/// <summary>
	/// Requester user ids in the same order as the filtered list.
	/// </summary>
	public List<long> GetAllSupportList() {
		List<long> ret = new List<long>();
		foreach(net.fenreto.dreamc.proto.GuildSeizerTowerDonate donInfo in m_ListGuildSeizerTowerDonate) {
			ret.Add(donInfo.userId);
		}
		return ret;
	}
	#endregion
}
