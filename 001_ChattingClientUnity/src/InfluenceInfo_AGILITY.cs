// Damage condition "AGILITY": adds the value to the owner's evasion.
public class InfluenceInfo_AGILITY : InfluenceInfo
{
	public InfluenceInfo_AGILITY(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.AGILITY;
	}
}
