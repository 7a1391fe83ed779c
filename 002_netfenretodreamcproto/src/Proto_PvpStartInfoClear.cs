/*
 * Sends a PvP start-info clear request with a required clear flag under tag 1 and a required
 * 64-bit token under tag 2. Because both fields are required, a false flag and a zero token are
 * still written explicitly rather than left out.
 */
namespace net.fenreto.dreamc.proto
{
  using System;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PvpStartInfoClear")]
  public class Proto_PvpStartInfoClear : global::ProtoBuf.IExtensible
  {

    private bool _clear;
    private long _token;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool clear
    {
      get { return _clear; }
      set { _clear = value; }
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
