// Damage condition "Cure": ends the owner's debuffs.
public class InfluenceInfo_Cure : InfluenceInfo
{
	public InfluenceInfo_Cure(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Cure;
	}

	public override void Action()
	{
		// The base cycle step runs first, as in the HP, MP and REVIVE conditions, before the
		// debuffs end.
		base.Action();
		// An owner without a condition state has no debuffs to clear, so nothing is done.
		if (MyConditionState != null)
			MyConditionState.DebuffClear();
	}
}
