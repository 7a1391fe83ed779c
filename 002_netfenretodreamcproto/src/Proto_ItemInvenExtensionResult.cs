/*
 * Defines the reply with a required resultCode, a notifyList and an optional itemInvenSize. In the
 * nested ResultCode enum, 0 is SUCCESS and codes 1 to 4 describe failure cases.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_ItemInvenExtensionResult")]
  public class Proto_ItemInvenExtensionResult : global::ProtoBuf.IExtensible
  {
    public Proto_ItemInvenExtensionResult() {}

    private int _resultCode;
    /// <summary>
    /// Because the field is required, the value is always written, even for SUCCESS (0).
    /// FAILURE_MAX_INVEN (3) encodes as ZigZag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private int _itemInvenSize;
    /// <summary>
    /// This field is optional with a default of 0, so an itemInvenSize of 0 is not written and
    /// reads back as 0. Readers cannot tell an explicit 0 from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemInvenSize", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemInvenSize
    {
      get { return _itemInvenSize; }
      set { _itemInvenSize = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The resultCode property is an int, so this enum only names the values. Casting an unlisted
    /// number such as 9 yields an enum value with no name rather than an error.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GEM", Value=1)]
      FAILURE_NOT_ENOUGH_GEM = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=2)]
      FAILURE_NOT_ENOUGH_GOLD = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_INVEN", Value=3)]
      FAILURE_MAX_INVEN = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=4)]
      FAILURE_UNKNOWN = 4
    }
  
  }
  
}
