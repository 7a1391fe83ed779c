/*
 * Requests PvP pet information as a protobuf message of two required fields: the isPvp flag under
 * tag 1 and a 64-bit userId under tag 2. Both are written on every send, so a zero userId still
 * goes out explicitly. Unknown incoming tags are kept for re-encoding.
 */
namespace net.fenreto.dreamc.proto
{
  using System;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPvpPetInfo")]
  public class Proto_GetPvpPetInfo : global::ProtoBuf.IExtensible
  {

    private bool _isPvp;
    private long _userId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isPvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isPvp
    {
      get { return _isPvp; }
      set { _isPvp = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
