/*
 * Carries a quest start request of three required ZigZag fields: the quest index, a party value
 * sent as a 64-bit varint, and dummyUseSec. Since IsRequired skips the omission of default values,
 * each field is written even when it is zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 퀘스트 시작
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_StartQuest")]
  public class Proto_StartQuest : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 시작하려는 퀘스트 인덱스
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "questIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int questIndex { get; set; }

    /// <summary>
    /// 캐릭터
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "party", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long party { get; set; }

    /// <summary>
    /// 더미 값으로 꼭 2로 입력해 주세요
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "dummyUseSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int dummyUseSec { get; set; }

    /// <summary>
    /// Hands protobuf-net the store for undeclared fields, which is created lazily into
    /// extensionObject on the first call with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion Designer generated code
