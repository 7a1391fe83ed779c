// Not an outside type: the queue through which the platform and chat stand-ins answer on a later frame, as the SDKs answer asynchronously.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SdkCallbacks
{
	static readonly Queue<Action> s_queue = new Queue<Action>();
	static SdkCallbackRunner s_runner;

	// Queues an answer for a later frame. Call on the frame loop's thread.
	public static void Later(Action answer)
	{
		Ensure();
		Post(answer);
	}

	// Queues an answer from any thread; the runner must exist (Ensure).
	public static void Post(Action answer)
	{
		lock (s_queue)
			s_queue.Enqueue(answer);
	}

	// Creates the object that runs the queue each frame, again if a scene change or a script destroyed it.
	public static void Ensure()
	{
		if (s_runner == null)
		{
			GameObject go = new GameObject("SdkCallbacks");
			UnityEngine.Object.DontDestroyOnLoad(go);
			s_runner = go.AddComponent<SdkCallbackRunner>();
		}
	}

	// Runs the answers queued before this call; those they queue wait for the next frame.
	internal static void RunQueued()
	{
		int count;
		lock (s_queue)
			count = s_queue.Count;
		for (int i = 0; i < count; i++)
		{
			Action answer;
			lock (s_queue)
				answer = s_queue.Dequeue();
			answer();
		}
	}
}
