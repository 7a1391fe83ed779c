/*
 * Carries a PvP finish message as two protobuf fields: a win flag under tag 1 and a 64-bit token
 * under tag 2. Both are marked IsRequired, so they are written on every send even when false or
 * zero. Fields with tags not declared here are kept and written back when the message is
 * re-encoded.
 */
namespace net.fenreto.dreamc.proto
{
  using System;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_FinishPvp")]
  public class Proto_FinishPvp : global::ProtoBuf.IExtensible
  {

    private bool _win;
    private long _token;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool win
    {
      get { return _win; }
      set { _win = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long token
    {
      get { return _token; }
      set { _token = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
