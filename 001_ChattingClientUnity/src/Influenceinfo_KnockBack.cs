// Damage condition "Push": the owner is pushed back.
public class Influenceinfo_KnockBack : InfluenceInfo
{
	public Influenceinfo_KnockBack(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Push;
	}
}
