/// <summary>
/// Holds a user's guild UID and an authority value; Clear zeroes only the UID, and PROTOUnmarshall
/// clears then copies guildUid from the proto, leaving Authority as it was.
/// </summary>
public class UserInfo2Guild
{
    private long m_guildUid;
    private int m_Authority;

    public UserInfo2Guild() { Clear(); }

    public void PROTOUnmarshall(net.fenreto.dreamc.proto.UserInfoGuild protoinfo)
    {
        Clear();

        m_guildUid = protoinfo.guildUid;
    }

    public void Clear()
    {
        m_guildUid = 0;
    }

    public long GuildUID
    {
        get { return m_guildUid; }
        set { m_guildUid = value; }
    }

    public int Authority
    {
        get { return m_Authority; }
        set { m_Authority = value; }
    }
}
