// Stand-in for the log SDK's NMLog: a game log line goes to the engine's log instead of a log server.
using System.Collections.Generic;
using UnityEngine;

public static class NMLog
{
	public static void SendGameLog(int logID, int detailID, string accountSeq, Dictionary<string, object> data)
	{
		Debug.Log("NMLog " + logID + "/" + detailID + " account " + accountSeq + ": " + Facebook.MiniJSON.Json.Serialize(data));
	}
}
