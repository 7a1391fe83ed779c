/*
 * Declares a message contract with no fields of its own, so it serializes to an empty body; the
 * only state it holds is the extension holder, which keeps any unknown fields read from the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_ClientSave")]
    public class Proto_ClientSave : global::ProtoBuf.IExtensible
    {
        public Proto_ClientSave() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
