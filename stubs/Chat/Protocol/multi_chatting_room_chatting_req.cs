// Stand-in for the chat SDK's multi_chatting_room_chatting_req message: sends a chat message to the multi-player room.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_chatting_req : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
