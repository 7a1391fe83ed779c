// Stand-in for the chat SDK's multi_chatting_room_chatting_res message: the answer to multi_chatting_room_chatting_req.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_chatting_res : protocol_message
	{
		public error_code error_code;
	}
}
