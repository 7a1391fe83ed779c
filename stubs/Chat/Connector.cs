// Stand-in for the chat SDK's Connector: a plain TCP connection to the chat server. Each frame is a little-endian int32
// length of the rest, then int32 message id, int32 correlation id and the serialized message. Cipher and HMAC settings
// are kept but not applied (the client sends every message without them). Callbacks run on the engine's frame loop.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using GsfProto;
using marble.crypto;
using marble.gsf.error;
using marble.gsf.protocol;

namespace marble.gsf
{
	public class Connector
	{
		public delegate void ConnectedDelegate(GSFErrorCode errorCode);
		public delegate void CloseDelegate(GSFErrorCode errorCode);
		public delegate void IdleDelegate();

		readonly GsfDispatcher m_dispatcher = new GsfDispatcher();
		readonly object m_sendLock = new object();
		string m_address;
		int m_port;
		int m_idleTimeSec;
		ConnectedDelegate m_connected;
		CloseDelegate m_close;
		IdleDelegate m_idle;
		CipherKeyList m_cipherKeys;
		HMACInfoList m_hmacInfos;
		volatile TcpClient m_tcp;

		public void Initialize(string address, int port, int idleTimeSec)
		{
			m_address = address;
			m_port = port;
			m_idleTimeSec = idleTimeSec;
		}

		public void SetConnectedDelegate(ConnectedDelegate callback) { m_connected = callback; }
		public void SetCloseDelegate(CloseDelegate callback) { m_close = callback; }
		public void SetIdleDelegate(IdleDelegate callback) { m_idle = callback; }
		public void SetCipherKeyList(CipherKeyList keys) { m_cipherKeys = keys; }
		public void SetHMACInfoList(HMACInfoList infos) { m_hmacInfos = infos; }

		// msgObject is an instance of the message the function handles; its msgid picks the frames.
		public void AddDispatch(GsfDispatcher.DispatcherFunc func, CipherType cipherType, HMACType hmacType, object msgObject)
		{
			m_dispatcher.Add(Convert.ToInt32(msgObject.GetType().GetProperty("msgid").GetValue(msgObject)), func);
		}

		// Connects at once (a SocketException when nothing listens), then reads frames on a thread of its own.
		public bool Start(int threadCount)
		{
			Stop();
			SdkCallbacks.Ensure();
			TcpClient tcp = new TcpClient();
			tcp.NoDelay = true;
			tcp.Connect(m_address, m_port);
			m_tcp = tcp;
			SdkCallbacks.Post(() => { if (m_connected != null) m_connected(GSFErrorCode.OK); });
			Thread reader = new Thread(() => Read(tcp));
			reader.IsBackground = true;
			reader.Start();
			return true;
		}

		public void Stop()
		{
			TcpClient tcp = m_tcp;
			m_tcp = null;
			if (tcp != null)
				tcp.Close();
		}

		public bool SendGSFMessage(GSFMessage message, CipherType cipherType, HMACType hmacType, ref GSFErrorCode errorCode)
		{
			TcpClient tcp = m_tcp;
			if (tcp == null)
			{
				errorCode = GSFErrorCode.eGC_NOT_CONNECTED;
				return false;
			}
			SdkCallbacks.Ensure();
			byte[] payload = message.payload ?? new byte[0];
			byte[] frame = new byte[12 + payload.Length];
			BinaryPrimitives.WriteInt32LittleEndian(frame, 8 + payload.Length);
			BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), message.header.msgId);
			BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(8), message.header.correlationID);
			payload.CopyTo(frame, 12);
			try
			{
				lock (m_sendLock)
					tcp.GetStream().Write(frame, 0, frame.Length);
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
			{
				errorCode = GSFErrorCode.eGC_CONNECTION_CLOSED;
				return false;
			}
			errorCode = GSFErrorCode.OK;
			return true;
		}

		void Read(TcpClient tcp)
		{
			try
			{
				NetworkStream stream = tcp.GetStream();
				byte[] head = new byte[4];
				while (true)
				{
					// Nothing to read for idleTimeSec seconds: tell the client it is idle.
					if (m_idleTimeSec > 0 && !tcp.Client.Poll(m_idleTimeSec * 1000000, SelectMode.SelectRead))
					{
						SdkCallbacks.Post(() => { if (m_idle != null) m_idle(); });
						continue;
					}
					if (!ReadFully(stream, head))
						break;
					byte[] body = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
					if (body.Length < 8 || !ReadFully(stream, body))
						break;
					GSFMessage message = new GSFMessage();
					message.header = new GSFMessageHeader();
					message.header.msgId = BinaryPrimitives.ReadInt32LittleEndian(body);
					message.header.correlationID = BinaryPrimitives.ReadInt32LittleEndian(body.AsSpan(4));
					message.payload = body.AsSpan(8).ToArray();
					SdkCallbacks.Post(() => m_dispatcher.Dispatch(message));
				}
			}
			catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
			{
			}
			// Closed by Stop: a normal close; otherwise the server or the network closed it.
			GSFErrorCode reason = m_tcp == tcp ? GSFErrorCode.eGC_CONNECTION_CLOSED : GSFErrorCode.OK;
			if (m_tcp == tcp)
				m_tcp = null;
			tcp.Close();
			SdkCallbacks.Post(() => { if (m_close != null) m_close(reason); });
		}

		static bool ReadFully(NetworkStream stream, byte[] buffer)
		{
			int read = 0;
			while (read < buffer.Length)
			{
				int n = stream.Read(buffer, read, buffer.Length - read);
				if (n == 0)
					return false;
				read += n;
			}
			return true;
		}
	}
}
