/// <summary>
/// Two group ids, SKILL 0 and PETBATTEL_SKILL 1; the numbers beside them are comments only.
/// </summary>
public enum GROUP_ID
{
	SKILL				//001000000
	,PETBATTEL_SKILL	//002000000
}
