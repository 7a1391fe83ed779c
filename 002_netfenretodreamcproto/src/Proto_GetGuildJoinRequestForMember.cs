/*
 * Request message carrying one guild id as protobuf field 1, with unknown wire fields kept in the
 * extension object so they survive re-serialization.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildJoinRequestForMember")]
  public class Proto_GetGuildJoinRequestForMember : IExtensible {
    private long _guildUid;
    /// <summary>
    /// Required, so it is written even when 0; TwosComplement encodes negative ids as ten-byte
    /// varints.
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
