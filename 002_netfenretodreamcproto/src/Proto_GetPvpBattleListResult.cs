/*
 * Describes the reply to a PvP battle list request: a required int result code, a notification
 * list, and an optional battleInfo message nested under tag 3. When tag 3 is absent from the
 * input, battleInfo stays at default(PvpBattleInfo), so check it before reading its members.
 * Compare the result code with the nested enum by casting, where 0 means SUCCESS.
 */
namespace net.fenreto.dreamc.proto
{
  using System;
  using System.Collections.Generic;

  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetPvpBattleListResult")]
  public class Proto_GetPvpBattleListResult : global::ProtoBuf.IExtensible
  {

    private int _resultCode;
    /// <summary>
    /// Initialized empty so callers can iterate without a null check on a new or decoded reply.
    /// </summary>
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    /// <summary>
    /// Stays at this default when the decoded input has no tag 3.
    /// </summary>
    private PvpBattleInfo _battleInfo = default(PvpBattleInfo);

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

    /// <summary>
    /// DefaultValue tells the serializer to skip writing battleInfo when it equals its default, so
    /// an unset value adds nothing to the encoded message. A set value is written as a
    /// length-prefixed nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"battleInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PvpBattleInfo))]
    public PvpBattleInfo battleInfo
    {
      get { return _battleInfo; }
      set { _battleInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The numbers, not the names, travel in resultCode. For example, a received 2 maps to
    /// FAILURE_CONFIRM_ERROR.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResultCode")]
    public enum ResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAIL_NOT_ENOUGH_USER", Value = 1)]
      FAIL_NOT_ENOUGH_USER = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"FAILURE_CONFIRM_ERROR", Value = 2)]
      FAILURE_CONFIRM_ERROR = 2
    }
  
  }
  
}
