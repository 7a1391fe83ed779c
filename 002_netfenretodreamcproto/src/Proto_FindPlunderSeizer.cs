/*
 * Carries a request to find a plunder opponent, with four required fields: three longs in ZigZag
 * and a bool in the plain varint form, where true is 1. Because required fields are always
 * written, a zero revengeUserUid or revengeLogIndex is sent rather than left out. Field numbers,
 * not names, tie the values together on the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 약탈 대상 상대찾기
  /// 
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_FindPlunderSeizer")]
  public class Proto_FindPlunderSeizer : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Keeps fields the reader does not recognise, such as numbers above 4, so re-serializing the
    /// message passes them on.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 캐릭터 고유번호
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "characterUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long characterUid { get; set; }

    /// <summary>
    /// 복수 할 대상 유저 id
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "revengeUserUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long revengeUserUid { get; set; }

    /// <summary>
    /// 피해 받은 로그 정보
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "revengeLogIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long revengeLogIndex { get; set; }

    /// <summary>
    /// 복수 시작인지 false면 돌리기fale
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "isStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isStart { get; set; }

    /// <summary>
    /// Returns that store, creating it and storing it in extensionObject only when createIfMissing
    /// is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion Designer generated code
