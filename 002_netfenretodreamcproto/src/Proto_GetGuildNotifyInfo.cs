/*
 * Request message naming the guild whose notify info is wanted, serialized by protobuf-net with
 * the id as required field 1.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildNotifyInfo")]
  public class Proto_GetGuildNotifyInfo : IExtensible {
    private long _guildUid;
    /// <summary>
    /// Required, so it is written even when 0 and field 1 is on the wire.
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
