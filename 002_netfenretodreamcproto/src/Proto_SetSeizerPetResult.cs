/*
 * Reply to the pet placement request. It holds a required result code, a NotifyInfo list, and five
 * optional fields: the character, tower, index and pet ids again, plus seizerPartyPetUid. Every
 * optional field defaults to 0, so zero values are not written and an absent field reads as 0. The
 * nested ResultCode enum names fourteen codes, SUCCESS = 0 and thirteen FAIL_ values from 1 to 13,
 * and the receiver maps resultCode onto it by cast.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_SetSeizerPetResult")]
    public class Proto_SetSeizerPetResult : global::ProtoBuf.IExtensible
    {
        public Proto_SetSeizerPetResult() {}

        private int _resultCode;
        /// <summary>
        /// A plain int on the wire. For example, 5 casts to ResultCode.FAIL_EXCEED_ASSIGN_POINT,
        /// while 14 or higher casts to an unnamed value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// Starts empty; OverwriteList swaps it out on read rather than adding to old entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private long _characterUid = default(long);
        /// <summary>
        /// An optional long with default 0, so a character id of 0 is omitted when sent and shows
        /// up as 0 on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"characterUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long characterUid
        {
            get { return _characterUid; }
            set { _characterUid = value; }
        }
        private int _towerId = default(int);
        /// <summary>
        /// This is field 4, while the request uses 2 for towerId; the numbers, not the names,
        /// decide how fields match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private int _arrayIndex = default(int);
        /// <summary>
        /// With a default of 0, index 0 is not written, so a reader cannot tell position 0 from a
        /// missing value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"arrayIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arrayIndex
        {
            get { return _arrayIndex; }
            set { _arrayIndex = value; }
        }
        private long _petUid = default(long);
        /// <summary>
        /// Field 6 in this class, versus 3 in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"petUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long petUid
        {
            get { return _petUid; }
            set { _petUid = value; }
        }
        private long _seizerPartyPetUid = default(long);
        /// <summary>
        /// Only this class carries seizerPartyPetUid. Like the other optional fields, it is dropped
        /// from the wire when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"seizerPartyPetUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long seizerPartyPetUid
        {
            get { return _seizerPartyPetUid; }
            set { _seizerPartyPetUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            /// <summary>
            /// The Value settings fix each code, and the wire carries only the number. Renumbering
            /// an entry changes how every reader interprets existing codes.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_NOT_OWNED_PET", Value=1)]
            FAIL_NOT_OWNED_PET = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_NOT_OPENED_TOWER", Value=2)]
            FAIL_NOT_OPENED_TOWER = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_WRONG_TOWER_TYPE", Value=3)]
            FAIL_WRONG_TOWER_TYPE = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_SAME_AS_ALREADY", Value=4)]
            FAIL_SAME_AS_ALREADY = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_EXCEED_ASSIGN_POINT", Value=5)]
            FAIL_EXCEED_ASSIGN_POINT = 5,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_EXCEED_LIFET_TIME", Value=6)]
            FAIL_EXCEED_LIFET_TIME = 6,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_NOT_OWNED_MONEY", Value=7)]
            FAIL_NOT_OWNED_MONEY = 7,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_EXIST_OTHER_DATA", Value=8)]
            FAIL_EXIST_OTHER_DATA = 8,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_UNKNOWN_PLAYER", Value=9)]
            FAIL_UNKNOWN_PLAYER = 9,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_NOT_WORKING_SEIZER", Value=10)]
            FAIL_NOT_WORKING_SEIZER = 10,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_EXCEED_CUR_ASSIGNED_POINT", Value=11)]
            FAIL_EXCEED_CUR_ASSIGNED_POINT = 11,

            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_ELAPSED_SEIZER_TOWER", Value=12)]
            FAIL_ELAPSED_SEIZER_TOWER = 12,

            /// <summary>
            /// 13 is the highest named code; any larger number cast to this enum is not one of its
            /// members.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FAIL_WAITING_SEIZER_TOWER", Value=13)]
            FAIL_WAITING_SEIZER_TOWER = 13
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
