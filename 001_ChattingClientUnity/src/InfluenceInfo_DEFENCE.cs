// Damage condition "Defence": adds the value to the owner's defence.
public class InfluenceInfo_DEFENCE : InfluenceInfo
{
	public InfluenceInfo_DEFENCE(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Defence;
	}
}
