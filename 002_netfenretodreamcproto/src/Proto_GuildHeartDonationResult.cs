/*
 * Response to a heart donation, mapped to protobuf fields 1 to 4. It holds a result code drawn
 * from the six-value ResultCode enum, the NotifyInfo list, and two optional values,
 * guildHeartDonation and guildHeartDonationLeftSec. The optional pair carries DefaultValue 0, so
 * protobuf-net skips them when they are 0 and a reader cannot tell 0 from an omitted field.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

namespace net.fenreto.dreamc.proto {
  [global::System.Serializable, ProtoContract(Name=@"Proto_GuildHeartDonationResult")]
  public class Proto_GuildHeartDonationResult : IExtensible {
    /// <summary>
    /// Values run from 0 to 5, with FAILURE_UNKNOWN last; because resultCode is an int, numbers
    /// beyond 5 also deserialize without error.
    /// </summary>
    [ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
      [ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      [ProtoEnum(Name=@"FAILURE_GUILD_UID", Value=1)]
      FAILURE_GUILD_UID = 1,
      [ProtoEnum(Name=@"FAILURE_DONATION_COLLTIME", Value=2)]
      FAILURE_DONATION_COLLTIME = 2,
      [ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_HEART", Value=3)]
      FAILURE_NOT_ENOUGH_HEART = 3,
      [ProtoEnum(Name=@"FAILURE_MAX_GUILD_HEART", Value=4)]
      FAILURE_MAX_GUILD_HEART = 4,
      [ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=5)]
      FAILURE_UNKNOWN = 5,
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
    private int _guildHeartDonation;
    /// <summary>
    /// Omitted when 0, so a response that leaves it unset reads back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"guildHeartDonation", DataFormat = DataFormat.TwosComplement)]
    public int guildHeartDonation {
      get { return _guildHeartDonation; }
      set { _guildHeartDonation = value; }
    }
    private long _guildHeartDonationLeftSec;
    /// <summary>
    /// A long seconds count encoded as a plain varint; 0 is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(4, IsRequired = false, Name=@"guildHeartDonationLeftSec", DataFormat = DataFormat.TwosComplement)]
    public long guildHeartDonationLeftSec {
      get { return _guildHeartDonationLeftSec; }
      set { _guildHeartDonationLeftSec = value; }
    }
    private IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
