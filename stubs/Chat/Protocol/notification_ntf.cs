// Stand-in for the chat SDK's notification_ntf message: a notice from the service (payload in Base64).
namespace marble.gsf.chatting.protocol
{
	public class notification_ntf : protocol_message
	{
		public chatting_message chatting_msg;
	}
}
