/*
 * Declares a response message with a required resultCode, a NotifyInfo list and two repeated int
 * lists, ItemID and itemCount, all handled by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPurchaseCountResult")]
    public class Proto_GetPurchaseCountResult : global::ProtoBuf.IExtensible
    {
        public Proto_GetPurchaseCountResult() {}

        private int _resultCode;
        /// <summary>
        /// This field is always written. The four values it can carry are listed in the nested
        /// enum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        /// <summary>
        /// OverwriteList makes the incoming entries replace any existing ones during
        /// deserialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private global::System.Collections.Generic.List<int> _ItemID = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// This is field 3, repeated and unpacked, so each id is a separate tagged entry (tag
        /// 0x18). ItemID 12 is written as varint 24.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        private global::System.Collections.Generic.List<int> _itemCount = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// This is field 4 with tag 0x20. Nothing in this class ties its length or order to ItemID,
        /// so any pairing by index depends on the code that fills both lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// resultCode holds these values as a plain int. Result_OutOfLimitCount (3) goes out as
        /// ZigZag 6.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"Result_Success", Value=0)]
            Result_Success = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"Result_Fail", Value=1)]
            Result_Fail = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"Result_NotExist", Value=2)]
            Result_NotExist = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"Result_OutOfLimitCount", Value=3)]
            Result_OutOfLimitCount = 3
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
