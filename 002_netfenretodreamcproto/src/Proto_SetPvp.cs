/*
 * Sends a PvP setting request made of a required int arrayIndex under tag 1 and a required 64-bit
 * petUid under tag 2. No range check is made on arrayIndex, so a negative index is encoded as a
 * ten-byte varint and passed on unchanged.
 */
namespace net.fenreto.dreamc.proto
{
  using System;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_SetPvp")]
  public class Proto_SetPvp : global::ProtoBuf.IExtensible
  {

    private int _arrayIndex;
    private long _petUid;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int arrayIndex
    {
      get { return _arrayIndex; }
      set { _arrayIndex = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long petUid
    {
      get { return _petUid; }
      set { _petUid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
