/*
 * Response to the member-list query: result code, NotifyInfo list and GuildMemberInfo list as
 * protobuf fields 1, 2 and 3. The lists are initialized empty, so a message with no entries
 * deserializes to empty lists, not null, unless a setter later assigns null.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildMemberListResult")]
  public class Proto_GetGuildMemberListResult : IExtensible {
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
    }

    private int _resultCode;
    /// <summary>
    /// Plain int rather than the nested enum, so an unlisted code still reads; SUCCESS, 0, is the
    /// sole defined value and also what a new instance holds.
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
    private List<GuildMemberInfo> _memberList = new List<GuildMemberInfo>();
    /// <summary>
    /// OverwriteList means a merge into an existing object discards the old members instead of
    /// appending.
    /// </summary>
    [ProtoMember(3, Name=@"memberList", DataFormat = DataFormat.Default, OverwriteList = true)]
    public List<GuildMemberInfo> memberList {
      get { return _memberList; }
      set { _memberList = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
