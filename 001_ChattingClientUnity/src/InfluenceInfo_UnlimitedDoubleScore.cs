// Damage condition "Unlimited_DoubleScore": kills score double in unlimited mode.
public class InfluenceInfo_UnlimitedDoubleScore : InfluenceInfo
{
	public InfluenceInfo_UnlimitedDoubleScore(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Unlimited_DoubleScore;
	}
}
