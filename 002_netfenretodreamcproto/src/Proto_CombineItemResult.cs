/*
 * Defines a protobuf-net message with a required int resultCode at tag 1 and a repeated NotifyInfo
 * list at tag 2. The nested ResultCode enum gives names to the codes 0 through 8. The property
 * stays an int, so a peer may send a number the enum lacks without breaking the read. Fields
 * outside the contract go to the extension object and are carried along when the message is
 * written again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_CombineItemResult")]
    public class Proto_CombineItemResult : global::ProtoBuf.IExtensible
    {
        public Proto_CombineItemResult() {}
        
        private int _resultCode;
        /// <summary>
        /// Required, so a SUCCESS of 0 is serialized rather than skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Initialized empty, so a fresh instance returns an empty list rather than null. Each
        /// element becomes one length-delimited field-2 entry with key 0x12, in list order.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// With OverwriteList, a merge into an existing object discards the old list contents
        /// instead of appending the incoming entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the lazily created store for unknown fields. Passing createIfMissing as false
        /// allows a null result when nothing was stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Values are fixed by their numbers on the wire, not by declaration order. Inserting a
            /// new code in the middle without keeping the numbers would shift FAILURE_UNKNOWN away
            /// from 8.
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
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_COMBINE_INFO", Value=4)]
                FAILURE_INVALID_COMBINE_INFO = 4,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_SLOT_MACHINE", Value=5)]
                FAILURE_INVALID_SLOT_MACHINE = 5,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=6)]
                FAILURE_NOT_ENOUGH_GOLD = 6,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ENCHANT_LEVEL", Value=7)]
                FAILURE_INVALID_ENCHANT_LEVEL = 7,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=8)]
                FAILURE_UNKNOWN = 8
            }
            
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
