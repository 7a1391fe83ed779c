/*
 * Defines a protobuf-net message with a required int resultCode at tag 1, a repeated NotifyInfo
 * list at tag 2 and an optional int index at tag 3. The nested ResultCode enum names the codes 0
 * through 6. resultCode is typed int, not ResultCode, so comparing it with an enum member needs a
 * cast. Tags the contract does not know are held in the extension object and written back out on
 * reserialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BuyItemResult")]
    public class Proto_BuyItemResult : global::ProtoBuf.IExtensible
    {
        public Proto_BuyItemResult() {}
        
        private int _resultCode;
        /// <summary>
        /// Required, so SUCCESS (0) is sent explicitly as 08 00 instead of being dropped as a
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Starts as an empty list, so a fresh instance returns an empty list rather than null.
        /// Each entry is written as its own length-delimited field with key 0x12, and an empty list
        /// writes nothing at all.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList makes deserializing into an existing instance replace the list rather than
        /// append to what it already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }

        /// <summary>
        /// Optional with default 0: a value of 0 is not written, and a message without tag 3 reads
        /// back as 0, so "absent" and "0" cannot be told apart.
        /// </summary>
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Gives protobuf-net the per-instance store for unrecognised fields, creating it on first
        /// use only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Only the numbers travel on the wire. Renumbering a member silently changes what a
            /// peer reads, for example 2 would stop meaning FAILURE_NOT_ENOUGH_HEART.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
            public enum ResultCode
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
                SUCCESS = 0,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ITEM_INDEX", Value=1)]
                FAILURE_INVALID_ITEM_INDEX = 1,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_HEART", Value=2)]
                FAILURE_NOT_ENOUGH_HEART = 2,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GOLD", Value=3)]
                FAILURE_NOT_ENOUGH_GOLD = 3,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GEM", Value=4)]
                FAILURE_NOT_ENOUGH_GEM = 4,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_INVENTORY", Value=5)]
                FAILURE_NOT_ENOUGH_INVENTORY = 5,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=6)]
                FAILURE_UNKNOWN = 6
            }
            
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
