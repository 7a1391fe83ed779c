#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 퀘스트 요청에 대한 결과 
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_StartQuestResult")]
  public class Proto_StartQuestResult : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Keeps unknown fields for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 퀘스트 시작에 대한 응답
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode { get; set; }

    /// <summary>
    /// Repeated field. With OverwriteList, decoding replaces the contents instead of appending.
    /// </summary>
    private scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> _notifyList = new scg::List<global::net.fenreto.dreamc.proto.NotifyInfo>();
    /// <summary>
    /// Decoding into an existing instance discards earlier notifications rather than accumulating
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = "notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList {
      // Can return null if a caller assigned null through the setter.
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    /// <summary>
    /// 검증 로직에 이용할 토큰, 퀘스트의 종료 시에 이용 
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long token { get; set; }

    /// <summary>
    /// 어떤 퀘스트 정보인지를 받아서 퀘스트 종료 REQ 시에 이용
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "questIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int questIndex { get; set; }

    /// <summary>
    /// 난입여부
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "isIntrusion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isIntrusion { get; set; }

    /// <summary>
    /// 파트너 펫 정보 (Boss퀘스트일 경우 Boss펫)
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "partyPet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::net.fenreto.dreamc.proto.Pet partyPet { get; set; }

    /// <summary>
    /// Extension store is created only on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Proto_StartQuestResult message type.</summary>
    [global::ProtoBuf.ProtoContract(Name = "ResultCode")]
    public enum ResultCode {
      /// <summary>
      /// Wire values for resultCode. Keep them stable. Values are scoped to this reply, so
      /// FAILURE_CONFIRM_ERROR 2 here and 2 in the finish-quest reply belong to different enums
      /// even though the name is shared.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 0)]
      SUCCESS = 0,
      /// <summary>
      /// 퀘스트 시작 가능 여부를 체크하여 퀘스트 시작이 불가능한 상황, 공개형 월드에서 주로 발생
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_CAN_NOT_BE_QUEST", Value = 1)]
      FAILURE_CAN_NOT_BE_QUEST = 1,
      /// <summary>
      /// 악의적으로 많은 퀘스트를 시도한것으로 의심 되는 상황, 한번에 1번씩만 퀘스트 요청 가능
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_CONFIRM_ERROR", Value = 2)]
      FAILURE_CONFIRM_ERROR = 2,
      /// <summary>
      /// 유효시간내에 종료된 인덱스가 아님
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_EXIST_INDEX", Value = 3)]
      FAILURE_NOT_EXIST_INDEX = 3,
      /// <summary>
      /// Activity 부족
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_ENOUGH_ACTIVITY", Value = 4)]
      FAILURE_NOT_ENOUGH_ACTIVITY = 4,
      /// <summary>
      /// 알 수 없는 에러
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 5)]
      FAILURE_UNKNOWN = 5,
      /// <summary>
      /// 펫빌린 유저 시간사용하고 있지 않음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_BUDDY_USER_USE_PET_TIME", Value = 6)]
      FAILURE_NOT_BUDDY_USER_USE_PET_TIME = 6,
    }
    #endregion
  }
}

#endregion Designer generated code
