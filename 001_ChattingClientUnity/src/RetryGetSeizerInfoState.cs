/// <summary>
/// Whether the seizer info must be asked for again. None_Send keeps the seizer heartbeat running;
/// any other value stops it (SeizerManager.IsRetryGetSeizerInfo).
/// </summary>
public enum RetryGetSeizerInfoState
{
	None_Send = 0,
	None,
	Retry,
	ReservationRetry,
	CheckSeizerConnect,
}
