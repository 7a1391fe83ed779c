/*
 * Defines the reply with a required resultCode, a notifyList of NotifyInfo and an optional
 * takeMailUid. Its nested ResultCode names SUCCESS and four failure codes.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeMailItemResult")]
  public class Proto_TakeMailItemResult : global::ProtoBuf.IExtensible
  {
    public Proto_TakeMailItemResult() {}

    private int _resultCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    /// <summary>
    /// The list is initialized empty, so it is not null after construction. With OverwriteList,
    /// reading a message replaces whatever list it holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private long _takeMailUid;
    /// <summary>
    /// Because of DefaultValue, this field is left off the wire when it is 0. A reader sees 0
    /// whether the sender wrote 0 or omitted it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"takeMailUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long takeMailUid
    {
      get { return _takeMailUid; }
      set { _takeMailUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// These numbers are the wire values of resultCode. Here FAILURE_CANNOT_FOUND is 2, while
    /// Proto_TakeEnergyMailResult uses 1 for FAILURE_NOT_FOUND, so codes from the two replies do
    /// not line up.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_INVENTORY", Value=1)]
      FAILURE_NOT_ENOUGH_INVENTORY = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_CANNOT_FOUND", Value=2)]
      FAILURE_CANNOT_FOUND = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ITEM", Value=3)]
      FAILURE_INVALID_ITEM = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=4)]
      FAILURE_UNKNOWN = 4
    }
  
  }
  
}
