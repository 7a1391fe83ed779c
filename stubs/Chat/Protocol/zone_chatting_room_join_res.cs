// Stand-in for the chat SDK's zone_chatting_room_join_res message: the answer to zone_chatting_room_join_req.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_join_res : protocol_message
	{
		public error_code error_code;
		public zone_chatting_room_info zone_chatting_room_info;
	}
}
