// The engine's part: builds the start scene's root object and runs frames.
// Usage: dotnet run --project host [frames]   (no count: runs until the program quits)
using System;
using System.Threading;
using UnityEngine;

public static class GameHost
{
	// The start scene's root: "GameAPP" with the components Main, cLinkManager and cPacketManager take from it.
	// cPacketManager comes first (its Awake adds the packets), StateMachine before Main (Main.Awake takes it).
	public static GameObject BuildStartScene()
	{
		GameObject app = new GameObject("GameAPP");
		app.AddComponent<cPacketManager>();
		app.AddComponent<StateMachine>();
		app.AddComponent<cLinkManager>();
		app.AddComponent<Main>();
		return app;
	}

	public static void RunFrames(int frames, bool realTime)
	{
		for (int i = 0; (frames < 0 || i < frames) && !EngineLoop.QuitRequested; i++)
		{
			EngineLoop.RunFrame();
			if (realTime)
				Thread.Sleep(TimeSpan.FromSeconds(EngineLoop.FrameTime));
		}
	}

	static void Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : -1;
		BuildStartScene();
		RunFrames(frames, true);
		EngineLoop.Quit();
	}
}
