/*
 * Response to an invite, holding a result code drawn from the ten-value ResultCode enum, the
 * NotifyInfo list, and optional userUid and isInvite as protobuf fields 3 and 4. In the request
 * those two fields are required, but here they are optional with type defaults. A 0 id or a false
 * flag is therefore not written, and it reads back the same as an absent field.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_InviteGuildResult")]
  public class Proto_InviteGuildResult : IExtensible {
    /// <summary>
    /// Codes run from 0 to 9, with FAILURE_UNKNOWN highest; since resultCode is a plain int, values
    /// outside this range still deserialize.
    /// </summary>
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      [ProtoEnum(Name=@"FAILURE_USER_UID", Value=1)]
      FAILURE_USER_UID = 1,
      [ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=2)]
      FAILURE_GUILD_UID = 2,
      [ProtoEnum(Name=@"FAILURE_AUTHORITY", Value=3)]
      FAILURE_AUTHORITY = 3,
      [ProtoEnum(Name=@"FAILURE_MAX_INVATE_COUNT", Value=4)]
      FAILURE_MAX_INVATE_COUNT = 4,
      [ProtoEnum(Name=@"FAILURE_WAIT_REQUEST_COUNT", Value=5)]
      FAILURE_WAIT_REQUEST_COUNT = 5,
      [ProtoEnum(Name=@"FAILURE_ALREADY_REQEST", Value=6)]
      FAILURE_ALREADY_REQEST = 6,
      [ProtoEnum(Name=@"FAILURE_MAX_DAILY_REQUEST", Value=7)]
      FAILURE_MAX_DAILY_REQUEST = 7,
      [ProtoEnum(Name=@"FAILURE_ALREADY_GUILD", Value=8)]
      FAILURE_ALREADY_GUILD = 8,
      [ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=9)]
      FAILURE_UNKNOWN = 9,
    }

    private int _resultCode;
    /// <summary>
    /// Required, so SUCCESS, 0, is written explicitly rather than left implicit.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = DataFormat.TwosComplement)]
    public int resultCode {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
    [ProtoMember(2, Name=@"notifyList", DataFormat = DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private long _userUid;
    /// <summary>
    /// Optional with default 0: a 0 id is skipped on write, so the reader sees 0 either way.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"userUid", DataFormat = DataFormat.TwosComplement)]
    public long userUid {
      get { return _userUid; }
      set { _userUid = value; }
    }
    private bool _isInvite;
    /// <summary>
    /// Same rule for the flag: false is not written and reads back as false.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(4, IsRequired = false, Name=@"isInvite", DataFormat = DataFormat.Default)]
    public bool isInvite {
      get { return _isInvite; }
      set { _isInvite = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
