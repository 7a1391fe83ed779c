/// <summary>
/// Holds one log entry's fields; the constructor sets the string fields to empty and both ids to
/// zero.
/// </summary>
public class BaseLogData
{
    public string I_GameCode;
    public int I_LogId;
    public int I_LogDetailId;
    public string I_ChannelUserId;
    public string I_PCSeq;
    public string I_LogDes;
    public string I_ConnectIP;

    public BaseLogData()
    {

        I_GameCode = string.Empty;
        I_LogId = 0;
        I_LogDetailId = 0;
        I_ChannelUserId = string.Empty;
        I_PCSeq = string.Empty;
        I_LogDes = string.Empty;
    }
}
