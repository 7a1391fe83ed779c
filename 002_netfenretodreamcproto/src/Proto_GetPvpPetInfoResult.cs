/*
 * Carries the reply to a PvP pet info request: the required result code and notifications, then an
 * optional userId, three optional old ranking figures, and a list of Pet messages. Scalars left at
 * zero are skipped when writing and read as zero when missing. The nested ResultCode enum defines
 * only SUCCESS, so a nonzero resultCode has no named meaning in this contract.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPvpPetInfoResult")]
  public class Proto_GetPvpPetInfoResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    private long _userId = default(long);
    /// <summary>
    /// oldRank, oldRankRate and oldPetPvpPoint are independent ints under tags 4 to 6. Nothing here
    /// relates them to each other or checks their ranges.
    /// </summary>
    private int _oldRank = default(int);
    private int _oldRankRate = default(int);
    private int _oldPetPvpPoint = default(int);
    /// <summary>
    /// petInfo is a repeated field. Each Pet is written as its own tag-7 entry in list order, and
    /// decoding rebuilds the entries in the same order.
    /// </summary>
    private global::System.Collections.Generic.List<Pet> _petInfo = new global::System.Collections.Generic.List<Pet>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"oldRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int oldRank
    {
      get { return _oldRank; }
      set { _oldRank = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"oldRankRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int oldRankRate
    {
      get { return _oldRankRate; }
      set { _oldRankRate = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"oldPetPvpPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int oldPetPvpPoint
    {
      get { return _oldPetPvpPoint; }
      set { _oldPetPvpPoint = value; }
    }

    /// <summary>
    /// OverwriteList makes a decode into an existing instance discard the pets it already holds
    /// rather than add the new ones after them. An empty list writes nothing for tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"petInfo", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public List<Pet> petInfo
    {
      get { return _petInfo; }
      set { _petInfo = value; }
    }

    /// <summary>
    /// Keeps undeclared tags so they survive re-encoding; it is allocated only when createIfMissing
    /// is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Only SUCCESS is defined, so casting a nonzero resultCode to this enum gives an unnamed value
    /// rather than throwing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0
    }
  
  }
  
}
