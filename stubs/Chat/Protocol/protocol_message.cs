// Stand-in for the chat SDK's message base: msgid is the message_id member named after the message class.
using System;

namespace marble.gsf.chatting.protocol
{
	public abstract class protocol_message
	{
		public message_id msgid
		{
			get { return (message_id)Enum.Parse(typeof(message_id), GetType().Name); }
		}
	}
}
