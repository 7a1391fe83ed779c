using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using UnityEngine;

public delegate int HTTPPacketExecute(cPacket packet, string jsonpacket);

/// <summary>
/// Sends packets to the game server and hands each answer to its result packet. Lives on the
/// GameAPP object beside cLinkManager; every cPacket class is added there as a component in Awake.
/// A request is an HTTP POST of the protobuf payload to server + PacketUrl with the headers
/// PacketID and ResultPacketID; the answer body is the result payload, and its ResultPacketID
/// header (or the request's) names the result packet. A packet without a protobuf payload travels
/// as JSON instead (HTTPMarshall / HTTPUnmarshall), and its handlers get the JSON text; the
/// request's content type and Accept header tell the server which form it sends and reads.
/// Answers arrive on a worker thread and are dispatched from Update, on the frame loop.
/// </summary>
[AddComponentMenu("")]
public class cPacketManager : MonoBehaviour
{
	public const int PACKET_EXECUTE_COMPLETE = 0;

	public static cPacketManager Instance;

	static readonly HttpClient s_Http = new HttpClient();
	const string PROTOBUF = "application/x-protobuf";
	const string JSON = "application/json";

	// GAME_SERVER_URL, when set, wins over the address given by SetServerIPAndPort.
	string m_ServerIP = "127.0.0.1";
	string m_ServerPort = "7100";
	readonly string m_ServerUrlSetting = Environment.GetEnvironmentVariable("GAME_SERVER_URL");

	readonly GameProtocolSerializer m_Serializer = new GameProtocolSerializer();
	readonly Dictionary<uint, cPacket> m_Packets = new Dictionary<uint, cPacket>();
	readonly Dictionary<uint, List<HTTPPacketExecute>> m_Handlers = new Dictionary<uint, List<HTTPPacketExecute>>();
	readonly Dictionary<uint, cPacket.PacketActionDelegate> m_Reservations = new Dictionary<uint, cPacket.PacketActionDelegate>();
	readonly Dictionary<Type, HTTPPacketExecute> m_StaticHandles = new Dictionary<Type, HTTPPacketExecute>();
	readonly Queue<KeyValuePair<uint, byte[]>> m_Answers = new Queue<KeyValuePair<uint, byte[]>>();
	cPacket m_LastSent;

	void Awake()
	{
		if (Instance != null) return;
		Instance = this;

		// One instance of every packet class; an id set by two classes keeps the one named after it.
		foreach (Type t in typeof(cPacket).Assembly.GetTypes())
		{
			if (!t.IsSubclassOf(typeof(cPacket)) || t.IsAbstract || t.ContainsGenericParameters) continue;
			cPacket p = (cPacket)(GetComponent(t) ?? gameObject.AddComponent(t));
			if (p.PacketID == 0) continue;
			cPacket old;
			if (!m_Packets.TryGetValue(p.PacketID, out old) || t.Name == ((ePacketID)p.PacketID).ToString())
				m_Packets[p.PacketID] = p;
		}
	}

	public string ServerUrl
	{
		get
		{
			string url = string.IsNullOrEmpty(m_ServerUrlSetting) ? "http://" + m_ServerIP + ":" + m_ServerPort : m_ServerUrlSetting;
			return url.EndsWith("/") ? url : url + "/";
		}
	}

	public void SetServerIPAndPort(string ip, string port)
	{
		if (!string.IsNullOrEmpty(ip)) m_ServerIP = ip;
		if (!string.IsNullOrEmpty(port)) m_ServerPort = port;
	}

	public cPacket Allocate(uint id)
	{
		cPacket p;
		m_Packets.TryGetValue(id, out p);
		return p;
	}

	public T Allocate<T>(uint id) where T : cPacket
	{
		return Allocate(id) as T;
	}

	public void SendProto(cPacket packet)
	{
		if (packet == null) return;
		packet.PROTOMarshall();
		byte[] body = new byte[0];
		object payload = packet.getPayload();
		if (payload != null)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				m_Serializer.Serialize(ms, payload);
				body = ms.ToArray();
			}
		}
		else
		{
			JSONObject json = new JSONObject();
			packet.HTTPMarshall(ref json);
			body = Encoding.UTF8.GetBytes(json.ToString());
		}

		HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ServerUrl + (packet.PacketUrl ?? packet.GetType().Name));
		request.Content = new ByteArrayContent(body);
		request.Content.Headers.ContentType = new MediaTypeHeaderValue(payload != null ? PROTOBUF : JSON);
		cPacket result = Allocate(packet.ResultPacketID);
		request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(result != null && result.getPayload() == null ? JSON : PROTOBUF));
		request.Headers.Add("PacketID", packet.PacketID.ToString());
		request.Headers.Add("ResultPacketID", packet.ResultPacketID.ToString());
		m_LastSent = packet;
		uint resultId = packet.ResultPacketID;
		s_Http.SendAsync(request).ContinueWith(t =>
		{
			if (t.IsFaulted || !t.Result.IsSuccessStatusCode)
			{
				// No answer: the waiting panels' timeouts offer the retry.
				Debug.LogWarning("Packet " + packet.PacketUrl + " failed: " + (t.IsFaulted ? t.Exception.GetBaseException().Message : t.Result.StatusCode.ToString()));
				return;
			}
			IEnumerable<string> ids;
			uint id = resultId;
			if (t.Result.Headers.TryGetValues("ResultPacketID", out ids)) uint.TryParse(string.Join("", ids), out id);
			byte[] answer = t.Result.Content.ReadAsByteArrayAsync().Result;
			lock (m_Answers) m_Answers.Enqueue(new KeyValuePair<uint, byte[]>(id, answer));
		});
		ReservationAction(packet);
	}

	public void RetrySendPacket(cPacket packet)
	{
		// A result packet stands for the request last sent.
		SendProto(packet != null && packet.ResultPacketID != 0 ? packet : m_LastSent);
	}

	// Hands on the answers that were in when the frame began; one that comes in meanwhile (to a request
	// a handler sent) waits for the next frame, so the scripts that request added have started by then.
	void Update()
	{
		int count;
		lock (m_Answers) count = m_Answers.Count;
		for (; count > 0; count--)
		{
			KeyValuePair<uint, byte[]> answer;
			lock (m_Answers) answer = m_Answers.Dequeue();
			Receive(answer.Key, answer.Value);
		}
	}

	// Hands one answer (result packet id, encoded result message or JSON text) to its packet, handlers and panels.
	public void Receive(uint id, byte[] body)
	{
		cPacket packet = Allocate(id);
		if (packet == null)
		{
			Debug.LogWarning("No packet class for result " + id);
			RunReservation(id);
			return;
		}

		packet.PROTOClear();
		object payload = packet.getPayload();
		string json = string.Empty;
		// An empty body is an empty message: merging it changes nothing; as JSON it is an empty object.
		if (payload == null)
		{
			json = body.Length > 0 ? Encoding.UTF8.GetString(body) : "{}";
			packet.HTTPUnmarshall(new JSONObject(json));
		}
		else if (body.Length > 0)
		{
			using (MemoryStream ms = new MemoryStream(body))
				m_Serializer.Deserialize(ms, payload, payload.GetType());
		}
		packet.PROTOUnmarshall();
		packet.NotifyUnmarshall();

		int code = packet.getResultCode();
		if (!cPacket.ResultCodeUnmarshall(code))
		{
			packet.FailPacketAcition();
			return;
		}

		HTTPPacketExecute handle = StaticHandle(packet.GetType());
		if (handle != null)
			handle(packet, json);
		else
		{
			string func = "On" + packet.GetType().Name.Substring(4);
			cPacket.ActionEventPanel(id, func);
			hPacket.ActionEventPanel(id, func);
		}

		List<HTTPPacketExecute> handlers;
		if (m_Handlers.TryGetValue(id, out handlers))
		{
			foreach (HTTPPacketExecute h in handlers.ToArray())
			{
				UnityEngine.Object target = h.Target as UnityEngine.Object;
				if (h.Target is UnityEngine.Object && target == null) continue;
				h(packet, json);
			}
		}

		if (code == (int)cPacket.CoreResultCode.OK || code == (int)cPacket.CoreResultCode.OK_WITH_NODATA)
		{
			packet.PacketAction();
			packet.SendLog();
		}
		else
			packet.FailPacketAcition();
	}

	// A result class's own "static int HTTPHandle(cPacket, string)", which tells its panels.
	HTTPPacketExecute StaticHandle(Type t)
	{
		HTTPPacketExecute h;
		if (!m_StaticHandles.TryGetValue(t, out h))
		{
			MethodInfo mi = t.GetMethod("HTTPHandle", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
			h = mi == null ? null : (HTTPPacketExecute)Delegate.CreateDelegate(typeof(HTTPPacketExecute), mi, false);
			m_StaticHandles[t] = h;
		}
		return h;
	}

	public void AddHandler(uint id, HTTPPacketExecute handler)
	{
		List<HTTPPacketExecute> list;
		if (!m_Handlers.TryGetValue(id, out list))
			m_Handlers[id] = list = new List<HTTPPacketExecute>();
		if (!list.Contains(handler)) list.Add(handler);
	}

	// Actions run whenever a packet of the id is sent (requests) or answered (results).
	public void ReservationAction(uint id, cPacket.PacketActionDelegate action)
	{
		cPacket.PacketActionDelegate old;
		m_Reservations.TryGetValue(id, out old);
		m_Reservations[id] = (old - action) + action;
	}

	public void ReservationAction(cPacket packet)
	{
		RunReservation(packet.PacketID);
	}

	void RunReservation(uint id)
	{
		cPacket.PacketActionDelegate action;
		if (m_Reservations.TryGetValue(id, out action) && action != null) action();
	}

	public void ResetReservationPacketList()
	{
		m_Reservations.Clear();
	}

	public PKT_GetUserInfoResult GetUserInfoResult()
	{
		return Allocate<PKT_GetUserInfoResult>((uint)ePacketID.PKT_GetUserInfoResult);
	}

	public PKT_GetSeizerInfoResult GetSeizerInfoResult()
	{
		return Allocate<PKT_GetSeizerInfoResult>((uint)ePacketID.PKT_GetSeizerInfoResult);
	}

	public PKT_GetPetPvpInfoResult GetPetPvpInfoResult()
	{
		return Allocate<PKT_GetPetPvpInfoResult>((uint)ePacketID.PKT_GetPetPvpInfoResult);
	}

	public PKT_GetUnlimitedInfoResult GetUnlimitedInfoResult()
	{
		return Allocate<PKT_GetUnlimitedInfoResult>((uint)ePacketID.PKT_GetUnlimitedInfoResult);
	}

	public PKT_SelectCharacterResult SelectCharacterResult()
	{
		return Allocate<PKT_SelectCharacterResult>((uint)ePacketID.PKT_SelectCharacterResult);
	}

	public PKT_SelectCharacterResult GetSelectCharacterResult()
	{
		return SelectCharacterResult();
	}

	public PKT_CreateCharacterResult CreateCharacterResult()
	{
		return Allocate<PKT_CreateCharacterResult>((uint)ePacketID.PKT_CreateCharacterResult);
	}

	public CharacterDataInfo LeaderCharacterDataInfo()
	{
		return GetUserInfoResult().GetLeaderCharacterDataInfo();
	}

	public CharacterDataInfo GetCharacterDataInfo(int count)
	{
		return GetUserInfoResult().GetCharacterDataInfo(count);
	}

	// The pet pvp party from the last GetPetPvp answer becomes the user's pet pvp party.
	public void SetPetPvpInfo()
	{
		PKT_GetPetPvpResult pvp = Allocate<PKT_GetPetPvpResult>((uint)ePacketID.PKT_GetPetPvpResult);
		GetUserInfoResult().PetPvpPet = new List<long>(pvp.m_Pet);
	}
}
