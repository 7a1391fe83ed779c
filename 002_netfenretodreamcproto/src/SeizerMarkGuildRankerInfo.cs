/*
 * Carries one guild's row in a ranking as a protobuf-net message: rank, guild mark, guild name,
 * member count and total trophies, all required and tagged 1 to 5. Unknown tags are kept in the
 * extension object for pass-through on re-encode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerMarkGuildRankerInfo")]
    public class SeizerMarkGuildRankerInfo : global::ProtoBuf.IExtensible
    {
        public SeizerMarkGuildRankerInfo() {}

        private int _rank;
        /// <summary>
        /// Rank leads at tag 1 here, unlike RankerInfo, which puts the user id first; required
        /// numeric fields go out even at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _guildMark;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guildMark", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int guildMark
        {
            get { return _guildMark; }
            set { _guildMark = value; }
        }
        private string _guildName;
        /// <summary>
        /// A length-prefixed UTF-8 string; as a required field it is written even when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _guildMemberCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"guildMemberCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int guildMemberCount
        {
            get { return _guildMemberCount; }
            set { _guildMemberCount = value; }
        }
        private int _totalTrophy;
        /// <summary>
        /// An int, so a total above 2,147,483,647 does not fit; ZigZag doubles positives, so 1000
        /// goes on the wire as 2000 in two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"totalTrophy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int totalTrophy
        {
            get { return _totalTrophy; }
            set { _totalTrophy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
