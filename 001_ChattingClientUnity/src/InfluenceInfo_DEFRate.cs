// Damage condition "DEF_RATE": raises the owner's defence by the value in percent.
public class InfluenceInfo_DEFRate : InfluenceInfo
{
	public InfluenceInfo_DEFRate(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.DEF_RATE;
	}
}
