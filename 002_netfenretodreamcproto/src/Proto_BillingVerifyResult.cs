/*
 * Returns a result code, a list of NotifyInfo messages and a list of VerifyTransactionResult
 * messages as a protobuf-net message, with a nested ResultCode enum that names 0 as SUCCESS. Both
 * lists start empty on a new instance. Reading into an existing instance replaces the lists rather
 * than appending to them. Only resultCode is required and written every time.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BillingVerifyResult")]
    public class Proto_BillingVerifyResult : global::ProtoBuf.IExtensible
    {
        public Proto_BillingVerifyResult() {}

        private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<NotifyInfo> notifyList
        {
            get { return _notifyList; }
            set { _notifyList = value; }
        }
        private global::System.Collections.Generic.List<VerifyTransactionResult> _transactionList = new global::System.Collections.Generic.List<VerifyTransactionResult>();
        /// <summary>
        /// Each VerifyTransactionResult is written as its own length-prefixed field 3 entry in list
        /// order, so a reader rebuilds the list in the same order. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"transactionList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<VerifyTransactionResult> transactionList
        {
            get { return _transactionList; }
            set { _transactionList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The value 0 is also the default of resultCode, so a new instance reports SUCCESS until
        /// the code is set.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
