// Stand-in for the billing SDK's Purchase: one paid store purchase, waiting for server verification and consumption.
using LitJson;

namespace DraveLio.IAP
{
	public class Purchase
	{
		readonly long m_transactionID;
		readonly string m_productID;
		readonly string m_marketTransactionID;
		readonly string m_storeType;
		readonly string m_applicationID;
		readonly string m_purchaseData;

		public Purchase(long transactionID, string productID, string marketTransactionID, string storeType, string applicationID, string purchaseData)
		{
			m_transactionID = transactionID;
			m_productID = productID;
			m_marketTransactionID = marketTransactionID;
			m_storeType = storeType;
			m_applicationID = applicationID;
			m_purchaseData = purchaseData;
		}

		public long getTransactionId() { return m_transactionID; }
		public string getProductId() { return m_productID; }
		public string getTransactionIdOnMarket() { return m_marketTransactionID; }
		public string getStoreType() { return m_storeType; }
		public string getApplicationId() { return m_applicationID; }
		public string getPurchaseData() { return m_purchaseData; }

		// No store key signs anything here: the signature and receipt are empty.
		public string getSignature() { return string.Empty; }
		public string getReceipt() { return string.Empty; }

		public void toJSONWriter(ref JsonWriter writer)
		{
			writer.WriteObjectStart();
			writer.WritePropertyName("transactionId");
			writer.Write(m_transactionID);
			writer.WritePropertyName("productId");
			writer.Write(m_productID);
			writer.WritePropertyName("marketTransactionId");
			writer.Write(m_marketTransactionID);
			writer.WritePropertyName("storeType");
			writer.Write(m_storeType);
			writer.WritePropertyName("applicationId");
			writer.Write(m_applicationID);
			writer.WritePropertyName("purchaseData");
			writer.Write(m_purchaseData);
			writer.WriteObjectEnd();
		}
	}
}
