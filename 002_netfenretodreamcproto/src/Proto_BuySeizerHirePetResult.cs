#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 함정에 고용한 펫 구매 요청
  /// 
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_BuySeizerHirePetResult")]
  public class Proto_BuySeizerHirePetResult : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Keeps unknown fields for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 성공시 0, 실패시 오류코드
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode { get; set; }

    /// <summary>
    /// 성공 응답 속성 
    /// </summary>
    private scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> _notifyList = new scg::List<global::net.fenreto.dreamc.proto.NotifyInfo>();
    /// <summary>
    /// Decoding replaces this list rather than appending to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = "notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList {
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    /// <summary>
    /// 구매후 갯수
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "buyCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int buyCount { get; set; }

    /// <summary>
    /// 구매한 펫ID_index
    /// </summary>
    private scg::List<int> _buyPetId = new scg::List<int>();
    /// <summary>
    /// Packed-free repeated ints in ZigZag form, so negative ids stay short: -1 encodes as 1 and 1
    /// as 2. OverwriteList discards any ids already present when decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = "buyPetId", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
    public scg::List<int> buyPetId {
      // Returns whatever was last assigned, including null.
      get { return _buyPetId; }
      set { _buyPetId = value; }
    }

    /// <summary>
    /// Extension store is created only when requested.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Proto_BuySeizerHirePetResult message type.</summary>
    [global::ProtoBuf.ProtoContract(Name = "ResultCode")]
    public enum ResultCode {
      /// <summary>
      /// Wire values for resultCode in this reply only. FAILURE_UNKNOWN is 9 here but 7 in the
      /// tower guard reply, so decode each code with its own message's enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 0)]
      SUCCESS = 0,
      /// <summary>
      /// 최대 구입 가능갯수
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_MAX_HIRE_PET_COUNT", Value = 1)]
      FAILURE_MAX_HIRE_PET_COUNT = 1,
      /// <summary>
      /// 고용 펫 정보를 찾을 수 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_FOUND_HIRE_PET_INFO", Value = 2)]
      FAILURE_NOT_FOUND_HIRE_PET_INFO = 2,
      /// <summary>
      /// 골드 부족
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_ENOUGH_GOLD", Value = 3)]
      FAILURE_NOT_ENOUGH_GOLD = 3,
      /// <summary>
      /// 보스펫 셋팅 여부
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SETTING_TOWER_BOSS_PET", Value = 4)]
      FAILURE_NOT_SETTING_TOWER_BOSS_PET = 4,
      /// <summary>
      /// 탑을 찾을 수 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_FOUND_TOWER", Value = 5)]
      FAILURE_NOT_FOUND_TOWER = 5,
      /// <summary>
      /// 고용 펫 세팅 되지 않음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SETTING_HIRE_PET", Value = 6)]
      FAILURE_NOT_SETTING_HIRE_PET = 6,
      /// <summary>
      /// 이미 가득참
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SETTING_HIRE_PET_STATUS", Value = 7)]
      FAILURE_NOT_SETTING_HIRE_PET_STATUS = 7,
      /// <summary>
      /// 캐릭터 초기화 되어 있지 않음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SEIZER_INIT", Value = 8)]
      FAILURE_NOT_SEIZER_INIT = 8,
      /// <summary>
      /// 알수 없는 오류
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 9)]
      FAILURE_UNKNOWN = 9,
    }
    #endregion
  }
}

#endregion Designer generated code
