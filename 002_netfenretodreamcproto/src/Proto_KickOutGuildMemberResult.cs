/*
 * Response to a kick-out, mapped to protobuf fields 1 to 3: a result code drawn from the six-value
 * ResultCode enum, the NotifyInfo list and an optional userUid.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_KickOutGuildMemberResult")]
  public class Proto_KickOutGuildMemberResult : IExtensible {
    /// <summary>
    /// Codes run from 0 to 5, with FAILURE_UNKNOWN last; resultCode is an int, so larger numbers
    /// still deserialize.
    /// </summary>
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      [ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1,
      [ProtoEnum(Name=@"FAILURE_USER_UID", Value=2)]
      FAILURE_USER_UID = 2,
      [ProtoEnum(Name=@"FAILURE_AUTHORITY", Value=3)]
      FAILURE_AUTHORITY = 3,
      [ProtoEnum(Name=@"FAILURE_MEMBER_COUNT", Value=4)]
      FAILURE_MEMBER_COUNT = 4,
      [ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=5)]
      FAILURE_UNKNOWN = 5,
    }

    private int _resultCode;
    /// <summary>
    /// Required, so SUCCESS, 0, is written rather than omitted.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = DataFormat.TwosComplement)]
    public int resultCode {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
    /// <summary>
    /// OverwriteList replaces the list when merging into an existing instance; an empty list writes
    /// no field.
    /// </summary>
    [ProtoMember(2, Name=@"notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private long _userUid;
    /// <summary>
    /// Optional with default 0, so a 0 id is skipped on write and reads back as 0, just like an
    /// absent field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"userUid", DataFormat = DataFormat.TwosComplement)]
    public long userUid {
      get { return _userUid; }
      set { _userUid = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
