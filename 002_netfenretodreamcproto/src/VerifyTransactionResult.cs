/*
 * Defines a protobuf-net contract of five required fields numbered 1 to 5: a 64-bit transactionId,
 * the 32-bit result, itemAmt and marketId, and the string itemId. The integers use TwosComplement,
 * plain varints, so small non-negative values stay short while any negative value costs ten bytes.
 * Unknown fields are kept through the explicit IExtensible member, which creates the extension
 * holder only when asked to.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyTransactionResult")]
    public class VerifyTransactionResult : global::ProtoBuf.IExtensible
    {
        public VerifyTransactionResult() {}

        private long _transactionId;
        /// <summary>
        /// TwosComplement rather than ZigZag: 300 encodes as the two bytes AC 02, and -1 as ten
        /// bytes because it is sign-extended to 64 bits first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transactionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long transactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }
        private int _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _itemId;
        /// <summary>
        /// The Default format for a string means a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _itemAmt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"itemAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemAmt
        {
            get { return _itemAmt; }
            set { _itemAmt = value; }
        }
        private int _marketId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int marketId
        {
            get { return _marketId; }
            set { _marketId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
