// Stand-in for the billing SDK's IAPSku: a store product; the client only names the type and its Reward.
namespace DraveLio.IAP
{
	public class IAPSku
	{
		public class Reward
		{
		}
	}
}
