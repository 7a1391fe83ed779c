// Stand-in for the chat SDK's ping_req message: a keep-alive request.
namespace marble.gsf.chatting.protocol
{
	public class ping_req : protocol_message
	{
	}
}
