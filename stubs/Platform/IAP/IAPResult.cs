// Stand-in for the billing SDK's IAPResult: a store call's response code (BillingResult) and message.
namespace DraveLio.IAP
{
	public class IAPResult
	{
		readonly int m_response;
		readonly string m_message;

		public IAPResult(BillingResult response, string message)
		{
			m_response = (int)response;
			m_message = message;
		}

		public int getResponse()
		{
			return m_response;
		}

		public string getMessage()
		{
			return m_message;
		}

		public bool isSuccess()
		{
			return m_response == (int)BillingResult.OK;
		}
	}
}
