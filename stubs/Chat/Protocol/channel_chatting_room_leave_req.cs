// Stand-in for the chat SDK's channel_chatting_room_leave_req message: leaves the channel chat room.
namespace marble.gsf.chatting.protocol
{
	public class channel_chatting_room_leave_req : protocol_message
	{
	}
}
