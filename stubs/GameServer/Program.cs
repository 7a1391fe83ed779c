// Stand-in for the game server: answers every packet with its result packet and an empty result message.
using System;
using System.Net;
using System.Text;

// The client POSTs a packet's protobuf payload to /<PacketUrl> with the headers PacketID and
// ResultPacketID; a packet without a protobuf payload is sent as JSON (Content-Type application/json),
// and a request whose result packet reads JSON says so in its Accept header. The answer carries the
// same ResultPacketID header and an empty message: an empty body, which the client decodes as a result
// message with default fields (result code 0), or the empty JSON object {} when the client reads JSON.
// No data is made up. Like a licence server, it refuses the app's secure-code checks (the APK and IPA
// checks, whose result is the secure-code auth result).
// Usage: GameServer [port]   (default 7100, on 127.0.0.1)
static class Program
{
	const string SECURE_CODE_AUTH_RESULT = "3920";	// ePacketID.PKT_GetMarbleSecureCodeAuthResult
	// Proto_GetMarbleSecureCodeAuthResult { resultCode = 2 }: field 1, zigzag varint 4 (FAILURE_SECURE_AUTH_FAIL).
	static readonly byte[] s_Refused = { 0x08, 0x04 };
	static readonly byte[] s_EmptyJson = Encoding.UTF8.GetBytes("{}");

	static void Main(string[] args)
	{
		string port = args.Length > 0 ? args[0] : "7100";
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("Game server stand-in listening on http://127.0.0.1:" + port + "/");

		while (listener.IsListening)
		{
			HttpListenerContext context = listener.GetContext();
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			string resultId = request.Headers["ResultPacketID"];
			byte[] body = new byte[0];
			if (request.HttpMethod != "POST" || string.IsNullOrEmpty(resultId))
				response.StatusCode = 400;
			else
			{
				response.AddHeader("ResultPacketID", resultId);
				if (resultId == SECURE_CODE_AUTH_RESULT)
					body = s_Refused;
				else if (Array.Exists(request.AcceptTypes ?? new string[0], t => t.StartsWith("application/json")))
					body = s_EmptyJson;
				response.ContentType = body == s_EmptyJson ? "application/json" : "application/x-protobuf";
			}
			Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " PacketID=" + request.Headers["PacketID"] + " (" + request.ContentType + ") -> " + (resultId ?? "400") + (body == s_Refused ? " refused" : string.Empty));
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}
	}
}
