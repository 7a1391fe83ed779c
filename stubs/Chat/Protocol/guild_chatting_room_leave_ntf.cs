// Stand-in for the chat SDK's guild_chatting_room_leave_ntf message: tells the guild room that a player left.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_leave_ntf : protocol_message
	{
	}
}
