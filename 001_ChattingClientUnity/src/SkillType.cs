// Skill table "type": whether the skill is aimed at a target.
public enum SkillType
{
	none,
	ontarget,
}
