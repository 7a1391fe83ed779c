// Damage condition "AreaOffense": area attack bonus of the owner.
public class InfluenceInfo_AreaOffense : InfluenceInfo
{
	public InfluenceInfo_AreaOffense(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.AreaOffense;
	}
}
