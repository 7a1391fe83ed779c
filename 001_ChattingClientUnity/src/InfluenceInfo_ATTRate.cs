// Damage condition "ATT_RATE": raises the owner's attack by the value in percent.
public class InfluenceInfo_ATTRate : InfluenceInfo
{
	public InfluenceInfo_ATTRate(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.ATT_RATE;
	}
}
