using System.Collections.Generic;

/// <summary>
/// The client's statistics wrapper: the report groups opened at start-up (GM, AJ, Mat) each get
/// every funnel event as one game log through the platform log SDK.
/// </summary>
public static class StatisticsManager
{
	public enum LogEvent
	{
		AppStart,
		PatchEnd,
		TutorialStart,
		ConnectFacebook,
		InviteFacebookFriend,
	}

	static readonly List<string> s_reports = new List<string>();
	static bool s_ajReal;

	public static void OpenReportForGM()
	{
		Open("GM");
	}

	// isReal: the AJ group reports to its live target only in the "real" zone.
	public static void OpenReportForAJ(bool isReal)
	{
		s_ajReal = isReal;
		Open("AJ");
	}

	public static void OpenReportForMat()
	{
		Open("Mat");
	}

	static void Open(string report)
	{
		if (!s_reports.Contains(report))
			s_reports.Add(report);
	}

	public static void EventHandler(LogEvent logEvent)
	{
		string user = string.Empty;
		if (cLinkManager.Instance != null)
			user = cLinkManager.Instance._UserUID.ToString();

		foreach (string report in s_reports)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("report", report);
			data.Add("event", logEvent.ToString());
			if (report == "AJ")
				data.Add("real", s_ajReal);
			NMLog.SendGameLog(0, (int)logEvent, user, data);
		}
	}
}
