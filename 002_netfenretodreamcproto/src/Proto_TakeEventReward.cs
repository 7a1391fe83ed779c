/*
 * Carries a request to take an event reward, with a required eventType number and a list of
 * playerKeyInvite strings. protobuf-net writes each string as its own repeated entry, so an empty
 * list adds nothing to the message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeEventReward")]
    public class Proto_TakeEventReward : global::ProtoBuf.IExtensible
    {
        public Proto_TakeEventReward() {}

        private int _eventType;
        /// <summary>
        /// Required, so it is written even at 0; ZigZag turns 2 into 4 on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private global::System.Collections.Generic.List<string> _playerKeyInvite = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// OverwriteList makes a read replace this list instead of appending to it. The list starts
        /// empty, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"playerKeyInvite", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<string> playerKeyInvite
        {
            get { return _playerKeyInvite; }
            set { _playerKeyInvite = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
