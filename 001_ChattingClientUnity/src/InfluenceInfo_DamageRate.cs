// Damage condition "DAMAGE_RATE": raises the damage the owner takes by the value in percent.
public class InfluenceInfo_DamageRate : InfluenceInfo
{
	public InfluenceInfo_DamageRate(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.DAMAGE_RATE;
	}
}
