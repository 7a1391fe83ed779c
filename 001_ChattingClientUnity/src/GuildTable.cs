/*
 * Holds guild settings under the GuildTable XML root as plain integer fields, such as the creation
 * price, member and invite caps, and heart donations with their cooldowns.
 */
using System.Xml.Serialization;

[XmlRootAttribute( "GuildTable" )]
public class GuildTable : NonePropertyTable<GuildTable>
{
	public int CreateGuild_Price;

	public int GuildMember_MAX;

	public int GuildRequestInvite_MAX;
	public int GuildAgree_MAX;

	public int OneDayRequestInvite_MAX;

	public int	GuildReentrance_Time;

	public int GuildHeart_MAX;
	public int GuildHeartDonation_1;
	public int GuildHeartDonation_2;
	public int GuildHeartDonation_3;
	public int GuildHeartDonation_CoolTime1;
	public int GuildHeartDonation_CoolTime2;
	public int GuildHeartDonation_CoolTime3;
	public int GuildBuff_Heart;
	public int GuildBuff_CoolTime;

	public GuildTable()
	{
	}
}
