// Stand-in for the chat SDK's multi_chatting_room_accept_ntf message: tells the inviter the answer.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_accept_ntf : protocol_message
	{
		public string from_user_id;
		public bool accept_option;
		public string msg;
	}
}
