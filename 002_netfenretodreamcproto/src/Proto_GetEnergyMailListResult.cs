/*
 * Defines the reply message, which holds a required result code plus two repeated lists:
 * notifyList of NotifyInfo under tag 2 and energyMailList of EnergyMailInfo under tag 3.
 * protobuf-net fills these properties when it reads the bytes.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetEnergyMailListResult")]
  public class Proto_GetEnergyMailListResult : global::ProtoBuf.IExtensible
  {
    public Proto_GetEnergyMailListResult() {}

    private int _resultCode;
    /// <summary>
    /// The code is stored as a plain int rather than the nested ResultCode enum, so a code the enum
    /// lacks still deserializes. Compare against casts of the enum values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    /// <summary>
    /// OverwriteList makes deserialization replace the list rather than add to the one the field
    /// initializer created. An empty list writes no tag 2 entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private global::System.Collections.Generic.List<EnergyMailInfo> _energyMailList = new global::System.Collections.Generic.List<EnergyMailInfo>();
    /// <summary>
    /// Each EnergyMailInfo is written as its own tag 3 entry, and the list starts empty, so it is
    /// not null after construction.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"energyMailList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<EnergyMailInfo> energyMailList
    {
      get { return _energyMailList; }
      set { _energyMailList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0
    }
  
  }
  
}
