// One leader pet effect condition read from a "TYPE,number" cell of HeaderPetEffectTable.
public struct HeaderPetEffectAction
{
	public enum EffectConditionType
	{
		NONE = 0,
		AREA_TYPE,
	}

	public string m_str;
	public EffectConditionType m_ConditionType;
	// For AREA_TYPE: the PetLibraryTable.PETTYPE required.
	public int m_TYPE;
}
