#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 퀘스트 종료 결과
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_FinishQuestResult")]
  public class Proto_FinishQuestResult : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds fields this build does not recognise, so a message read from a newer peer can be
    /// written back without losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 퀘스트 종료 성공여부
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode { get; set; }

    /// <summary>
    /// 성공 응답 속성 
    /// </summary>
    private scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> _notifyList = new scg::List<global::net.fenreto.dreamc.proto.NotifyInfo>();
    /// <summary>
    /// OverwriteList makes deserialisation replace this list rather than append to it, so reading
    /// into a reused instance never keeps stale notifications. The field is repeated and may arrive
    /// empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = "notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList {
      // The getter returns whatever the setter stored. Assigning null here leaves callers with a
      // null list, so assign an empty list instead.
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    /// <summary>
    /// 퀘스트가 클리어 되었는지
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "isQuestClear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isQuestClear { get; set; }

    /// <summary>
    /// 보상 퀘스트 고유 번호 (BOOK_QUEST_MAX,index값 순서)
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "questClearNo", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] questClearNo { get; set; }

    /// <summary>
    /// 보상 경험치
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "rewardExp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int rewardExp { get; set; }

    /// <summary>
    /// 보상 골드
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "rewardGold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int rewardGold { get; set; }

    /// <summary>
    /// 보상 친밀도
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "rewardFriendHeart", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int rewardFriendHeart { get; set; }

    /// <summary>
    /// 보상 아이템(현재 퀘스트 보상은 최대 1개지만 향후 변경 가능하여 배열로 처리)
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::net.fenreto.dreamc.proto.SimpleItem rewardItem { get; set; }

    /// <summary>
    /// 난입 퀘스트 보상
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "intrusionReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::net.fenreto.dreamc.proto.SimpleItem intrusionReward { get; set; }

    /// <summary>
    /// 최초 클리어 보상
    /// </summary>
    private scg::List<global::net.fenreto.dreamc.proto.SimpleItem> _firstClearReward = new scg::List<global::net.fenreto.dreamc.proto.SimpleItem>();
    /// <summary>
    /// Repeated field with OverwriteList. Decoding replaces any items already present, and an
    /// absent field leaves the list empty rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name = "firstClearReward", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.SimpleItem> firstClearReward {
      get { return _firstClearReward; }
      set { _firstClearReward = value; }
    }

    /// <summary>
    /// 퀘스트 클리어 보상 캐릭터, CHARACTER_MAX
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "characterUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long characterUID { get; set; }

    /// <summary>
    /// 도감 완료 정보
    /// </summary>
    private scg::List<global::net.fenreto.dreamc.proto.NotifyPetBookComplete> _completePetBookList = new scg::List<global::net.fenreto.dreamc.proto.NotifyPetBookComplete>();
    /// <summary>
    /// Decoding replaces the list rather than merging into it, so pet book completions from an
    /// earlier reply are never carried over.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name = "completePetBookList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.NotifyPetBookComplete> completePetBookList {
      get { return _completePetBookList; }
      set { _completePetBookList = value; }
    }

    /// <summary>
    /// Lets protobuf-net create the extension store lazily. When createIfMissing is false it can
    /// return null, and no allocation happens for messages without unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Proto_FinishQuestResult message type.</summary>
    [global::ProtoBuf.ProtoContract(Name = "ResultCode")]
    public enum ResultCode {
      /// <summary>
      /// These numbers are the wire values carried in resultCode, which is a plain int. Renumbering
      /// or reusing a value changes what older peers read. The same name has a different number in
      /// other messages, for example FAILURE_UNKNOWN is 3 here but 5 in the start-quest reply, so
      /// never compare codes across message types.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 0)]
      SUCCESS = 0,
      /// <summary>
      /// 진행하고 있는 퀘스트가 아님
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_CAN_NOT_BE_QUEST", Value = 1)]
      FAILURE_CAN_NOT_BE_QUEST = 1,
      /// <summary>
      /// 퀘스트 종료 정보가 올바르지 않음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_CONFIRM_ERROR", Value = 2)]
      FAILURE_CONFIRM_ERROR = 2,
      /// <summary>
      /// 알 수 없는 에러
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 3)]
      FAILURE_UNKNOWN = 3,
      /// <summary>
      /// 잘못된 퀘스트 인덱스 정보
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_INVALID_QUEST_INDEX", Value = 4)]
      FAILURE_INVALID_QUEST_INDEX = 4,
      /// <summary>
      /// 잘못된 캐릭터
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_INVALID_CHARACTER", Value = 5)]
      FAILURE_INVALID_CHARACTER = 5,
      /// <summary>
      /// 퀘스트를 성공하지 못함
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_QUEST_CLEAR", Value = 6)]
      FAILURE_QUEST_CLEAR = 6,
      /// <summary>
      /// 잘못된 퀘스트 경험치
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_INVALID_QUEST_EXP", Value = 7)]
      FAILURE_INVALID_QUEST_EXP = 7,
      /// <summary>
      /// 잘못된 퀘스트 골드
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_INVALID_QUEST_GOLD", Value = 8)]
      FAILURE_INVALID_QUEST_GOLD = 8,
    }
    #endregion
  }
}

#endregion Designer generated code
