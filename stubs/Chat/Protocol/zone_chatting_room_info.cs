// Stand-in for the chat SDK's zone_chatting_room_info: the room a join answers about (the client reads nothing from it).
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_info
	{
	}
}
