using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Mobile login with the platform key and token; cLinkManager.LoginMobile fills the payload.
/// </summary>
[AddComponentMenu("")]
public class PKT_LoginMobile : cProtoPacket<Proto_LoginMobile>
{
	public PKT_LoginMobile() : base(ePacketID.PKT_LoginMobile, ePacketID.PKT_LoginMobileResult, "loginmobile") { }
}
