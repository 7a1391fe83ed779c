// Stand-in for the chat SDK's guild_chatting_room_info: the room a join answers about (the client reads nothing from it).
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_info
	{
	}
}
