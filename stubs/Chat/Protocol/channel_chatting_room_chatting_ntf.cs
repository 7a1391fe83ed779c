// Stand-in for the chat SDK's channel_chatting_room_chatting_ntf message: a chat message delivered to each member of the channel room.
namespace marble.gsf.chatting.protocol
{
	public class channel_chatting_room_chatting_ntf : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
