/*
 * Lists donations other members made toward the user's own tower upgrade. InitDataInfinite removes
 * the user's own entries from the packet list, sets the row count to match, and rebuilds the rows.
 * InitObject fills a row only when its data position is inside the filtered list, and returns the
 * row.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeizerGuildSupportedScrollView : InfiniteScrollViewMono<SeizerGuildSupportedInfo>
{
	
	List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> m_OtherListGuildSeizerTowerDonateMember;
	
	#region Unity
	private void Awake()
	{
		AwakeInfinite();
	}
	#endregion
	
	#region Implementation
	
	/// <summary>
	/// Clear this instance.
	/// </summary>
	public void Clear()
	{
		ScrollView.DataNum = 0;
		ScrollView.InitData();
	}
	/// <summary>
	/// Init this instance.
	/// </summary>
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
		
		long myUid = cPacketManager.Instance.GetUserInfoResult().UID;
		
		// Entries whose donor is the user are removed, so the user's own entries never show as
		// rows.
		m_OtherListGuildSeizerTowerDonateMember = pack.MyListGuildSeizerTowerDonateMember.FindAll(x =>(x.donateUserId != myUid ));

		ScrollView.DataNum = m_OtherListGuildSeizerTowerDonateMember.Count;
		
		ScrollView.InitData();
	}
	
	protected override SeizerGuildSupportedInfo InitObject(GameObject obj, int datapos)
	{
		SeizerGuildSupportedInfo _info = base.InitObject(obj, datapos);
		
		if (_info == null)
		{
			return null;
		}
 	   
		// Guards against a data position past the end of the list; the row is still returned but
		// left unfilled.
		if(m_OtherListGuildSeizerTowerDonateMember.Count > datapos)
		{
			_info.Init(m_OtherListGuildSeizerTowerDonateMember[datapos]);
		}
		
		return _info;
	}
	
	#endregion
}
