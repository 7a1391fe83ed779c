// Stand-in for the chat SDK's multi_chatting_room_invite_ntf message: an invitation delivered to its target.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_invite_ntf : protocol_message
	{
		public string from_user_id;
		public string room_name;
		public string msg;
	}
}
