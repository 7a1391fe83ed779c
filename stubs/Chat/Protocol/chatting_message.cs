// Stand-in for the chat SDK's chatting_message: the text of a chat message and its language.
namespace marble.gsf.chatting.protocol
{
	public class chatting_message
	{
		public string payload;
		public string lang;
	}
}
