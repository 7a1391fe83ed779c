/*
 * Returns a result code, a NotifyInfo list and four optional details (transaction id, product id,
 * amount and application id) as a protobuf-net message. Each optional field is left off the wire
 * while it equals its DefaultValue. A reader that finds an optional field absent keeps the
 * initializer, so an absent string reads as empty and an absent amount reads as 0. Only resultCode
 * is required and written every time.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BillingInitResult")]
    public class Proto_BillingInitResult : global::ProtoBuf.IExtensible
    {
        public Proto_BillingInitResult() {}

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
        private string _transactionId = "";
        /// <summary>
        /// Field numbers 3 to 6 are part of the wire contract. A peer that uses different numbers
        /// for these fields puts the values in the wrong property or skips them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"transactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }
        private string _productId = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        private int _amount = default(int);
        /// <summary>
        /// The default is 0, so an amount of exactly 0 is never sent and cannot be told apart from
        /// a missing amount. ZigZag writes -100 as 199.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private string _applicationId = "";
        /// <summary>
        /// The DefaultValue rule is the same as for the other strings: an empty applicationId is
        /// omitted, and a missing one reads back as an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"applicationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string applicationId
        {
            get { return _applicationId; }
            set { _applicationId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
        public enum ResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
