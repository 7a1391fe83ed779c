/*
 * Request message naming a user by id together with an isInvite flag, serialized by protobuf-net
 * as fields 1 and 2.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_InviteGuild")]
  public class Proto_InviteGuild : IExtensible {
    private long _userUid;
    [ProtoMember(1, IsRequired = true, Name=@"userUid", DataFormat = DataFormat.TwosComplement)]
    public long userUid {
      get { return _userUid; }
      set { _userUid = value; }
    }
    private bool _isInvite;
    /// <summary>
    /// Both fields are required, so a false flag and a 0 id are still written; the bool encodes as
    /// a one-byte varint.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"isInvite", DataFormat = DataFormat.Default)]
    public bool isInvite {
      get { return _isInvite; }
      set { _isInvite = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
