/// <summary>
/// Order is the check order; reordering breaks the matching per-member skill data.
/// </summary>
public enum DEPLOY_SELECT_TYPE	// GuildRaidMemberCell.creatUnitCell에서 foreach 돌면서 검사 순서 멤버 데이터의 activeSkillInfo는 여기 순서를 따라야한다
{
	BOSS,
	MONSTER,
	GUARDIAN,
	DEFENCE_TOWER
}
