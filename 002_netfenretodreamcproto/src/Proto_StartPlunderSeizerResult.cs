#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_StartPlunderSeizerResult")]
    public class Proto_StartPlunderSeizerResult : global::ProtoBuf.IExtensible
    {
        public Proto_StartPlunderSeizerResult() {}

        private int _resultCode;
        /// <summary>
        /// ZigZag maps signed values to small varints, so 3 (FAIL_PARTY_MAX) goes out as 6 and -1
        /// as 1. IsRequired makes the code get written even when it is 0 (SUCCESS).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Starts as an empty list, not null, so entries can be added without a check.
        /// OverwriteList makes deserialization replace this list instead of appending to what it
        /// already holds.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private long _token = default(long);
        /// <summary>
        /// While token equals 0, which the DefaultValue attribute names as its default, it is not
        /// written, so a reader cannot tell an unset token from a zero one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// Stays null unless the message carries field 4, and a null value is not written.
        /// </summary>
        private Pet _partyPet = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"partyPet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pet partyPet
        {
            get { return _partyPet; }
            set { _partyPet = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// resultCode is an int, so any number read from the wire fits in it; a value outside 0 to
        /// 6 matches none of these names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_NOT_FOUND_PARTY", Value=1)]
            FAIL_NOT_FOUND_PARTY = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_PARTY_EMPTY", Value=2)]
            FAIL_PARTY_EMPTY = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_PARTY_MAX", Value=3)]
            FAIL_PARTY_MAX = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_LIMIT_BATTLE_COUNT", Value=4)]
            FAIL_LIMIT_BATTLE_COUNT = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_ALREADY_PLAYING", Value=5)]
            FAIL_ALREADY_PLAYING = 5,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_WRONG_KEY_INFO", Value=6)]
            FAIL_WRONG_KEY_INFO = 6
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
