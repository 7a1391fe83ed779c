/*
 * Request message carrying one int guildHeartDonation value as required protobuf field 1, plus an
 * extension object that keeps unknown fields.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GuildHeartDonation")]
  public class Proto_GuildHeartDonation : IExtensible {
    private int _guildHeartDonation;
    /// <summary>
    /// Required, so even 0 is written; negative values encode as ten-byte varints.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"guildHeartDonation", DataFormat = DataFormat.TwosComplement)]
    public int guildHeartDonation {
      get { return _guildHeartDonation; }
      set { _guildHeartDonation = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
