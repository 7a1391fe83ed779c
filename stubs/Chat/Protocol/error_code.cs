// Stand-in for the chat SDK's error_code: a request's outcome in the answer; value 0 is success.
namespace marble.gsf.chatting.protocol
{
	public class error_code
	{
		public int value;
	}
}
