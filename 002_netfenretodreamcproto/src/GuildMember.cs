/*
 * Defines the GuildMember protobuf-net contract as seven scalar members with fixed tags and no
 * logic beyond property access. The serializer reads the ProtoMember attributes to map tag 1
 * guildUid through tag 7 msg. It encodes the six integer members as ZigZag varints and msg as a
 * length-delimited string. Fields with tags it does not declare are kept in extensionObject, so
 * they survive a later re-serialisation.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMember")]
    public class GuildMember : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer creates instances through this parameterless constructor and then assigns
        /// members by tag, so a member missing from the input keeps its CLR default.
        /// </summary>
        public GuildMember() {}

        private long _guildUid;
        /// <summary>
        /// Every member in this class has IsRequired = true, so a zero is still written: guildUid 0
        /// goes out as key 0x08 followed by 0x00 rather than being left off.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long guildUid
        {
            get { return _guildUid; }
            set { _guildUid = value; }
        }
        private long _userUid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userUid
        {
            get { return _userUid; }
            set { _userUid = value; }
        }
        private int _authority;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"authority", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int authority
        {
            get { return _authority; }
            set { _authority = value; }
        }
        private int _heartDonation;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"heartDonation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int heartDonation
        {
            get { return _heartDonation; }
            set { _heartDonation = value; }
        }
        private int _heartUse;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"heartUse", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int heartUse
        {
            get { return _heartUse; }
            set { _heartUse = value; }
        }
        private long _joinTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"joinTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long joinTime
        {
            get { return _joinTime; }
            set { _joinTime = value; }
        }
        private string _msg;
        /// <summary>
        /// msg has no initializer and starts as null; on the wire it is key 0x3A (tag 7, wire type
        /// 2), then a length, then UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        /// <summary>
        /// Holds fields read under tags other than 1 to 7. The ref in GetExtensionObject lets the
        /// helper create the holder on first demand, when createIfMissing is true, and store it
        /// here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
