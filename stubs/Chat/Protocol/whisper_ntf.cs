// Stand-in for the chat SDK's whisper_ntf message: a whisper delivered to its target.
namespace marble.gsf.chatting.protocol
{
	public class whisper_ntf : protocol_message
	{
		public string from_user_id;
		public chatting_message chatting_msg;
	}
}
