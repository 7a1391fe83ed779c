/*
 * Declares a request message with a single required 64-bit userUid, serialized as protobuf field
 * 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPetInventory")]
    public class Proto_GetPetInventory : global::ProtoBuf.IExtensible
    {
        public Proto_GetPetInventory() {}

        private long _userUid;
        /// <summary>
        /// Required, so the field is present in every encoded message. ZigZag keeps negative ids
        /// compact, with -5 encoded as 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userUid
        {
            get { return _userUid; }
            set { _userUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
