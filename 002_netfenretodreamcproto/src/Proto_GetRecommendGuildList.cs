/*
 * Request message holding a requestCount for recommended guilds, serialized by protobuf-net as
 * required field 1.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetRecommendGuildList")]
  public class Proto_GetRecommendGuildList : IExtensible {
    private int _requestCount;
    /// <summary>
    /// Required int sent as a plain varint, so a negative count takes ten bytes and 0 is still
    /// written.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"requestCount", DataFormat = DataFormat.TwosComplement)]
    public int requestCount {
      get { return _requestCount; }
      set { _requestCount = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
