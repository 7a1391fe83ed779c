/*
 * Response to the notify-info query, mapped to protobuf fields 1 to 5: a required result code, a
 * NotifyInfo list, two long update times and an existence flag. Fields 3 to 5 are optional and
 * have DefaultValue set to the type default. Protobuf-net therefore omits them when they are 0 or
 * false, and a reader sees the same 0 or false whether the sender set that value or left it out.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildNotifyInfoResult")]
  public class Proto_GetGuildNotifyInfoResult : IExtensible {
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
    }

    private int _resultCode;
    /// <summary>
    /// Plain int; the only defined code is SUCCESS, 0.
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
    private long _memberUpdateTime;
    /// <summary>
    /// Optional with default 0: a value of 0 is not written, so 0 cannot be told apart from an
    /// absent field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"memberUpdateTime", DataFormat = DataFormat.TwosComplement)]
    public long memberUpdateTime {
      get { return _memberUpdateTime; }
      set { _memberUpdateTime = value; }
    }
    private long _noticeUpdateTime;
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(4, IsRequired = false, Name=@"noticeUpdateTime", DataFormat = DataFormat.TwosComplement)]
    public long noticeUpdateTime {
      get { return _noticeUpdateTime; }
      set { _noticeUpdateTime = value; }
    }
    private bool _isExistGuildJoin;
    /// <summary>
    /// false is omitted on the wire in the same way; true encodes as a one-byte varint.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(5, IsRequired = false, Name=@"isExistGuildJoin", DataFormat = DataFormat.Default)]
    public bool isExistGuildJoin {
      get { return _isExistGuildJoin; }
      set { _isExistGuildJoin = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
