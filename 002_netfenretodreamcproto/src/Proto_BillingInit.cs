/*
 * Defines a protobuf-net message with three required fields: storeType under tag 1, marketID under
 * tag 2 and userIp under tag 3. Callers set the properties and pass the object to the protobuf-net
 * serializer, which reads the attributes to write or read the wire form.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BillingInit")]
  public class Proto_BillingInit : global::ProtoBuf.IExtensible
  {
    public Proto_BillingInit() {}
    
    private string _storeType;
    /// <summary>
    /// This field is required, so the string is written on every serialize, and tag 1 must stay the
    /// same for both sides to agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string storeType
    {
      get { return _storeType; }
      set { _storeType = value; }
    }
    private int _marketID;
    /// <summary>
    /// ZigZag keeps negative IDs short on the wire: 0 becomes 0, -1 becomes 1 and 1 becomes 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"marketID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int marketID
    {
      get { return _marketID; }
      set { _marketID = value; }
    }
    private string _userIp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"userIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userIp
    {
      get { return _userIp; }
      set { _userIp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
