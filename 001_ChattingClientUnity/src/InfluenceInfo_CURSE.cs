// Damage condition "CURSE": marks the owner cursed.
public class InfluenceInfo_CURSE : InfluenceInfo
{
	public InfluenceInfo_CURSE(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.CURSE;
	}
}
