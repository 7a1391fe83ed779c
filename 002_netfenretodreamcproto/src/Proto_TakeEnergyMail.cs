/*
 * Defines a request with two required fields: the bool isAll under tag 1 and the long mailUID
 * under tag 2.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeEnergyMail")]
  public class Proto_TakeEnergyMail : global::ProtoBuf.IExtensible
  {
    public Proto_TakeEnergyMail() {}
    
    private bool _isAll;
    /// <summary>
    /// This field is required, so false is still written; protobuf-net sends the bool as a varint 0
    /// or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isAll
    {
      get { return _isAll; }
      set { _isAll = value; }
    }
    private long _mailUID;
    /// <summary>
    /// This field is also required, so a value is written even when isAll is true. Nothing here
    /// ties the two fields together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mailUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long mailUID
    {
      get { return _mailUID; }
      set { _mailUID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
