/*
 * Request contract holding one required ZigZag long, token, in field 1, with unknown fields kept
 * by the extension holder.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_EnchantUniqueItemComplete")]
    public class Proto_EnchantUniqueItemComplete : global::ProtoBuf.IExtensible
    {
        public Proto_EnchantUniqueItemComplete() {}

        private long _token;
        /// <summary>
        /// Required, so a token of 0 is written too. The field has the same name and type as the
        /// optional token in Proto_EnchantUniqueItemResult.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long token
        {
            get { return _token; }
            set { _token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
