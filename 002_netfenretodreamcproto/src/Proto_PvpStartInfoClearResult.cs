/*
 * Carries the reply to a clear of PvP start info, with only a required int result code and a list
 * of notifications. The nested ResultCode enum gives five outcomes: 0 for success and 1 to 4 for
 * failures. For example, a received resultCode of 2 corresponds to
 * FAILURE_NOT_HAVE_BEFORE_START_INFO.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_PvpStartInfoClearResult")]
  public class Proto_PvpStartInfoClearResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    /// <summary>
    /// Initialized empty so callers can iterate a freshly built or decoded reply without a null
    /// check.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }

    /// <summary>
    /// OverwriteList replaces, rather than extends, any list already on an instance being decoded
    /// into.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The numbers, not the names, travel in resultCode, so changing a value here changes how
    /// already-sent codes are read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND_BE_USER_INVEN", Value = 1)]
      FAILURE_NOT_FOUND_BE_USER_INVEN = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_HAVE_BEFORE_START_INFO", Value = 2)]
      FAILURE_NOT_HAVE_BEFORE_START_INFO = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_ENOUGH_GAM", Value = 3)]
      FAILURE_NOT_ENOUGH_GAM = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 4)]
      FAILURE_UNKNOWN = 4
    }
  
  }
  
}
