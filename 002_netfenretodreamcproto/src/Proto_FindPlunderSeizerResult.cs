#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 약탈 대상 상대찾기
  /// 
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_FindPlunderSeizerResult")]
  public class Proto_FindPlunderSeizerResult : global::ProtoBuf.IExtensible {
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
      // Returns whatever was last assigned, including null.
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    /// <summary>
    /// 결과 토큰
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long token { get; set; }

    /// <summary>
    /// 닉네임
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickName { get; set; } = "";

    /// <summary>
    /// 대상자 id
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "plunderUserId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long plunderUserId { get; set; }

    /// <summary>
    /// 대상자 표식 등급
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "plunderMarkGrade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int plunderMarkGrade { get; set; }

    /// <summary>
    /// 리소스 ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "plunderResourceId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int plunderResourceId { get; set; }

    /// <summary>
    /// 미스릴 양
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "plunderMithril", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int plunderMithril { get; set; }

    /// <summary>
    /// 트로피 양
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "plunderTrophy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int plunderTrophy { get; set; }

    /// <summary>
    /// 함정 정보
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "plunderTower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::net.fenreto.dreamc.proto.SeizerTower plunderTower { get; set; }

    /// <summary>
    /// 함정에 고용된 펫(몇 종류인지)_index
    /// </summary>
    private scg::List<global::net.fenreto.dreamc.proto.Pet> _plunderTowerPet = new scg::List<global::net.fenreto.dreamc.proto.Pet>();
    /// <summary>
    /// Decoding replaces the pets already in the list, so a reused result never mixes pets from two
    /// opponents. The list is empty, not null, when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name = "plunderTowerPet", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.Pet> plunderTowerPet {
      // Can return null if a caller assigned null.
      get { return _plunderTowerPet; }
      set { _plunderTowerPet = value; }
    }

    /// <summary>
    /// 게임에서 사용할 플레이어 키
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "plunderPlayerKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string plunderPlayerKey { get; set; } = "";

    /// <summary>
    /// 약탈 마지막시간(최초는 currenttime)
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "plunderLocalTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int plunderLocalTime { get; set; }

    /// <summary>
    /// Extension store is created only when requested.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Proto_FindPlunderSeizerResult message type.</summary>
    [global::ProtoBuf.ProtoContract(Name = "ResultCode")]
    public enum ResultCode {
      /// <summary>
      /// Wire values for resultCode in this reply. FAILURE_UNKNOWN is 11 here, so never map codes
      /// using another message's enum. Add new codes with new numbers rather than reusing old ones.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 0)]
      SUCCESS = 0,
      /// <summary>
      /// 캐릭터를 찾을 수 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_FOUND_CHARACTER", Value = 1)]
      FAILURE_NOT_FOUND_CHARACTER = 1,
      /// <summary>
      /// 표식 등급 정보를 찾을 수 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_FOUND_MARK_INFO", Value = 2)]
      FAILURE_NOT_FOUND_MARK_INFO = 2,
      /// <summary>
      /// 트로피 상자가 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_ENOUGH_TROPHY", Value = 3)]
      FAILURE_NOT_ENOUGH_TROPHY = 3,
      /// <summary>
      /// 에너지 부족
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_ENOUGH_ENERGY", Value = 4)]
      FAILURE_NOT_ENOUGH_ENERGY = 4,
      /// <summary>
      /// 찾을수 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_FOUND_MATCH_USER", Value = 5)]
      FAILURE_NOT_FOUND_MATCH_USER = 5,
      /// <summary>
      /// 골드 에너지 부족
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_GOLD_ENERGY", Value = 6)]
      FAILURE_NOT_GOLD_ENERGY = 6,
      /// <summary>
      /// 복수 상대가 보호시간임
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_REVENGE_USER_PROTECT_TIME", Value = 7)]
      FAILURE_REVENGE_USER_PROTECT_TIME = 7,
      /// <summary>
      /// 플레이 중인 대상자
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_REVENGE_USER_PLAY_GAME", Value = 8)]
      FAILURE_REVENGE_USER_PLAY_GAME = 8,
      /// <summary>
      /// 복수하기 시간이 아님
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_REVENGE_TIME_OVER", Value = 9)]
      FAILURE_NOT_REVENGE_TIME_OVER = 9,
      /// <summary>
      /// 캐릭터 초기화 되어 있지 않음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SEIZER_INIT", Value = 10)]
      FAILURE_NOT_SEIZER_INIT = 10,
      /// <summary>
      /// 알수 없는 오류
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 11)]
      FAILURE_UNKNOWN = 11,
    }
    #endregion
  }
}

#endregion Designer generated code
