// Stand-in for the chat server: signs players in, keeps zone, guild and channel rooms, and sends each chat message to
// every member of the sender's room, the sender included.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using marble.gsf.chatting.protocol;

// Frames as the chat SDK stand-in's Connector writes them: little-endian int32 length of the rest, int32 message id
// (message_id), int32 correlation id, then the message as JSON (ChattingProtocol_Unity_Serializer).
// A request before sign-in, or a chat to a room not joined, is answered with a non-zero error_code.
// Usage: ChatServer [port]   (default 7200, on 127.0.0.1)
static class Program
{
	const int ERROR_NOT_SIGNED_IN = 1;
	const int ERROR_NOT_IN_ROOM = 2;
	const int ERROR_BAD_REQUEST = 3;
	const int ERROR_NOT_SUPPORTED = 4;

	class Session
	{
		public NetworkStream Stream;
		public string UserID;
		// Room kind ("zone", "guild", "channel") to the room's name.
		public readonly Dictionary<string, string> Rooms = new Dictionary<string, string>();
	}

	static readonly object s_lock = new object();
	// Room key ("zone:GLOBAL") to its members.
	static readonly Dictionary<string, List<Session>> s_rooms = new Dictionary<string, List<Session>>();
	static readonly ChattingProtocol_Unity_Serializer s_serializer = new ChattingProtocol_Unity_Serializer();

	static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 7200;
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("Chat server stand-in listening on 127.0.0.1:" + port);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			client.NoDelay = true;
			Thread thread = new Thread(() => Serve(client));
			thread.IsBackground = true;
			thread.Start();
		}
	}

	static void Serve(TcpClient client)
	{
		Session session = new Session();
		session.Stream = client.GetStream();
		try
		{
			byte[] head = new byte[4];
			while (ReadFully(session.Stream, head))
			{
				byte[] body = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
				if (body.Length < 8 || !ReadFully(session.Stream, body))
					break;
				message_id id = (message_id)BinaryPrimitives.ReadInt32LittleEndian(body);
				Type type = typeof(message_id).Assembly.GetType("marble.gsf.chatting.protocol." + id);
				if (type == null)
					break;
				object request = s_serializer.Deserialize(new MemoryStream(body, 8, body.Length - 8), null, type);
				lock (s_lock)
					Handle(session, id.ToString(), request);
			}
		}
		catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
		{
		}
		lock (s_lock)
		{
			foreach (string kind in new List<string>(session.Rooms.Keys))
				Leave(session, kind);
		}
		client.Close();
	}

	static void Handle(Session session, string name, object request)
	{
		string answerName = name.Replace("_req", "_res");
		if (name == "ping_req")
		{
			Send(session, new ping_res { error_code = Code(0) });
			return;
		}
		if (name == "signin_req")
		{
			signin_req signIn = (signin_req)request;
			bool ok = !string.IsNullOrEmpty(signIn.user_id) && signIn.user_token != null && signIn.user_token.Length > 0;
			if (ok)
				session.UserID = signIn.user_id;
			Send(session, new signin_res { error_code = Code(ok ? 0 : ERROR_BAD_REQUEST) });
			return;
		}
		if (session.UserID == null)
		{
			Answer(answerName, session, ERROR_NOT_SIGNED_IN);
			return;
		}

		string kind = name.Substring(0, name.IndexOf('_'));
		switch (name.Substring(kind.Length))
		{
			case "_chatting_room_join_req":
				string room = kind == "zone" ? ((zone_chatting_room_join_req)request).zone_name
					: kind == "guild" ? ((guild_chatting_room_join_req)request).guild_id
					: kind == "channel" ? ((channel_chatting_room_join_req)request).channel_no.ToString() : null;
				if (string.IsNullOrEmpty(room))
				{
					Answer(answerName, session, room == null ? ERROR_NOT_SUPPORTED : ERROR_BAD_REQUEST);
					return;
				}
				Leave(session, kind);
				Join(session, kind, room);
				return;
			case "_chatting_room_chatting_req":
				if (kind == "multi")
					break;
				if (!session.Rooms.ContainsKey(kind))
				{
					Answer(answerName, session, ERROR_NOT_IN_ROOM);
					return;
				}
				chatting_message text = (chatting_message)request.GetType().GetField("chatting_msg").GetValue(request);
				Answer(answerName, session, 0);
				foreach (Session member in s_rooms[kind + ":" + session.Rooms[kind]])
					Send(member, Message(kind + "_chatting_room_chatting_ntf", "chatting_msg", text));
				return;
			case "_chatting_room_leave_req":
				if (kind == "multi")
					break;
				Answer(answerName, session, session.Rooms.ContainsKey(kind) ? 0 : ERROR_NOT_IN_ROOM);
				Leave(session, kind);
				return;
		}
		// Whispers and multi-player rooms are not kept by this stand-in.
		Answer(answerName, session, ERROR_NOT_SUPPORTED);
	}

	static void Join(Session session, string kind, string room)
	{
		string key = kind + ":" + room;
		List<Session> members;
		if (!s_rooms.TryGetValue(key, out members))
			s_rooms[key] = members = new List<Session>();
		members.Add(session);
		session.Rooms[kind] = room;
		object answer = Message(kind + "_chatting_room_join_res", "error_code", Code(0));
		SetRoomInfo(answer, kind);
		Send(session, answer);
		foreach (Session member in members)
		{
			object notice = Message(kind + "_chatting_room_join_ntf", null, null);
			if (member != session && notice != null)
			{
				SetRoomInfo(notice, kind);
				Send(member, notice);
			}
		}
	}

	static void Leave(Session session, string kind)
	{
		string room;
		if (!session.Rooms.TryGetValue(kind, out room))
			return;
		session.Rooms.Remove(kind);
		string key = kind + ":" + room;
		List<Session> members = s_rooms[key];
		members.Remove(session);
		if (members.Count == 0)
			s_rooms.Remove(key);
		foreach (Session member in members)
		{
			object notice = Message(kind + "_chatting_room_leave_ntf", null, null);
			if (notice != null)
				Send(member, notice);
		}
	}

	static error_code Code(int value)
	{
		return new error_code { value = value };
	}

	// A new message of the named class, with one field set (if named); null if the SDK has no such message.
	static object Message(string name, string field, object value)
	{
		Type type = typeof(message_id).Assembly.GetType("marble.gsf.chatting.protocol." + name);
		if (type == null)
			return null;
		object message = Activator.CreateInstance(type);
		if (field != null)
			type.GetField(field).SetValue(message, value);
		return message;
	}

	static void SetRoomInfo(object message, string kind)
	{
		System.Reflection.FieldInfo info = message.GetType().GetField(kind + "_chatting_room_info");
		if (info != null)
			info.SetValue(message, Activator.CreateInstance(info.FieldType));
	}

	static void Answer(string answerName, Session session, int value)
	{
		object answer = Message(answerName, "error_code", Code(value));
		if (answer != null)
			Send(session, answer);
	}

	static void Send(Session session, object message)
	{
		MemoryStream payload = new MemoryStream();
		s_serializer.Serialize(payload, message);
		byte[] frame = new byte[12 + payload.Length];
		BinaryPrimitives.WriteInt32LittleEndian(frame, 8 + (int)payload.Length);
		BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), (int)((protocol_message)message).msgid);
		payload.ToArray().CopyTo(frame, 12);
		try
		{
			session.Stream.Write(frame, 0, frame.Length);
		}
		catch (Exception e) when (e is IOException || e is ObjectDisposedException)
		{
		}
	}

	static bool ReadFully(Stream stream, byte[] buffer)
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
