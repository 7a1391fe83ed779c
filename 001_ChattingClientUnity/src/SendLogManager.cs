using System.Collections.Generic;

/// <summary>
/// Sends one game log at a time: the caller fills HeadLogData (id, detail id, description) and
/// calls POST, which sends it under the signed-in user and starts a fresh record.
/// </summary>
public class SendLogManager
{
	static SendLogManager s_instance;
	public static SendLogManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new SendLogManager();
			return s_instance;
		}
	}

	public BaseLogData HeadLogData = new BaseLogData();

	public void POST()
	{
		BaseLogData log = HeadLogData;
		HeadLogData = new BaseLogData();

		if (cLinkManager.Instance != null)
			log.I_ChannelUserId = cLinkManager.Instance._UserUID.ToString();

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("I_GameCode", log.I_GameCode);
		data.Add("I_ChannelUserId", log.I_ChannelUserId);
		data.Add("I_PCSeq", log.I_PCSeq);
		data.Add("I_ConnectIP", log.I_ConnectIP);
		data.Add("I_LogDes", log.I_LogDes);
		NMLog.SendGameLog(log.I_LogId, log.I_LogDetailId, log.I_ChannelUserId, data);
	}
}
