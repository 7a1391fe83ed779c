/*
 * Carries five required strings about a purchase: transactionId, purchaseData, signature,
 * receiptData and marketTID. protobuf-net writes each one as a length-prefixed UTF-8 field. The
 * class passes them along without checking or changing them. Nothing sets these fields at
 * construction, so each stays null until it is assigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Purchase")]
    public class Purchase : global::ProtoBuf.IExtensible
    {
        public Purchase() {}

        private string _transactionId;
        /// <summary>
        /// Field 1; like the others here it has no initializer and starts as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string transactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }
        private string _purchaseData;
        /// <summary>
        /// Field 2, held as an opaque string and written exactly as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"purchaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchaseData
        {
            get { return _purchaseData; }
            set { _purchaseData = value; }
        }
        private string _signature;
        /// <summary>
        /// Field 3; kept next to purchaseData because both are carried as separate strings, and the
        /// class does not compare one with the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private string _receiptData;
        /// <summary>
        /// Field 4, required like the rest, so a caller that fills one store's data still has to
        /// assign a value here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"receiptData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string receiptData
        {
            get { return _receiptData; }
            set { _receiptData = value; }
        }
        private string _marketTID;
        /// <summary>
        /// Field 5, the last of the five required strings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"marketTID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string marketTID
        {
            get { return _marketTID; }
            set { _marketTID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
