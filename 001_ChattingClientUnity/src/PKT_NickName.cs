/*
 * Request whose base setup pairs it with the PKT_NickNameResult reply and the createnickname URL.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Sets the nickname.
/// </summary>
[AddComponentMenu("")]
public class PKT_NickName : cProtoPacket<Proto_CreateNickName>
{
	public PKT_NickName() : base(ePacketID.PKT_NickName, ePacketID.PKT_NickNameResult, "createnickname") { }
}
