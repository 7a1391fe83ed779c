/*
 * Request message carrying one guild id as required protobuf field 1, with unknown wire fields
 * kept in the extension object.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_JoinGuildImmadiately")]
  public class Proto_JoinGuildImmadiately : IExtensible {
    private long _guildUid;
    /// <summary>
    /// Required, so even a 0 id is written; the signed long is encoded as a plain varint.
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
