/*
 * Carries a request to buy boss pets for a tower, as two required ZigZag ints. Both are written
 * even when zero, so a buyCount of 0 still reaches the receiver.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace net.fenreto.dreamc.proto {

  /// <summary>
  /// 탑 보스펫 구매
  /// 
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Proto_BuySeizerTowerGuard")]
  public class Proto_BuySeizerTowerGuard : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// 탑 id
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int towerId { get; set; }

    /// <summary>
    /// 구매갯수
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "buyCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int buyCount { get; set; }

    /// <summary>
    /// Gives protobuf-net the extension store, created lazily through the ref field only when it is
    /// asked for with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion Designer generated code
