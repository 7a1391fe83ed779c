// Stand-in for the chat SDK's GSFMessageHeader: a frame's message id and correlation id.
namespace GsfProto
{
	public class GSFMessageHeader
	{
		public int msgId;
		public int correlationID;
	}
}
