// Stand-in for the billing SDK's BillingResult: the response codes of IAPResult; OK is success.
namespace DraveLio.IAP
{
	public enum BillingResult
	{
		OK = 0,
		USER_CANCELED = 1,
		BindServiceFailed = 2,
		SetupFailed = 3,
		ApplicationFailed = 4,
		ProductNotAvailable = 5,
		Error = 6,
		Unknown = 7,
		IAPManagerNotCreated = 8,
	}
}
