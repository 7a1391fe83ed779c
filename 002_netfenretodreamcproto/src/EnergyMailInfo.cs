/*
 * A protobuf-net contract for one mail entry. It has three 64-bit ZigZag values (mailIndex,
 * fromUID, sendDate) and one string, each marked required so zero values are still written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnergyMailInfo")]
    public class EnergyMailInfo : global::ProtoBuf.IExtensible
    {
        public EnergyMailInfo() {}

        private long _mailIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long mailIndex
        {
            get { return _mailIndex; }
            set { _mailIndex = value; }
        }
        private long _fromUID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fromUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long fromUID
        {
            get { return _fromUID; }
            set { _fromUID = value; }
        }
        private long _sendDate;
        /// <summary>
        /// sendDate is a bare long; this class attaches no unit or time base to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sendDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long sendDate
        {
            get { return _sendDate; }
            set { _sendDate = value; }
        }
        private string _fromName;
        /// <summary>
        /// Strings use DataFormat.Default, a length-prefixed UTF-8 field (wire type 2) rather than
        /// a varint. The C# field starts null because the constructor assigns nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fromName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fromName
        {
            get { return _fromName; }
            set { _fromName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
