// Damage condition "MAXHP_Rate": raises the owner's max HP by the value in percent.
public class InfluenceInfo_MAXHP_Rate : InfluenceInfo
{
	public InfluenceInfo_MAXHP_Rate(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.MAXHP_Rate;
	}
}
