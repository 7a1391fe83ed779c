/*
 * Infinite scroll list of guild members for seizer mission preparation. Each visible row is a
 * SeizerGuildMissionReadyInfo. InitDataInfinite sets the row count, sorts the members, and
 * rebuilds the rows. InitObject hands each row the member at its data position. SortGrade and
 * SortLevel reorder the list and rebuild the rows. UpdateGuildMemberInfo updates only the join
 * buttons of rows that already exist.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 길드 미션 수행 준비 컨테이너
/// </summary>
public class SeizerGuildMissionReadyScrollView : InfiniteScrollViewMono<SeizerGuildMissionReadyInfo>
{
	// 길드미션 준비에서 표시되는 정보
	public List<GuildMemberInfo> 	m_GuildMemberList;
	
	// Mono Link
	private void Awake()
    {
		AwakeInfinite();
	}
	
	/// <summary>
    /// 친구 목록을 스크롤 지워준다.
    /// </summary>
	public void Clear()
	{
		ScrollView.DataNum = 0;
		ScrollView.InitData();
	}
	
	/// <summary>
	/// Init this instance
	/// </summary>
	public override void Initialize()
    {
		InitInfinite();
		InitDataInfinite();
	}
	
	/// <summary>
	/// 스크롤뷰로 표시되는 정보 갯수 초기화
	/// </summary>
	protected override void InitDataInfinite() {
		ScrollView.DataNum = m_GuildMemberList.Count;
		
		// Sorting happens before InitData, so rows are built in sorted order; SortUseFreind does
		// not rebuild rows itself.
		SortUseFreind();
		
		ScrollView.InitData();
	}
	
	/// <summary>
    /// Inits the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="obj">Object.</param>
    /// <param name="datapos">Datapos.</param>
    protected override SeizerGuildMissionReadyInfo InitObject(GameObject obj, int datapos)
    {
        SeizerGuildMissionReadyInfo _info = base.InitObject(obj, datapos);
        if (_info == null)
        {
            return null;
        }
		
		// datapos indexes the sorted list, so row order follows the sort.
		_info.Init(m_GuildMemberList[datapos]);
		return null;
	}
	
	// 불러온 시간 순으로 차례대로 정렬
	public void SortUseFreind() {
		// Ascending friend-use time, so members with zero time come before those on cooldown. Ties
		// are broken by leader pet star, then enchant level, then level, each descending.
		m_GuildMemberList.Sort(
			delegate(GuildMemberInfo x, GuildMemberInfo y) 
			{ 
				PKT_GetUserInfoResult getUser = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
				float x_useTime = getUser.GetUpdateFriendUseTime(x.UserUid); 
				float y_useTime = getUser.GetUpdateFriendUseTime(y.UserUid); 
				
				if(x_useTime.CompareTo(y_useTime) == 0)
				{
					PetProperty xprop = Table<PetTable, PetProperty>.GetProperty(x.LeaderPetIndex);
					PetProperty yprop = Table<PetTable, PetProperty>.GetProperty(y.LeaderPetIndex);
					if(xprop.Star.CompareTo(yprop.Star) == 0)
					{
							if (x.LeaderPetEnchantLevel == y.LeaderPetEnchantLevel) {
								// Negating an ascending CompareTo gives descending order; for
								// example, level 30 sorts ahead of level 20.
								return -x.LeaderPetLevel.CompareTo(y.LeaderPetLevel);
							}
							return -x.LeaderPetEnchantLevel.CompareTo(y.LeaderPetEnchantLevel);
					}
					else
					{
						return -xprop.Star.CompareTo(yprop.Star);
					}
				}
				else
				{
					return x_useTime.CompareTo(y_useTime);
				}
			});
	}
	
	public void SortGrade() {
		m_GuildMemberList.Sort(
			delegate(GuildMemberInfo x, GuildMemberInfo y) 
			{ 
				PetProperty xprop = Table<PetTable, PetProperty>.GetProperty(x.LeaderPetIndex);
				PetProperty yprop = Table<PetTable, PetProperty>.GetProperty(y.LeaderPetIndex);
				// Same star, enchant and level ordering as the tie-break in SortUseFreind, without
				// the use-time key.
				if(xprop.Star.CompareTo(yprop.Star) == 0)
				{
					if (x.LeaderPetEnchantLevel == y.LeaderPetEnchantLevel) {
						return -x.LeaderPetLevel.CompareTo(y.LeaderPetLevel);
					}
					return -x.LeaderPetEnchantLevel.CompareTo(y.LeaderPetEnchantLevel);
				}
				else
				{
					return -xprop.Star.CompareTo(yprop.Star);
				}
			});
		
		ScrollView.InitData();
	}
	
	public void SortLevel() {
		m_GuildMemberList.Sort(
			delegate(GuildMemberInfo x, GuildMemberInfo y) 
			{ 
				// Comparing y against x gives descending leader pet level.
				return y.LeaderPetLevel.CompareTo(x.LeaderPetLevel);
			});
		
		ScrollView.InitData();
	}
	
	/// <summary>
	/// 같이하기 선택 갱신
	/// </summary>
	/// <param name="uid">Uid.</param>
	public void UpdateGuildMemberInfo(long uid) {
		for(int i = 0; i < ScrollView.m_Grid.transform.childCount; i++) {
			
			SeizerGuildMissionReadyInfo sgmri = ScrollView.m_Grid.transform.GetChild(i).GetComponent<SeizerGuildMissionReadyInfo>();
			
			if(sgmri == null) {
				continue;
			}
			
			if(sgmri.GInfo == null) {
				continue;
			}
			
			// Only the row whose member matches uid shows as joined; locked rows keep their
			// countdown because SetBtnText ignores them.
			sgmri.SetBtnText(sgmri.GInfo.UserUid == uid);
		}
	}
}
