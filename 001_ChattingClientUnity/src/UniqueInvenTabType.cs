// Filters of the unique material inventory; besides All they equal UniqueMaterialType.
public enum UniqueInvenTabType
{
	All = 0,
	Upgrade = (int)UniqueMaterialType.Upgrade,
	SkillBook = (int)UniqueMaterialType.SkillBook,
	Rune = (int)UniqueMaterialType.Rune,
}
