/*
 * Defines a protobuf-net message with a required int resultCode at tag 1 and a repeated NotifyInfo
 * list at tag 2. The nested ResultCode enum names the codes 0 to 3. The field itself is an int, so
 * comparisons against the enum need a cast. Unknown fields land in the extension object and are
 * written back out.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_ConsumeItemResult")]
    public class Proto_ConsumeItemResult : global::ProtoBuf.IExtensible
    {
        public Proto_ConsumeItemResult() {}
        
        private int _resultCode;
        /// <summary>
        /// Required, so SUCCESS is transmitted as 08 00 rather than implied.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Empty by default rather than null. Each entry is a separate key-0x12 field on the wire.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList means reading into an existing instance drops its previous entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Only these numbers are sent on the wire, so FAILURE_UNKNOWN must keep the value 3
            /// for peers to agree.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
            public enum ResultCode
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
                SUCCESS = 0,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_ENOUGH_GEM", Value=1)]
                FAILURE_NOT_ENOUGH_GEM = 1,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_NOT_START_PET_PVP", Value=2)]
                FAILURE_NOT_START_PET_PVP = 2,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_UNKNOWN", Value=3)]
                FAILURE_UNKNOWN = 3
            }
            
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
