using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Login by numeric user id; cLinkManager.SendLogin fills the payload.
/// </summary>
[AddComponentMenu("")]
public class PKT_Login : cProtoPacket<Proto_Login>
{
	public PKT_Login() : base(ePacketID.PKT_Login, ePacketID.PKT_LoginResult, "login") { }
}
