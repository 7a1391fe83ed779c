// Damage condition "Unbeatable": hits on the owner do no damage.
public class InfluenceInfo_Unbeatable : InfluenceInfo
{
	public InfluenceInfo_Unbeatable(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Unbeatable;
	}
}
