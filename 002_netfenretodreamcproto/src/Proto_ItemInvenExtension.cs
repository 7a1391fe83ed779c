/*
 * Declares a field-less protobuf-net request. The explicit IExtensible implementation stores any
 * unrecognized fields, and creates that storage only when asked with createIfMissing set to true.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_ItemInvenExtension")]
  public class Proto_ItemInvenExtension : global::ProtoBuf.IExtensible
  {
    public Proto_ItemInvenExtension() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
