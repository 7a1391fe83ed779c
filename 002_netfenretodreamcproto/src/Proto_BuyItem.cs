#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_BuyItem")]
    public class Proto_BuyItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when reading.
        /// </summary>
        public Proto_BuyItem() {}
        
        private int _itemIndex;
        /// <summary>
        /// Because the field is required, 0 is still written: key byte 0x08 then the varint, so
        /// index 5 goes out as 08 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
