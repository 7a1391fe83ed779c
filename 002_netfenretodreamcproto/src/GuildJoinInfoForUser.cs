/*
 * A protobuf-net contract for one guild join entry: a 64-bit guildUid, a 32-bit guildMark, a
 * guildName string, and 32-bit memberCount and requestType values, all required. Integers are
 * ZigZag varints and the string is length-prefixed UTF-8, and every member is written even at its
 * default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildJoinInfoForUser")]
    public class GuildJoinInfoForUser : global::ProtoBuf.IExtensible
    {
        public GuildJoinInfoForUser() {}

        private long _guildUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long guildUid
        {
            get { return _guildUid; }
            set { _guildUid = value; }
        }
        private int _guildMark;
        /// <summary>
        /// guildMark sits at field 2 here, while GuildInfoForUser uses 2 for guildName and 3 for
        /// guildMark, so the two messages do not share a layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guildMark", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int guildMark
        {
            get { return _guildMark; }
            set { _guildMark = value; }
        }
        private string _guildName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _memberCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"memberCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int memberCount
        {
            get { return _memberCount; }
            set { _memberCount = value; }
        }
        private int _requestType;
        /// <summary>
        /// requestType is an open int: the class accepts and passes through any value, and what
        /// each number means is left to the code that reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"requestType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int requestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
