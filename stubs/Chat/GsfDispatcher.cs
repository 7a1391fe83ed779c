// Stand-in for the chat SDK's GsfDispatcher: calls the function registered for a received message's id.
using System.Collections.Generic;
using marble.gsf.error;
using marble.gsf.protocol;

namespace marble.gsf
{
	public class GsfDispatcher
	{
		public delegate void DispatcherFunc(GSFMessage message, GSFErrorCode errorCode);

		readonly Dictionary<int, DispatcherFunc> m_funcs = new Dictionary<int, DispatcherFunc>();

		internal void Add(int msgId, DispatcherFunc func)
		{
			m_funcs[msgId] = func;
		}

		// A message with no registered function is dropped.
		internal void Dispatch(GSFMessage message)
		{
			DispatcherFunc func;
			if (m_funcs.TryGetValue(message.header.msgId, out func))
				func(message, GSFErrorCode.OK);
		}
	}
}
