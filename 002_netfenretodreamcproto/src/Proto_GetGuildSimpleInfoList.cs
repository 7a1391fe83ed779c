/*
 * Request message listing the guild ids to look up, sent as repeated protobuf field 1 of
 * TwosComplement varints.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GetGuildSimpleInfoList")]
  public class Proto_GetGuildSimpleInfoList : IExtensible {
    private List<long> _guildUids = new List<long>();
    /// <summary>
    /// Not packed, so each id carries its own tag; an empty list writes nothing and reads back as
    /// the initial empty list.
    /// </summary>
    [ProtoMember(1, Name=@"guildUids", DataFormat = DataFormat.TwosComplement, OverwriteList = true)]
    public List<long> guildUids {
      get { return _guildUids; }
      set { _guildUids = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
