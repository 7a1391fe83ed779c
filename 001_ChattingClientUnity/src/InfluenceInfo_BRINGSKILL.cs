// Damage condition "BRING": a character the owner hits gets the condition whose id is the
// option, with the value as the chance in percent.
public class InfluenceInfo_BRINGSKILL : InfluenceInfo
{
	public InfluenceInfo_BRINGSKILL(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.BRING;
	}

	public bool IsActionPossible()
	{
		return GameUtil.GetRamdom(AdjustValue);
	}
}
