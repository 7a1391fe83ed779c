/*
 * Declares a protobuf-net message with no fields, so only its type carries meaning, and unknown
 * incoming fields are kept in the extension object so they survive a round trip.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetEnergyMailList")]
  public class Proto_GetEnergyMailList : global::ProtoBuf.IExtensible
  {
    public Proto_GetEnergyMailList() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
