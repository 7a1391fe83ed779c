/*
 * Carries one player's PVP entry as a protobuf-net message: a user id, an optional name, a mark,
 * the uid of a lead pet and a list of Pet messages. Fields 1, 3 and 4 are required, so they are
 * written even when they hold 0. The name is left off the wire while it equals its default of an
 * empty string. Reading into an existing instance replaces petInfo rather than appending to it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetPvpInfo")]
    public class PetPvpInfo : global::ProtoBuf.IExtensible
    {
        public PetPvpInfo() {}

        private long _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// A missing name field leaves this initializer in place, so readers see an empty string
        /// rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _seizerMark;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"seizerMark", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int seizerMark
        {
            get { return _seizerMark; }
            set { _seizerMark = value; }
        }
        private long _headerPetUid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"headerPetUid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long headerPetUid
        {
            get { return _headerPetUid; }
            set { _headerPetUid = value; }
        }
        private global::System.Collections.Generic.List<Pet> _petInfo = new global::System.Collections.Generic.List<Pet>();
        /// <summary>
        /// An empty list writes nothing for field 5, so a new instance read back also has the empty
        /// list from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"petInfo", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
        public global::System.Collections.Generic.List<Pet> petInfo
        {
            get { return _petInfo; }
            set { _petInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
