/*
 * Request message naming one user by id as required protobuf field 1, with unknown wire fields
 * kept in the extension object.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_KickOutGuildMember")]
  public class Proto_KickOutGuildMember : IExtensible {
    private long _userUid;
    /// <summary>
    /// Required, so a 0 id is still written, encoded as a plain varint.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"userUid", DataFormat = DataFormat.TwosComplement)]
    public long userUid {
      get { return _userUid; }
      set { _userUid = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
