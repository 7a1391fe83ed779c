/*
 * Defines a protobuf-net message with a required int resultCode at tag 1, a repeated NotifyInfo
 * list at tag 2 and an optional int sellGold at tag 3. Its nested ResultCode enum has only the
 * codes 0 to 2. Since resultCode is an int, a number outside that range still deserializes without
 * error. Unknown tags are retained in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_DeleteMaterialItemResult")]
    public class Proto_DeleteMaterialItemResult : global::ProtoBuf.IExtensible
    {
        public Proto_DeleteMaterialItemResult() {}
        
        private int _resultCode;
        /// <summary>
        /// Required, so SUCCESS is written as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Starts empty rather than null. Each entry goes out as a separate length-delimited field
        /// with key 0x12.
        /// </summary>
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList makes a read into an existing object replace its list contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }

        /// <summary>
        /// Defaults to 0 and is omitted from the wire at that value, so a reader cannot tell 0 from
        /// absent.
        /// </summary>
        private int _sellGold = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sellGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sellGold
        {
            get { return _sellGold; }
            set { _sellGold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Only the numbers reach peers. Renumbering FAILURE_HAVE_NOT_ITEM from 1 would break
            /// agreement with them.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
            public enum ResultCode
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
                SUCCESS = 0,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_HAVE_NOT_ITEM", Value=1)]
                FAILURE_HAVE_NOT_ITEM = 1,
                    
                [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_INVALID_ITEM_INDEX", Value=2)]
                FAILURE_INVALID_ITEM_INDEX = 2
            }
            
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
