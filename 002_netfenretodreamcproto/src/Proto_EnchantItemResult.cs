/*
 * Defines a protobuf-net message with a required int resultCode at tag 1, a repeated NotifyInfo
 * list at tag 2 and an optional bool isSuccess at tag 3. The nested ResultCode enum names the
 * codes 0 through 9. resultCode and isSuccess are separate fields, and nothing in this type keeps
 * them consistent with each other. Unknown fields go into the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EnchantItemResult")]
    public class Proto_EnchantItemResult : global::ProtoBuf.IExtensible
    {
        public Proto_EnchantItemResult() {}
        
        private int _resultCode;
        /// <summary>
        /// Required, so a 0 code is sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Empty rather than null on a new instance. Each entry becomes its own key-0x12
        /// length-delimited field.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList replaces existing entries when a read merges into a live object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }

        /// <summary>
        /// Optional with default false: false is not written and reads back as false when absent.
        /// True goes out as 18 01.
        /// </summary>
        private bool _isSuccess = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the unknown-field store, creating it only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// These numbers are the wire meaning. FAILURE_DUPLICATE_ITEM_UID must stay 8 and
            /// FAILURE_UNKNOWN 9 for peers to decode them the same way.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
            public enum ResultCode
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
                SUCCESS = 0,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_UID", Value=1)]
                FAILURE_INVALID_UID = 1,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ITEM_INDEX", Value=2)]
                FAILURE_INVALID_ITEM_INDEX = 2,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_MATERIAL_ITEM_INDEX", Value=3)]
                FAILURE_INVALID_MATERIAL_ITEM_INDEX = 3,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ENCHANT_POS", Value=4)]
                FAILURE_INVALID_ENCHANT_POS = 4,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_EQUIP_POS", Value=5)]
                FAILURE_INVALID_EQUIP_POS = 5,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ENCHANT_INFO", Value=6)]
                FAILURE_INVALID_ENCHANT_INFO = 6,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=7)]
                FAILURE_NOT_ENOUGH_GOLD = 7,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_DUPLICATE_ITEM_UID", Value=8)]
                FAILURE_DUPLICATE_ITEM_UID = 8,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=9)]
                FAILURE_UNKNOWN = 9
            }
            
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
