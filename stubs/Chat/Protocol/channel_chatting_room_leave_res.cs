// Stand-in for the chat SDK's channel_chatting_room_leave_res message: the answer to channel_chatting_room_leave_req.
namespace marble.gsf.chatting.protocol
{
	public class channel_chatting_room_leave_res : protocol_message
	{
		public error_code error_code;
	}
}
