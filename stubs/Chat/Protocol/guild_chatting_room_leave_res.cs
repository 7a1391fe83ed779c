// Stand-in for the chat SDK's guild_chatting_room_leave_res message: the answer to guild_chatting_room_leave_req.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_leave_res : protocol_message
	{
		public error_code error_code;
	}
}
