// Stand-in for the chat SDK's whisper_req message: a message to one player.
namespace marble.gsf.chatting.protocol
{
	public class whisper_req : protocol_message
	{
		public string target_user_id;
		public chatting_message chatting_msg;
	}
}
