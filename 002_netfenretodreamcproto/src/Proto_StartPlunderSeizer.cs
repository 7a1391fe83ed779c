/*
 * Request message with a required token, party value and dummyUseSec, serialized as fields 1 to 3
 * with ZigZag.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_StartPlunderSeizer")]
    public class Proto_StartPlunderSeizer : global::ProtoBuf.IExtensible
    {
        public Proto_StartPlunderSeizer() {}

        private long _token;
        /// <summary>
        /// Same name and type as the optional token in Proto_StartBattleSeizerResult, but required
        /// here, so 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long token
        {
            get { return _token; }
            set { _token = value; }
        }
        private long _party;
        /// <summary>
        /// This is field 2, while the same-named field in Proto_StartBattleSeizer is field 3, so
        /// copy values between them by property and not by raw field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"party", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long party
        {
            get { return _party; }
            set { _party = value; }
        }
        private int _dummyUseSec;
        /// <summary>
        /// Required, so a value of 0 is still sent and costs one byte after its tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dummyUseSec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int dummyUseSec
        {
            get { return _dummyUseSec; }
            set { _dummyUseSec = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
