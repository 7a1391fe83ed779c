// Stand-in for the chat SDK's whisper_res message: the answer to whisper_req.
namespace marble.gsf.chatting.protocol
{
	public class whisper_res : protocol_message
	{
		public error_code error_code;
	}
}
