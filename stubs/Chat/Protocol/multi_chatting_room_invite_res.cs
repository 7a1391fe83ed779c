// Stand-in for the chat SDK's multi_chatting_room_invite_res message: the answer to multi_chatting_room_invite_req.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_invite_res : protocol_message
	{
		public error_code error_code;
	}
}
