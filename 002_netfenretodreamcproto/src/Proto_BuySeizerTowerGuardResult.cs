#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 탑 보스펫 구매
  /// 
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_BuySeizerTowerGuardResult")]
  public class Proto_BuySeizerTowerGuardResult : global::ProtoBuf.IExtensible {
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
    /// Decoding replaces this list rather than appending to it, so a reused instance holds only the
    /// latest notifications.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = "notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public scg::List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList {
      // Can return null if null was assigned.
      get { return _notifyList; }
      set { _notifyList = value; }
    }

    /// <summary>
    /// Extension store is created only when requested.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Proto_BuySeizerTowerGuardResult message type.</summary>
    [global::ProtoBuf.ProtoContract(Name = "ResultCode")]
    public enum ResultCode {
      /// <summary>
      /// Wire values for resultCode. Keep the numbers fixed, since peers compare the raw int.
      /// FAILURE_NOT_SEIZER_INIT is 6 here but 8 in the hire-pet reply.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 0)]
      SUCCESS = 0,
      /// <summary>
      /// 탑을 찾을 수 없음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_FOUND_TOWER", Value = 1)]
      FAILURE_NOT_FOUND_TOWER = 1,
      /// <summary>
      /// 보스펫을 설치 해야 함
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SETTING_TOWER_GUARD", Value = 2)]
      FAILURE_NOT_SETTING_TOWER_GUARD = 2,
      /// <summary>
      /// 보스펫 설치 상태가 아님
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SETTING_TOWER_GUARD_STATUS", Value = 3)]
      FAILURE_NOT_SETTING_TOWER_GUARD_STATUS = 3,
      /// <summary>
      /// 보스펫 최대 구매
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_MAX_TOWER_GUARD_COUNT", Value = 4)]
      FAILURE_MAX_TOWER_GUARD_COUNT = 4,
      /// <summary>
      /// 미스릴 부족
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_ENOUGH_MITHRIL", Value = 5)]
      FAILURE_NOT_ENOUGH_MITHRIL = 5,
      /// <summary>
      /// 캐릭터 초기화 되어 있지 않음
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_NOT_SEIZER_INIT", Value = 6)]
      FAILURE_NOT_SEIZER_INIT = 6,
      /// <summary>
      /// 알수 없는 오류
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "FAILURE_UNKNOWN", Value = 7)]
      FAILURE_UNKNOWN = 7,
    }
    #endregion
  }
}

#endregion Designer generated code
