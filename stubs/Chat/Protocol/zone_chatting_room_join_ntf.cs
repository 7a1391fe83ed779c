// Stand-in for the chat SDK's zone_chatting_room_join_ntf message: tells the zone room that a player joined.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_join_ntf : protocol_message
	{
		public zone_chatting_room_info zone_chatting_room_info;
	}
}
