// Stand-in for the chat SDK's multi_chatting_room_accept_req message: accepts or declines an invitation.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_accept_req : protocol_message
	{
		public string room_name;
		public bool accept_option;
		public string msg;
	}
}
