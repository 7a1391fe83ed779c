/*
 * Defines the reply carrying a required resultCode, a notifyList and two optional ints, itemIndex
 * and itemCount. The nested ResultCode enum names SUCCESS and eight failure codes numbered 1 to 8,
 * which callers compare against the int resultCode.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_LotteryResult")]
  public class Proto_LotteryResult : global::ProtoBuf.IExtensible
  {
    public Proto_LotteryResult() {}

    private int _resultCode;
    /// <summary>
    /// This field is required, so the code is written even when it is SUCCESS (0).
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
    private int _itemIndex;
    /// <summary>
    /// This field is not required and defaults to 0, so an itemIndex of 0 is never sent. A reader
    /// gets 0 both when the index is 0 and when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemIndex
    {
      get { return _itemIndex; }
      set { _itemIndex = value; }
    }
    private int _itemCount;
    /// <summary>
    /// The same optional rule as itemIndex applies: an itemCount of 3 is sent as ZigZag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemCount
    {
      get { return _itemCount; }
      set { _itemCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// FAILURE_UNKNOWN sits at 6, with codes 7 and 8 after it, so a code above FAILURE_UNKNOWN is
    /// still a named value. New codes need unused numbers, since renumbering changes what each int
    /// means to the other side.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_MACHINE_INDEX", Value=1)]
      FAILURE_INVALID_MACHINE_INDEX = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_PET_INDEX", Value=2)]
      FAILURE_INVALID_PET_INDEX = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=3)]
      FAILURE_NOT_ENOUGH_GOLD = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ENOUGH_GEM", Value=4)]
      FAILURE_ENOUGH_GEM = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ENOUGH_INVEN", Value=5)]
      FAILURE_ENOUGH_INVEN = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=6)]
      FAILURE_UNKNOWN = 6,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ENOUGH_HEART", Value=7)]
      FAILURE_ENOUGH_HEART = 7,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ITEM_INDEX", Value=8)]
      FAILURE_INVALID_ITEM_INDEX = 8
    }
  
  }
  
}
