/// <summary>
/// GuildSeizerTowerDonateMember.donateState: no support yet, support given while the tower was
/// upgrading (the one SeizerManager counts), or given after the upgrade time.
/// </summary>
public enum GuildSeizerDonateType
{
	DONATE_MEMBER_EMPTY = 0,
	INTIME = 1,
	OUTTIME = 2,
}
