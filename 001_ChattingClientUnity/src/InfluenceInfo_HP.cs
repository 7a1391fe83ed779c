// Damage condition "HP": each cycle the value is added to the owner's HP (negative hurts), up to
// its max HP.
public class InfluenceInfo_HP : InfluenceInfo
{
	public InfluenceInfo_HP(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.HP;
	}

	public override void Action()
	{
		base.Action();
		if (m_Owner.IsDead)
			return;
		m_Owner.TotalHP = System.Math.Min(m_Owner.TotalHP + (int)AdjustValue, m_Owner.TotalMaxHP);
	}
}
