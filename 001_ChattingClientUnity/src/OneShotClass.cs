// Who a one-shot item applies to (OnceItemTable "Class").
public enum OneShotClass
{
	PublicOnce,
	Party,
}
