// Stand-in for the billing SDK's ItemKeys: the field names of the purchase info JSON the client builds.
namespace DraveLio.IAP
{
	public static class ItemKeys
	{
		public const string PRODUCT_ID = "productId";
		public const string ACCOUNT_SEQ = "accountSeq";
		public const string USER_ID = "userId";
		public const string AMOUNT = "amount";
		public const string ACCESS_TOKEN = "accessToken";
		public const string PLATFORM_CD = "platformCd";
		public const string PLATFORM_ID = "platformId";
		public const string COUNTRY_CD = "countryCd";
	}
}
