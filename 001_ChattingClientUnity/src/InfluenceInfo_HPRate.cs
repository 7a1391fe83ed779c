// Damage condition "HP_RATE": each cycle the owner regains the value in percent of DestValue (the
// caster's max HP), or of its own max HP when none was given.
public class InfluenceInfo_HPRate : InfluenceInfo
{
	public InfluenceInfo_HPRate(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.HP_RATE;
	}

	public override void Action()
	{
		base.Action();
		if (m_Owner.IsDead)
			return;
		int baseHP = DestValue > 0 ? DestValue : m_Owner.TotalMaxHP;
		int heal = (int)(baseHP * AdjustValue / 100f);
		m_Owner.TotalHP = System.Math.Min(m_Owner.TotalHP + heal, m_Owner.TotalMaxHP);
	}
}
