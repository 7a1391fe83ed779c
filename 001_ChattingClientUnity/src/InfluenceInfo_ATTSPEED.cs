// Damage condition "ATT_SPEED": speeds the owner's attacks up by the value.
public class InfluenceInfo_ATTSPEED : InfluenceInfo
{
	public InfluenceInfo_ATTSPEED(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
		: base(owner, adjustvalue, time, totaltime, isdefault)
	{
		m_action = DamageAction.ATT_SPEED;
	}
}
