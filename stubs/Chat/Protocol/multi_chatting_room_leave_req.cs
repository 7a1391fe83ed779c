// Stand-in for the chat SDK's multi_chatting_room_leave_req message: leaves the multi-player room.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_leave_req : protocol_message
	{
	}
}
