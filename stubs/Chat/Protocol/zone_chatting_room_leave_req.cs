// Stand-in for the chat SDK's zone_chatting_room_leave_req message: leaves the zone chat room.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_leave_req : protocol_message
	{
	}
}
