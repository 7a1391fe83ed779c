// Damage condition "Move": the owner cannot move while it lasts.
public class InfluenceInfo_Move : InfluenceInfo
{
	public InfluenceInfo_Move(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.Move;
	}
}
