// Damage condition "REVIVE": brings a dead owner back with full HP and MP.
public class InfluenceInfo_REVIVE : InfluenceInfo
{
	public InfluenceInfo_REVIVE(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.REVIVE;
	}

	public override void Action()
	{
		base.Action();
		if (m_Owner.IsDead)
			m_Owner.Revive();
	}
}
