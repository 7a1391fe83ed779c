// The engine's part: builds the start scene's root objects and runs frames.
// Usage: dotnet run --project host [frames]   (no count: runs until the program quits)
using System;
using System.Threading;
using UnityEngine;

public static class GameHost
{
	// The start scene's roots: "GameAPP" with the components Main, cLinkManager and cPacketManager take from it
	// and the ChatClient the login and pause use, and "ResourceManager", which the tables load through.
	// "PlatformHelper", whose Awake the platform calls need, is GameAPP's child, found by its name: it keeps
	// the player's values over level loads, as GameAPP alone is kept (Main's DontDestroyOnLoad).
	// cPacketManager comes first (its Awake adds the packets), StateMachine before Main (Main.Awake takes it).
	public static GameObject BuildStartScene()
	{
		new GameObject("ResourceManager").AddComponent<ResourceManager>();
		GameObject app = new GameObject("GameAPP");
		GameObject platform = new GameObject("PlatformHelper");
		platform.transform.parent = app.transform;
		platform.AddComponent<PlatformHelper>();
		app.AddComponent<cPacketManager>();
		app.AddComponent<StateMachine>();
		app.AddComponent<cLinkManager>();
		app.AddComponent<Main>();
		app.AddComponent<ChatClient>();
		return app;
	}

	// Runs frames and prints each change of the game state.
	public static void RunFrames(int frames, bool realTime)
	{
		State shown = null;
		for (int i = 0; (frames < 0 || i < frames) && !EngineLoop.QuitRequested; i++)
		{
			EngineLoop.RunFrame();
			State current = global::Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
			if (current != shown)
				Debug.Log("[Host] frame " + Time.frameCount + ": game state " + (current == null ? "none" : current.GetType().Name));
			shown = current;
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
