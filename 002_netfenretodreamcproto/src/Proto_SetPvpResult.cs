/*
 * Carries the reply to a PvP set request: the required result code and notifications, then
 * optional arrayIndex and petUid fields named like those of Proto_SetPvp, plus petPvpHeaderPetUid.
 * Optional values at zero are not written, so a reply for index 0 leaves arrayIndex off the wire,
 * and the reader gets 0 back through the field default.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_SetPvpResult")]
  public class Proto_SetPvpResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    /// <summary>
    /// Starts empty, so a reply with no notifications still offers a non-null list after
    /// construction.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    private int _arrayIndex = default(int);
    private long _petUid = default(long);
    private long _petPvpHeaderPetUid = default(long);

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    /// <summary>
    /// arrayIndex is tag 3 here but tag 1 in Proto_SetPvp, so the two messages cannot be decoded as
    /// each other even though their field names match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int arrayIndex
    {
      get { return _arrayIndex; }
      set { _arrayIndex = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"petUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long petUid
    {
      get { return _petUid; }
      set { _petUid = value; }
    }

    /// <summary>
    /// Defaults to 0 and is written only when it holds a nonzero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"petPvpHeaderPetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long petPvpHeaderPetUid
    {
      get { return _petPvpHeaderPetUid; }
      set { _petPvpHeaderPetUid = value; }
    }

    /// <summary>
    /// Keeps tags this class does not declare for round-tripping; it is created lazily when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// There are five outcomes, from 0 SUCCESS to 4 FAILURE_UNKNOWN. For example, a resultCode of 2
    /// maps to FAILURE_DUPLICATE_EQUIP.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_FOUND", Value = 1)]
      FAILURE_NOT_FOUND = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_DUPLICATE_EQUIP", Value = 2)]
      FAILURE_DUPLICATE_EQUIP = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_CONFIRM_ERROR", Value = 3)]
      FAILURE_CONFIRM_ERROR = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 4)]
      FAILURE_UNKNOWN = 4
    }
  
  }
  
}
