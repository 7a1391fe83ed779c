// Stand-in for the chat SDK's multi_chatting_room_chatting_ntf message: a chat message delivered to each member of the multi-player room.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_chatting_ntf : protocol_message
	{
		public string from_user_id;
		public chatting_message chatting_msg;
	}
}
