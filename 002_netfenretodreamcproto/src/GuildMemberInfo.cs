/*
 * Carries the same two ids as GuildMember plus more: fifteen required members under tags 1 to 15.
 * Thirteen are ZigZag integers, and two, nickName and msg, are strings. Members with the same
 * names sit under different tags than in GuildMember, for example authority at 5 here against 3
 * there. Bytes written by one type must therefore not be decoded with the other. Tags outside the
 * declared set end up in extensionObject.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberInfo")]
    public class GuildMemberInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Instances start with every number at 0 and both strings null until the serializer or a
        /// caller assigns them.
        /// </summary>
        public GuildMemberInfo() {}

        private long _guildUid;
        /// <summary>
        /// A key is (tag &lt;&lt; 3) | wire type, so tags 1 to 15 each fit a one-byte key and this
        /// class uses every single-byte slot; a member added at tag 16 would need a two-byte key.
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
        private string _nickName;
        /// <summary>
        /// nickName is tag 3 with wire type 2, key 0x1A; the string is written as a length prefix
        /// plus UTF-8 bytes, so "ab" becomes 1A 02 61 62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private long _lastLoginPassSec;
        /// <summary>
        /// In 64-bit ZigZag form, lastLoginPassSec 3600 is sent as 7200, a two-byte varint, and -1
        /// is sent as 1 in a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lastLoginPassSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long lastLoginPassSec
        {
            get { return _lastLoginPassSec; }
            set { _lastLoginPassSec = value; }
        }
        private int _authority;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"authority", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int authority
        {
            get { return _authority; }
            set { _authority = value; }
        }
        private int _heartDonation;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"heartDonation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int heartDonation
        {
            get { return _heartDonation; }
            set { _heartDonation = value; }
        }
        private int _heartUse;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"heartUse", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int heartUse
        {
            get { return _heartUse; }
            set { _heartUse = value; }
        }
        private long _joinTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"joinTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long joinTime
        {
            get { return _joinTime; }
            set { _joinTime = value; }
        }
        private string _msg;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private int _seizerMarkGrade;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"seizerMarkGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerMarkGrade
        {
            get { return _seizerMarkGrade; }
            set { _seizerMarkGrade = value; }
        }
        private int _seizerTrophy;
        /// <summary>
        /// Int ZigZag maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 31). seizerTrophy 63 becomes 126 and
        /// fits in one varint byte, while 100 becomes 200 and needs two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"seizerTrophy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerTrophy
        {
            get { return _seizerTrophy; }
            set { _seizerTrophy = value; }
        }
        private int _leaderPetIndex;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"leaderPetIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int leaderPetIndex
        {
            get { return _leaderPetIndex; }
            set { _leaderPetIndex = value; }
        }
        private int _leaderPetLevel;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"leaderPetLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int leaderPetLevel
        {
            get { return _leaderPetLevel; }
            set { _leaderPetLevel = value; }
        }
        private int _leaderPetEnchantLevel;
        /// <summary>
        /// leaderPetEnchantLevel at tag 14 has key 0x70; because the member is required, a level of
        /// 0 still costs two bytes, 70 00, instead of nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"leaderPetEnchantLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int leaderPetEnchantLevel
        {
            get { return _leaderPetEnchantLevel; }
            set { _leaderPetEnchantLevel = value; }
        }
        private long _leaderPetLeftSec;
        /// <summary>
        /// The long ZigZag form (n &lt;&lt; 1) ^ (n &gt;&gt; 63) lets any long round-trip,
        /// including long.MinValue; long.MaxValue maps to 2^64 - 2 and costs ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"leaderPetLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long leaderPetLeftSec
        {
            get { return _leaderPetLeftSec; }
            set { _leaderPetLeftSec = value; }
        }
        /// <summary>
        /// Fields read under tags other than 1 to 15 are parked here and written back after the
        /// declared members on the next serialise.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
