/*
 * Request message holding one guild id for a member-list query, serialized by protobuf-net as
 * required field 1.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildMemberList")]
  public class Proto_GetGuildMemberList : IExtensible {
    private long _guildUid;
    /// <summary>
    /// Being required, the id is written even when it is 0, so field 1 is present on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = DataFormat.TwosComplement)]
    public long guildUid {
      get { return _guildUid; }
      set { _guildUid = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
