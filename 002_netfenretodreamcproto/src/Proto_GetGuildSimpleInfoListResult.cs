/*
 * Response to the guild-id lookup, mapped to protobuf fields 1 to 3: the result code, the
 * NotifyInfo list shared with the other responses here, and a list of GuildSimpleInfo entries.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildSimpleInfoListResult")]
  public class Proto_GetGuildSimpleInfoListResult : IExtensible {
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
    }

    /// <summary>
    /// Required int, written even when it is SUCCESS, 0; because it is not typed as ResultCode,
    /// unlisted values still read.
    /// </summary>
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
    private List<GuildSimpleInfo> _list = new List<GuildSimpleInfo>();
    /// <summary>
    /// OverwriteList makes a merge into an existing instance replace this list; an empty list is
    /// written as no field at all.
    /// </summary>
    [ProtoMember(3, Name=@"list", DataFormat = DataFormat.Default, OverwriteList = true)]
    public List<GuildSimpleInfo> list {
      get { return _list; }
      set { _list = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
