/*
 * Defines a protobuf-net message with one required 64-bit id, itemUid, at tag 1, plus an extension
 * store that carries unknown fields through a read and rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_DeleteItem")]
    public class Proto_DeleteItem : global::ProtoBuf.IExtensible
    {
        public Proto_DeleteItem() {}
        
        private long _itemUid;
        /// <summary>
        /// Required and TwosComplement: id 0 is still written as 08 00, and a negative id takes 10
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemUid
        {
            get { return _itemUid; }
            set { _itemUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
