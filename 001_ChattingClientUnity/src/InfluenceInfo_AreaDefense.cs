// Damage condition "AreaDefense": area defence bonus of the owner.
public class InfluenceInfo_AreaDefense : InfluenceInfo
{
	public InfluenceInfo_AreaDefense(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.AreaDefense;
	}
}
