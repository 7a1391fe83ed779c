// Stand-in for the chat SDK's multi_chatting_room_invite_req message: invites a player to a multi-player room.
namespace marble.gsf.chatting.protocol
{
	public class multi_chatting_room_invite_req : protocol_message
	{
		public string target_user_id;
		public string msg;
	}
}
