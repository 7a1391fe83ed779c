// Stand-in for the chat SDK's guild_chatting_room_join_res message: the answer to guild_chatting_room_join_req.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_join_res : protocol_message
	{
		public error_code error_code;
		public guild_chatting_room_info guild_chatting_room_info;
	}
}
