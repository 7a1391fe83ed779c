// MaterialType of a UniqueMaterialTable row.
public enum UniqueMaterialType
{
	Upgrade = 1,
	SkillBook = 2,
	Rune = 3,
}
