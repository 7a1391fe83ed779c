/*
 * Declares a protobuf-net request with no fields, so its serialized body is empty unless extension
 * data captured from an earlier read is written back.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetMailList")]
  public class Proto_GetMailList : global::ProtoBuf.IExtensible
  {
    public Proto_GetMailList() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
