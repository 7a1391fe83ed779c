/*
 * Defines the reply with a required resultCode, a notifyList and an optional takeMailUid. The
 * nested ResultCode enum gives SUCCESS as 0 and failures as 1 to 4.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeEnergyMailResult")]
  public class Proto_TakeEnergyMailResult : global::ProtoBuf.IExtensible
  {
    public Proto_TakeEnergyMailResult() {}

    private int _resultCode;
    /// <summary>
    /// The code is an int rather than the enum type, so reading never fails on a code outside 0 to
    /// 4. Cast before comparing.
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
    private long _takeMailUid;
    /// <summary>
    /// This is an optional long defaulting to 0, so a takeMailUid of 0 is not written and reads
    /// back as 0 when absent. A UID of 0 cannot be told apart from no UID.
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
    /// FAILURE_UNKNOWN is the highest value, at 4. The ProtoEnum Value on each member must equal
    /// its C# value for the wire number to match.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_FOUND", Value=1)]
      FAILURE_NOT_FOUND = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_INVENTORY_HEART", Value=2)]
      FAILURE_MAX_INVENTORY_HEART = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_DAILY_TAKE_ENERGY_MAIL", Value=3)]
      FAILURE_MAX_DAILY_TAKE_ENERGY_MAIL = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=4)]
      FAILURE_UNKNOWN = 4
    }
  
  }
  
}
