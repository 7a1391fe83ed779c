/*
 * Carries a request to take a quest reward for one questId, which is required and ZigZag-encoded.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_TakeGoogleQuestReward")]
    public class Proto_TakeGoogleQuestReward : global::ProtoBuf.IExtensible
    {
        public Proto_TakeGoogleQuestReward() {}

        private int _questId;
        /// <summary>
        /// Required, so it is written even when 0; a questId of 7 goes out as 14.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
