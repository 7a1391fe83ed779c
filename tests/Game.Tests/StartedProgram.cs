using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the program is started once, as the host starts it,
// with the game-server and chat-server stand-ins listening on 127.0.0.1:7100 and 7200, and the
// tests that use it take turns.
public class StartedProgram : IDisposable
{
	readonly Process m_GameServer = StartServer("GameServer", 7100);
	readonly Process m_ChatServer = StartServer("ChatServer", 7200);

	public StartedProgram()
	{
		GameHost.BuildStartScene();
		GameHost.RunFrames(3, false);
	}

	// Starts a stand-in beside the tests unless one already listens on its port.
	static Process StartServer(string name, int port)
	{
		if (Listening(port))
			return null;
		Process server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, name + ".dll") + "\" " + port) { RedirectStandardOutput = true });
		server.BeginOutputReadLine();	// its log is read and dropped, so a full pipe never blocks it
		for (int i = 0; i < 100 && !Listening(port); i++)
			Thread.Sleep(100);
		return server;
	}

	static bool Listening(int port)
	{
		try { using (new TcpClient("127.0.0.1", port)) return true; }
		catch (SocketException) { return false; }
	}

	// Runs frames until the condition holds (answers from the server arrive between frames).
	public static bool RunUntil(Func<bool> condition, int maxFrames = 300)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition()) return true;
			EngineLoop.RunFrame();
			Thread.Sleep(5);
		}
		return condition();
	}

	// Sends through the code's own request and runs frames until the result packet is answered.
	public static bool Answered(ePacketID result, Action send)
	{
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)result, (p, j) => { answered = true; return 0; });
		send();
		return RunUntil(() => answered);
	}

	public void Dispose()
	{
		foreach (Process server in new[] { m_GameServer, m_ChatServer })
			if (server != null && !server.HasExited) server.Kill();
	}
}

[CollectionDefinition("Program", DisableParallelization = true)]
public class ProgramCollection : ICollectionFixture<StartedProgram> { }
