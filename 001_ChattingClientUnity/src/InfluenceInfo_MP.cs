// Damage condition "MP": each cycle the value is added to the owner's MP, up to its max MP.
public class InfluenceInfo_MP : InfluenceInfo
{
	public InfluenceInfo_MP(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.MP;
	}

	public override void Action()
	{
		base.Action();
		if (m_Owner.IsDead)
			return;
		m_Owner.TotalMP = System.Math.Min(m_Owner.TotalMP + (int)AdjustValue, m_Owner.TotalMaxMP);
	}
}
