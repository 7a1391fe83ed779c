// Stand-in for the chat SDK's guild_chatting_room_chatting_res message: the answer to guild_chatting_room_chatting_req.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_chatting_res : protocol_message
	{
		public error_code error_code;
	}
}
