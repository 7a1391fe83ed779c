// Kind of a damage condition's effect, parsed from the tables by name.
public enum PassvieType
{
	BUFF,
	DEBUFF,
	BUFF_CC,
	DEBUFF_CC,
	REFLECTION,
	BRING,
}
