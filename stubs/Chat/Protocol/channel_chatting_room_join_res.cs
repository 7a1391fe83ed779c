// Stand-in for the chat SDK's channel_chatting_room_join_res message: the answer to channel_chatting_room_join_req.
namespace marble.gsf.chatting.protocol
{
	public class channel_chatting_room_join_res : protocol_message
	{
		public error_code error_code;
	}
}
