// Stand-in for the chat SDK's guild_chatting_room_chatting_ntf message: a chat message delivered to each member of the guild room.
namespace marble.gsf.chatting.protocol
{
	public class guild_chatting_room_chatting_ntf : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
