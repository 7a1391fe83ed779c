/*
 * Declares a request message carrying one required int towerId as protobuf field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetSeizerRankTowerSeasonProduct")]
    public class Proto_GetSeizerRankTowerSeasonProduct : global::ProtoBuf.IExtensible
    {
        public Proto_GetSeizerRankTowerSeasonProduct() {}

        private int _towerId;
        /// <summary>
        /// This field is required and ZigZag-encoded. A towerId of -2 would encode as varint 3, and
        /// 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"towerId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int towerId
        {
            get { return _towerId; }
            set { _towerId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
