// Stand-in for the chat SDK's guild_chatting_room_join_req message: joins the guild chat room.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_join_req : protocol_message
	{
		public string guild_id;
	}
}
