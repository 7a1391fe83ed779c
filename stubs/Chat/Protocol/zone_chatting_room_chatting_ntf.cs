// Stand-in for the chat SDK's zone_chatting_room_chatting_ntf message: a chat message delivered to each member of the zone room.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_chatting_ntf : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
