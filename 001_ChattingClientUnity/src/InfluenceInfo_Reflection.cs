// Damage condition "REFLECTION": an attacker that hits the owner gets the condition whose id is
// the option, with the value as the chance in percent.
public class InfluenceInfo_Reflection : InfluenceInfo
{
	public InfluenceInfo_Reflection(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.REFLECTION;
	}

	public bool IsActionPossible()
	{
		return GameUtil.GetRamdom(AdjustValue);
	}
}
