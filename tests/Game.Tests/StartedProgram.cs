using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the program is started once, as the host starts it,
// with the game-server stand-in listening on 127.0.0.1:7100, and the tests that use it take turns.
public class StartedProgram : IDisposable
{
	readonly Process m_Server;

	public StartedProgram()
	{
		if (!Listening(7100))
		{
			m_Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + "\" 7100") { RedirectStandardOutput = true });
			for (int i = 0; i < 100 && !Listening(7100); i++)
				Thread.Sleep(100);
		}
		GameHost.BuildStartScene();
		GameHost.RunFrames(3, false);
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

	public void Dispose()
	{
		if (m_Server != null && !m_Server.HasExited) m_Server.Kill();
	}
}

[CollectionDefinition("Program", DisableParallelization = true)]
public class ProgramCollection : ICollectionFixture<StartedProgram> { }
