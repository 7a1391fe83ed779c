/*
 * Holds one player's PvP entry as a protobuf-net message: a user id, a name and an index, plus two
 * repeated fields, the equipped item numbers and a list of Pet messages. A serializer reads and
 * writes it only through the public properties tagged 1 to 5. Fields on the wire whose tag is not
 * declared here are kept in the extension object, so they survive a decode followed by a
 * re-encode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.fenreto.dreamc.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpInfo")]
    public class PvpInfo : global::ProtoBuf.IExtensible
    {
        public PvpInfo() {}

        private long _userUID;
        /// <summary>
        /// IsRequired makes tags 1 to 3 go out even at 0; ZigZag keeps small negatives short, e.g.
        /// -1 encodes as 1 and 1 as 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userUID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long userUID
        {
            get { return _userUID; }
            set { _userUID = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _index;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Starts empty so callers can Add without a null check; OverwriteList makes a decode into
        /// an existing object replace this list instead of appending to it.
        /// </summary>
        private global::System.Collections.Generic.List<int> _equipItems = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"equipItems", DataFormat = global::ProtoBuf.DataFormat.ZigZag, OverwriteList = true)]
        public global::System.Collections.Generic.List<int> equipItems
        {
            get { return _equipItems; }
            set { _equipItems = value; }
        }
        private global::System.Collections.Generic.List<Pet> _petInfo = new global::System.Collections.Generic.List<Pet>();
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
