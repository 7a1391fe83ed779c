// Stand-in for the game server: answers every packet with its result packet and an empty result message.
using System;
using System.Net;

// The client POSTs a packet's protobuf payload to /<PacketUrl> with the headers PacketID and
// ResultPacketID. The answer carries the same ResultPacketID header and an empty body, which the
// client decodes as a result message with default fields (result code 0). No data is made up.
// Usage: GameServer [port]   (default 7100, on 127.0.0.1)
static class Program
{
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
			if (request.HttpMethod != "POST" || string.IsNullOrEmpty(resultId))
				response.StatusCode = 400;
			else
			{
				response.AddHeader("ResultPacketID", resultId);
				response.ContentType = "application/octet-stream";
			}
			Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " PacketID=" + request.Headers["PacketID"] + " -> " + (resultId ?? "400"));
			response.ContentLength64 = 0;
			response.Close();
		}
	}
}
