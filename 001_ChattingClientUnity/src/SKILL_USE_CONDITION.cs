// Condition a skill or damage-condition action needs before it is used (SkillProperty.CheckCondition).
public enum SKILL_USE_CONDITION
{
	NONE,
	HP,
	CATCH_CONDITON,
	NOT_CATCH_CONDITON,
	CATCH_BUFF,
	NOT_CATCH_BUFF,
	CATCH_DEBUFF,
	NOT_CATCH_DEBUFF,
	DEAD,
}
