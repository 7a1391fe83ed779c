/*
 * Defines the reply carrying a required result code, a notifyList and two optional counts,
 * mailCount and energyMailCount. The counts sit under tags 3 and 4 and are marked not required.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetExistMailResult")]
  public class Proto_GetExistMailResult : global::ProtoBuf.IExtensible
  {
    public Proto_GetExistMailResult() {}

    private int _resultCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    /// <summary>
    /// The list starts empty, so readers can iterate it without a null check when the sender wrote
    /// no entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private int _mailCount;
    /// <summary>
    /// This field is not required and has a DefaultValue of 0, so a count of 0 is left off the
    /// wire, and a reader that finds no tag 3 keeps 0. A missing field and a zero count look the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mailCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mailCount
    {
      get { return _mailCount; }
      set { _mailCount = value; }
    }
    private int _energyMailCount;
    /// <summary>
    /// The same rule as mailCount applies: a value of 5 is written as ZigZag 10, and a value of 0
    /// is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"energyMailCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energyMailCount
    {
      get { return _energyMailCount; }
      set { _energyMailCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0
    }
  
  }
  
}
