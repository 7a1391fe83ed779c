/*
 * Records one battle log entry as a protobuf-net message with twenty fields: a log number and
 * date, the tower's id and level, a battle state, resource amounts and a trophy count, the from
 * side's id, grade, nick, character index and pet lists, the to side's id and pet lists, and two
 * int flags. Sixteen scalar fields are required and go out on every encode, while the four pet
 * lists (tags 14, 15, 17 and 18) are repeated and write nothing when empty. Tags not declared here
 * are kept in the extension object, so a re-encode passes them through.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeizerBattleLog")]
    public class SeizerBattleLog : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Deserialization builds instances through this parameterless constructor, so each list
        /// field already holds an empty list before decoded elements are added.
        /// </summary>
        public SeizerBattleLog() {}

        private long _logIndex;
        /// <summary>
        /// Each required numeric field is written even at its default of 0, so an encoded log
        /// always carries those tags; ZigZag maps -1 to 1 and 2 to 4 before varint encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"logIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long logIndex
        {
            get { return _logIndex; }
            set { _logIndex = value; }
        }
        private long _battleDate;
        /// <summary>
        /// battleDate is a long like logIndex, fromUid and toUserUid; ZigZag keeps a long such as
        /// -1 at one byte instead of ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"battleDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long battleDate
        {
            get { return _battleDate; }
            set { _battleDate = value; }
        }
        private int _towerId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _towerLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"towerLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerLevel
        {
            get { return _towerLevel; }
            set { _towerLevel = value; }
        }
        private int _battleState;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"battleState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int battleState
        {
            get { return _battleState; }
            set { _battleState = value; }
        }
        private int _resourceId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"resourceId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resourceId
        {
            get { return _resourceId; }
            set { _resourceId = value; }
        }
        private int _mithril;
        /// <summary>
        /// Values 0 to 63 encode in one byte after ZigZag (63 becomes 126); 64 becomes 128 and
        /// needs two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mithril", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int mithril
        {
            get { return _mithril; }
            set { _mithril = value; }
        }
        private int _resource;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resource
        {
            get { return _resource; }
            set { _resource = value; }
        }
        private int _trophy;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int trophy
        {
            get { return _trophy; }
            set { _trophy = value; }
        }
        private long _fromUid;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"fromUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long fromUid
        {
            get { return _fromUid; }
            set { _fromUid = value; }
        }
        private int _fromMarkGrade;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"fromMarkGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int fromMarkGrade
        {
            get { return _fromMarkGrade; }
            set { _fromMarkGrade = value; }
        }
        private string _fromKaoNick;
        /// <summary>
        /// fromKaoNick is a length-prefixed UTF-8 string under tag 12; as a required field it is
        /// written even when it is the empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"fromKaoNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fromKaoNick
        {
            get { return _fromKaoNick; }
            set { _fromKaoNick = value; }
        }
        private int _fromCharacterIndex;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"fromCharacterIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int fromCharacterIndex
        {
            get { return _fromCharacterIndex; }
            set { _fromCharacterIndex = value; }
        }
        /// <summary>
        /// fromPetId and fromPetState are separate lists with nothing here tying their lengths
        /// together, so code that pairs them by position must check both counts. They are not
        /// packed, so each element goes out as its own tag 14 or 15 entry.
        /// </summary>
        private global::System.Collections.Generic.List<int> _fromPetId = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(14, Name=@"fromPetId", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> fromPetId
        {
            get { return _fromPetId; }
            set { _fromPetId = value; }
        }
        private global::System.Collections.Generic.List<int> _fromPetState = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(15, Name=@"fromPetState", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> fromPetState
        {
            get { return _fromPetState; }
            set { _fromPetState = value; }
        }
        private long _toUserUid;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"toUserUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long toUserUid
        {
            get { return _toUserUid; }
            set { _toUserUid = value; }
        }
        private global::System.Collections.Generic.List<int> _toPetId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The same rules hold for toPetId and toPetState under tags 17 and 18: independent
        /// lengths, one entry per element, and OverwriteList replacing rather than appending on a
        /// decode into an existing object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"toPetId", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> toPetId
        {
            get { return _toPetId; }
            set { _toPetId = value; }
        }
        private global::System.Collections.Generic.List<int> _toPetState = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(18, Name=@"toPetState", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> toPetState
        {
            get { return _toPetState; }
            set { _toPetState = value; }
        }
        private int _isUseTowerGuard;
        /// <summary>
        /// isUseTowerGuard and isRevenge are ints, not bools, and nothing here limits them to 0 and
        /// 1; under ZigZag a value of 1 goes on the wire as 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"isUseTowerGuard", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int isUseTowerGuard
        {
            get { return _isUseTowerGuard; }
            set { _isUseTowerGuard = value; }
        }
        private int _isRevenge;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"isRevenge", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int isRevenge
        {
            get { return _isRevenge; }
            set { _isRevenge = value; }
        }
        /// <summary>
        /// Created only when the library asks with createIfMissing true; it holds any tags beyond
        /// the twenty declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
