// Stand-in for the chat SDK's signin_res message: the answer to signin_req.
namespace marble.gsf.chatting.protocol
{
	public class signin_res : protocol_message
	{
		public error_code error_code;
	}
}
