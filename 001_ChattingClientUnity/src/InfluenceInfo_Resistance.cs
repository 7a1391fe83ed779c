// Damage condition "Resistance": lowers damage from skills on the owner by the value.
public class InfluenceInfo_Resistance : InfluenceInfo
{
	public InfluenceInfo_Resistance(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Resistance;
	}
}
