// Damage condition "CRITICAL": adds the value to the owner's critical rate.
public class InfluenceInfo_CRITICAL : InfluenceInfo
{
	public InfluenceInfo_CRITICAL(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.CRITICAL;
	}
}
