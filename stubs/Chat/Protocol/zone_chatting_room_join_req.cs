// Stand-in for the chat SDK's zone_chatting_room_join_req message: joins the zone chat room.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_join_req : protocol_message
	{
		public string zone_name;
	}
}
