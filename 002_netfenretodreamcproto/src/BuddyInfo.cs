/*
 * A protobuf-net message of thirteen required fields, numbered 1 to 13. The int and long values
 * are ZigZag-encoded and the three strings are written as length-prefixed UTF-8. Undeclared fields
 * that arrive are kept in extensionObject through IExtensible.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuddyInfo")]
    public class BuddyInfo : global::ProtoBuf.IExtensible
    {
        public BuddyInfo() {}

        private long _userId;
        /// <summary>
        /// ZigZag maps 0→0, -1→1, 1→2 and -2→3, so a small negative value such as -1 fits in one
        /// varint byte instead of ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _nickName;
        /// <summary>
        /// DataFormat.Default writes a string's UTF-8 bytes with a length prefix; the backing field
        /// is null until it is set or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private int _petIndex;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds its default, so a 0 is
        /// still put on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"petIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petIndex
        {
            get { return _petIndex; }
            set { _petIndex = value; }
        }
        private int _petLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"petLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petLevel
        {
            get { return _petLevel; }
            set { _petLevel = value; }
        }
        private int _petEnchantLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"petEnchantLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int petEnchantLevel
        {
            get { return _petEnchantLevel; }
            set { _petEnchantLevel = value; }
        }
        private string _playerKey;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"playerKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerKey
        {
            get { return _playerKey; }
            set { _playerKey = value; }
        }
        private long _lastLoginPassSec;
        /// <summary>
        /// The three second counts, fields 7, 8 and 11, stay 64-bit, yet ZigZag keeps small values
        /// to a byte or two: 63 becomes 126, which is one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"lastLoginPassSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long lastLoginPassSec
        {
            get { return _lastLoginPassSec; }
            set { _lastLoginPassSec = value; }
        }
        private long _sendEnergyMailLeftSec;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"sendEnergyMailLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long sendEnergyMailLeftSec
        {
            get { return _sendEnergyMailLeftSec; }
            set { _sendEnergyMailLeftSec = value; }
        }
        private long _guildUid;
        /// <summary>
        /// Each field keeps its own number (9 here and 10 for guildName), so the declaration order
        /// in code does not affect the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long guildUid
        {
            get { return _guildUid; }
            set { _guildUid = value; }
        }
        private string _guildName;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private long _questReuseLeftSec;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"questReuseLeftSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long questReuseLeftSec
        {
            get { return _questReuseLeftSec; }
            set { _questReuseLeftSec = value; }
        }
        private int _seizerMarkGrade;
        /// <summary>
        /// seizerMarkGrade and seizerTrophy, fields 12 and 13, close the message; a new field needs
        /// a number above 13 so it does not clash with these.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"seizerMarkGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerMarkGrade
        {
            get { return _seizerMarkGrade; }
            set { _seizerMarkGrade = value; }
        }
        private int _seizerTrophy;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"seizerTrophy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerTrophy
        {
            get { return _seizerTrophy; }
            set { _seizerTrophy = value; }
        }
        /// <summary>
        /// extensionObject is created only when GetExtensionObject is called with createIfMissing
        /// true, which protobuf-net does when it meets a field number it does not know.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
