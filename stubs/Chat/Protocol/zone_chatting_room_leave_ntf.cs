// Stand-in for the chat SDK's zone_chatting_room_leave_ntf message: tells the zone room that a player left.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_leave_ntf : protocol_message
	{
	}
}
