/*
 * Carries a request to buy a pet hired for a tower trap, as a protobuf-net contract of four signed
 * ints. Each is written as a ZigZag varint, so -1 goes on the wire as 1 and 1 as 2. Each is marked
 * required, so it is sent even when it is zero. Values are matched by field numbers 1 to 4, not by
 * property names, so renumbering breaks existing readers.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 함정에 고용한 펫 구매 요청
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_BuySeizerHirePet")]
  public class Proto_BuySeizerHirePet : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds wire fields this contract does not declare, so they survive a read and a rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 탑 id
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int towerId { get; set; }

    /// <summary>
    /// 등급
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "grade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int grade { get; set; }

    /// <summary>
    /// 설치된 갯수_index, 몇번째 호출된 값인지
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int num { get; set; }

    /// <summary>
    /// 구매한 횟수(구매하면 증가)
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "buyCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int buyCount { get; set; }

    /// <summary>
    /// Returns the store for undeclared fields: with createIfMissing false it may be null, and with
    /// true it is created and saved into extensionObject through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion Designer generated code
