// Stand-in for the chat SDK's GSFErrorCode: the outcome passed to the connector's callbacks.
namespace marble.gsf.error
{
	public enum GSFErrorCode
	{
		eGC_NO_ERROR = 0,
		OK = eGC_NO_ERROR,
		eGC_NOT_CONNECTED = 1,
		eGC_CONNECTION_CLOSED = 2,
	}
}
