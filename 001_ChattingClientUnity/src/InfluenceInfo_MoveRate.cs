// Damage condition "MOVE_RATE": speeds the owner's movement up by the value.
public class InfluenceInfo_MoveRate : InfluenceInfo
{
	public InfluenceInfo_MoveRate(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.MOVE_RATE;
	}
}
