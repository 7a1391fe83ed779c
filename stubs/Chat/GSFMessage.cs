// Stand-in for the chat SDK's GSFMessage: one frame, a header and the serialized message.
using GsfProto;

namespace marble.gsf.protocol
{
	public class GSFMessage
	{
		public GSFMessageHeader header;
		public byte[] payload;
	}
}
