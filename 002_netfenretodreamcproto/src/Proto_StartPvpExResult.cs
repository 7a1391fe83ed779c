/*
 * Carries the reply to a PvP start request: the required result code and notifications, then an
 * optional 64-bit token and an optional opponent PvpInfo message. This token shares its name with
 * the required token fields of Proto_FinishPvp and Proto_PvpStartInfoClear, but nothing here links
 * them. Six result codes run from 0 SUCCESS to 5 FAILURE_UNKNOWN; for example, a resultCode of 4
 * maps to FAILURE_EMPTY_OPPONENT.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_StartPvpExResult")]
  public class Proto_StartPvpExResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    /// <summary>
    /// Initialized empty so readers never see null here on a newly constructed reply.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    /// <summary>
    /// token is optional, so a zero token is not written and an absent one reads back as 0.
    /// </summary>
    private long _token = default(long);
    /// <summary>
    /// Stays at default(PvpInfo) when tag 4 is missing from the input, so test it before using its
    /// members.
    /// </summary>
    private PvpInfo _opponent = default(PvpInfo);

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

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long token
    {
      get { return _token; }
      set { _token = value; }
    }

    /// <summary>
    /// The nested message is written length-prefixed under tag 4 only when it differs from its
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"opponent", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PvpInfo))]
    public PvpInfo opponent
    {
      get { return _opponent; }
      set { _opponent = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// A resultCode of 1, for example, maps to FAILURE_ALREADY_BEFORE_START_INFO. Values outside 0
    /// to 5 still decode into the int property.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_ALREADY_BEFORE_START_INFO", Value = 1)]
      FAILURE_ALREADY_BEFORE_START_INFO = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_NOT_ENOUGH_CHALLENGE_COUNT", Value = 2)]
      FAILURE_NOT_ENOUGH_CHALLENGE_COUNT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_CONFIRM_ERROR", Value = 3)]
      FAILURE_CONFIRM_ERROR = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_EMPTY_OPPONENT", Value = 4)]
      FAILURE_EMPTY_OPPONENT = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_UNKNOWN", Value = 5)]
      FAILURE_UNKNOWN = 5
    }
  
  }
  
}
