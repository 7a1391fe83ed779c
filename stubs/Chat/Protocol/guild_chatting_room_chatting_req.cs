// Stand-in for the chat SDK's guild_chatting_room_chatting_req message: sends a chat message to the guild room.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_chatting_req : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
