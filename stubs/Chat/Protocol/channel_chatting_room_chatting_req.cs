// Stand-in for the chat SDK's channel_chatting_room_chatting_req message: sends a chat message to the channel room.
namespace marble.gsf.chatting.protocol
{
	public class channel_chatting_room_chatting_req : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
