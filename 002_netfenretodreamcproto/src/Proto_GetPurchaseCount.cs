/*
 * Declares a request message holding a repeated list of int ItemID values, serialized by
 * protobuf-net as field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPurchaseCount")]
    public class Proto_GetPurchaseCount : global::ProtoBuf.IExtensible
    {
        public Proto_GetPurchaseCount() {}

        private global::System.Collections.Generic.List<int> _ItemID = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The list is not packed, so every element gets its own tag. For example, ItemID [5, 7]
        /// encodes as 0x08, 10, 0x08, 14. An empty list writes no bytes, and OverwriteList replaces
        /// the list on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
