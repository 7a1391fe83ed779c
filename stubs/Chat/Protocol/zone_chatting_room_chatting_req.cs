// Stand-in for the chat SDK's zone_chatting_room_chatting_req message: sends a chat message to the zone room.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_chatting_req : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
