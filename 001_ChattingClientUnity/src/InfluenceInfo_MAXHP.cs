// Damage condition "MAXHP": adds the value to the owner's max HP.
public class InfluenceInfo_MAXHP : InfluenceInfo
{
	public InfluenceInfo_MAXHP(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.MAXHP;
	}
}
