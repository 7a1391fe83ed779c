// Stand-in for the chat SDK's guild_chatting_room_join_ntf message: tells the guild room that a player joined.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_join_ntf : protocol_message
	{
	}
}
