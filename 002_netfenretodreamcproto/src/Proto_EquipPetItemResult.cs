/*
 * Defines a protobuf-net message with a required int resultCode at tag 1 and a repeated NotifyInfo
 * list at tag 2. The nested ResultCode enum names the codes 0 through 12. resultCode is declared
 * as int, so comparing it with the enum needs a cast, and a number outside 0 to 12 still reads
 * without error. Tags not in this contract are held in the extension object and written back on
 * reserialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EquipPetItemResult")]
    public class Proto_EquipPetItemResult : global::ProtoBuf.IExtensible
    {
        public Proto_EquipPetItemResult() {}
        
        private int _resultCode;
        /// <summary>
        /// Required, so SUCCESS reaches the wire as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Initialized empty, so a new instance returns an empty list rather than null. Each entry
        /// is one length-delimited field with key 0x12.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList means reading into an existing object discards the list it already had.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Supplies the lazily created store for unrecognised fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Codes are identified by number on the wire. FAILURE_NOT_ENOUGH_GOLD is 11 and
            /// FAILURE_UNKNOWN is 12, so appending new codes after 12 keeps existing peers decoding
            /// correctly.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
            public enum ResultCode
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
                SUCCESS = 0,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_EQUIP_SLOT", Value=1)]
                FAILURE_INVALID_EQUIP_SLOT = 1,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_JOB", Value=2)]
                FAILURE_INVALID_JOB = 2,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_LEVEL", Value=3)]
                FAILURE_INVALID_LEVEL = 3,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_HAVE_NOT_ITEM", Value=4)]
                FAILURE_HAVE_NOT_ITEM = 4,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_CANNOT_FOUND_INFO", Value=5)]
                FAILURE_CANNOT_FOUND_INFO = 5,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_USER_DATA_NOT_LOADED", Value=6)]
                FAILURE_USER_DATA_NOT_LOADED = 6,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_UID", Value=7)]
                FAILURE_INVALID_UID = 7,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_INVENTORY", Value=8)]
                FAILURE_NOT_ENOUGH_INVENTORY = 8,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_EQUIP_ITEM", Value=9)]
                FAILURE_INVALID_EQUIP_ITEM = 9,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_EMPTY_SLOT", Value=10)]
                FAILURE_NOT_EMPTY_SLOT = 10,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=11)]
                FAILURE_NOT_ENOUGH_GOLD = 11,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=12)]
                FAILURE_UNKNOWN = 12
            }
            
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
