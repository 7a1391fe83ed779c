// Stand-in for the chat SDK's signin_req message: signs a player in to the chat server.
namespace marble.gsf.chatting.protocol
{
	public class signin_req : protocol_message
	{
		public string user_id;
		public byte[] user_token;
		public string game_code;
		public string api_key;
	}
}
