/*
 * Sends a PvP start request with two required fields: an isUseGem flag under tag 1 and the 64-bit
 * opponentUserId under tag 2. Both are always written, so an opponent id of 0 still appears on the
 * wire. Unknown received tags are kept in the extension store.
 */
namespace net.fenreto.dreamc.proto
{
  using System;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_StartPvpEx")]
  public class Proto_StartPvpEx : global::ProtoBuf.IExtensible
  {

    private bool _isUseGem;
    private long _opponentUserId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isUseGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isUseGem
    {
      get { return _isUseGem; }
      set { _isUseGem = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"opponentUserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long opponentUserId
    {
      get { return _opponentUserId; }
      set { _opponentUserId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
