// Stand-in for the chat SDK's zone_chatting_room_chatting_res message: the answer to zone_chatting_room_chatting_req.
namespace marble.gsf.chatting.protocol
{
	public class zone_chatting_room_chatting_res : protocol_message
	{
		public error_code error_code;
	}
}
