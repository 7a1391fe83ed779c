// Stand-in for the chat SDK's multi_chatting_room_leave_ntf message: tells the room that a player left.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_leave_ntf : protocol_message
	{
		public string from_user_id;
		public bool room_expired_option;
	}
}
