/*
 * Response to Proto_JoinGuildImmadiately, mapped to protobuf fields 1 to 4. It holds a result code
 * drawn from the eight-value ResultCode enum, the NotifyInfo list, an optional guild name and an
 * optional rejoinLeftSec count. The optional fields have DefaultValue set to an empty string and
 * 0. Protobuf-net omits them at those values, so a reader gets the same result whether they were
 * set to those values or left out.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_JoinGuildImmadiatelyResult")]
  public class Proto_JoinGuildImmadiatelyResult : IExtensible {
    /// <summary>
    /// Codes run from 0 to 7; resultCode stays an int, so an out-of-range number still deserializes
    /// and is left for the reader to handle.
    /// </summary>
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      [ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1,
      [ProtoEnum(Name=@"FAILURE_USER_UID", Value=2)]
      FAILURE_USER_UID = 2,
      [ProtoEnum(Name=@"FAILURE_ALREADY_GUILD", Value=3)]
      FAILURE_ALREADY_GUILD = 3,
      [ProtoEnum(Name=@"FAILURE_DAILY_RE_JOIN_GUILD", Value=4)]
      FAILURE_DAILY_RE_JOIN_GUILD = 4,
      [ProtoEnum(Name=@"FAILURE_NOT_FOUND", Value=5)]
      FAILURE_NOT_FOUND = 5,
      [ProtoEnum(Name=@"FAILURE_MAX_MEMBER_COUNT", Value=6)]
      FAILURE_MAX_MEMBER_COUNT = 6,
      [ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=7)]
      FAILURE_UNKNOWN = 7,
    }

    private int _resultCode;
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
    /// <summary>
    /// Initialized to an empty string, matching DefaultValue, so an unset name is skipped on write
    /// and a missing one reads back empty, not null.
    /// </summary>
    private string _guildName = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.Default)]
    public string guildName {
      get { return _guildName; }
      set { _guildName = value; }
    }
    private long _rejoinLeftSec;
    /// <summary>
    /// Long seconds value; 0 is omitted and cannot be told apart from an absent field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(4, IsRequired = false, Name=@"rejoinLeftSec", DataFormat = DataFormat.TwosComplement)]
    public long rejoinLeftSec {
      get { return _rejoinLeftSec; }
      set { _rejoinLeftSec = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
