// Stand-in for the social SDK's MiniJSON: writes dictionaries, lists and plain values as JSON text.
namespace Facebook.MiniJSON
{
	public static class Json
	{
		public static string Serialize(object obj)
		{
			return LitJson.JsonMapper.ToJson(obj);
		}
	}
}
