/*
 * Holds four required ZigZag members under tags 1 to 4, guildUid, authority, heartDonation and
 * heartDonationLeftSec, and no member that names a user. authority and heartDonation share names
 * with GuildMember but sit at tags 2 and 3 rather than 3 and 4, so each contract needs its own
 * decoder.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberInfoSelf")]
    public class GuildMemberInfoSelf : global::ProtoBuf.IExtensible
    {
        public GuildMemberInfoSelf() {}

        private long _guildUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long guildUid
        {
            get { return _guildUid; }
            set { _guildUid = value; }
        }
        private int _authority;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"authority", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int authority
        {
            get { return _authority; }
            set { _authority = value; }
        }
        private int _heartDonation;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"heartDonation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int heartDonation
        {
            get { return _heartDonation; }
            set { _heartDonation = value; }
        }
        private long _heartDonationLeftSec;
        /// <summary>
        /// This member and guildUid are the only longs here; the 64-bit ZigZag form sends 0 as 0
        /// and -1 as 1, one byte each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"heartDonationLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long heartDonationLeftSec
        {
            get { return _heartDonationLeftSec; }
            set { _heartDonationLeftSec = value; }
        }
        /// <summary>
        /// Keeps any tag other than 1 to 4 met while reading, so it is re-emitted unchanged on the
        /// next write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
