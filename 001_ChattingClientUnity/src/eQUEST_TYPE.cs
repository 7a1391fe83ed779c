/// <summary>
/// Five quest kinds numbered implicitly from zero, with VIEW as 0 and Tutorial as 4.
/// </summary>
public enum eQUEST_TYPE
{
	VIEW,
	NOT_VIEW,
	Unlimited,
	SEIZER,
    Tutorial,
}
