/*
 * Defines a request whose only field is a repeated list of long user IDs under tag 1.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_SendEnergyMail")]
  public class Proto_SendEnergyMail : global::ProtoBuf.IExtensible
  {
    public Proto_SendEnergyMail() {}
    private global::System.Collections.Generic.List<long> _userIdList = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// Each ID is ZigZag encoded and written as a separate tag 1 entry, so an empty list sends no
    /// bytes for this field. OverwriteList replaces the list on read instead of extending it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"userIdList", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public global::System.Collections.Generic.List<long> userIdList
    {
      get { return _userIdList; }
      set { _userIdList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
