// Stand-in for the chat SDK's channel_chatting_room_join_req message: joins the channel chat room.
namespace marble.gsf.chatting.protocol
{
	public class channel_chatting_room_join_req : protocol_message
	{
		public int channel_no;
	}
}
