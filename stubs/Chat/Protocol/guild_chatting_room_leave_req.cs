// Stand-in for the chat SDK's guild_chatting_room_leave_req message: leaves the guild chat room.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_leave_req : protocol_message
	{
	}
}
