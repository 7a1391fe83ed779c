// A guild member's rank, as the server sends it in GuildMemberInfo.Authority (a new member is 0).
public enum GuildAuthorityType
{
    GUILD_MEMBER = 0,
    GUILD_MASTER = 1,
    GUILD_ELDER = 2,
    GUILD_JOINT_MASTER = 3,
}
