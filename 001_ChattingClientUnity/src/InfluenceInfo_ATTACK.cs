// Damage condition "Attack": adds the value to the owner's attack.
public class InfluenceInfo_ATTACK : InfluenceInfo
{
	public InfluenceInfo_ATTACK(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Attack;
	}
}
