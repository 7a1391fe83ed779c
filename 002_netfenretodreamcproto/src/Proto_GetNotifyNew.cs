/*
 * Declares a request message whose only field is a required 64-bit guildUid, serialized by
 * protobuf-net as field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetNotifyNew")]
    public class Proto_GetNotifyNew : global::ProtoBuf.IExtensible
    {
        public Proto_GetNotifyNew() {}

        private long _guildUid;
        /// <summary>
        /// The field is required, so it is sent even when it is 0. ZigZag on a long maps -1 to 1
        /// and 2 to 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long guildUid
        {
            get { return _guildUid; }
            set { _guildUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields this contract does not know and creates the holder only when
        /// createIfMissing is true, so unknown data survives a read followed by a write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
