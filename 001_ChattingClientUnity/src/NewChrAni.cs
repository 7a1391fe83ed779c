// Names the root bone of a character model's biped goes by in the model files.
public static class NewChrAni
{
	public const string BIPAD_STRING = "Bip01";
	public const string BIPAD_STRING1 = "Bip001";
}
