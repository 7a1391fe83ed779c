// Stand-in for the chat SDK's ping_res message: the answer to ping_req.
namespace marble.gsf.chatting.protocol
{
	public class ping_res : protocol_message
	{
		public error_code error_code;
	}
}
