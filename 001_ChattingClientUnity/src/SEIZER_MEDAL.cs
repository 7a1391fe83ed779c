/// <summary>
/// Seizer medal grades; the number is the grade's index in SeizerMedalTable.MedalList.
/// </summary>
public enum SEIZER_MEDAL
{
	BRONZE = 0,
}
