/*
 * Defines the reply with a required overall resultCode, a notifyList, two lists named
 * resultCodeList and userIdList, and an optional sendEnergyMailLeftSec. The message itself does
 * not pair the two lists; any matching by position depends on whoever builds and reads it.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_SendEnergyMailResult")]
  public class Proto_SendEnergyMailResult : global::ProtoBuf.IExtensible
  {
    public Proto_SendEnergyMailResult() {}

    private int _resultCode;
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
    private global::System.Collections.Generic.List<int> _resultCodeList = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// These are repeated ints encoded with ZigZag. No length check ties this list to userIdList,
    /// so their counts can differ.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"resultCodeList", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public global::System.Collections.Generic.List<int> resultCodeList
    {
      get { return _resultCodeList; }
      set { _resultCodeList = value; }
    }
    private global::System.Collections.Generic.List<long> _userIdList = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// The list holds longs, so IDs beyond int range fit. An ID of -1 would go out as ZigZag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"userIdList", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public global::System.Collections.Generic.List<long> userIdList
    {
      get { return _userIdList; }
      set { _userIdList = value; }
    }
    private long _sendEnergyMailLeftSec;
    /// <summary>
    /// This is an optional long with a default of 0: a value of 0 is not sent, and an absent field
    /// reads as 0. A value of 30 goes out as ZigZag 60.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sendEnergyMailLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long sendEnergyMailLeftSec
    {
      get { return _sendEnergyMailLeftSec; }
      set { _sendEnergyMailLeftSec = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// This enum names int values for resultCode. The numbers 0 to 4 are wire values, so changing
    /// them changes what a stored int means to either side.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_ALREADY_SEND", Value=1)]
      FAILURE_ALREADY_SEND = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_MAX_MAIL", Value=2)]
      FAILURE_MAX_MAIL = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_UID", Value=3)]
      FAILURE_INVALID_UID = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=4)]
      FAILURE_UNKNOWN = 4
    }
  
  }
  
}
