using Xunit;

[Collection("Program")]
public class PacketTests
{
	[Fact]
	public void LoginReachesTheServerAndItsResultComesBack()
	{
		PKT_LoginMobileResult result = (PKT_LoginMobileResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_LoginMobileResult);
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_LoginMobileResult, (packet, json) => { answered = packet == result; return 0; });

		cLinkManager.Instance.LoginMobile("guest-1", "token-1", 1, 0);

		Assert.True(StartedProgram.RunUntil(() => answered));
	}
}
