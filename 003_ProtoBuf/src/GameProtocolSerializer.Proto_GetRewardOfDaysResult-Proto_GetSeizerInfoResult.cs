/*
 * Converts the reward-of-days result, the seizer guild ranking request and result, and the seizer
 * info request and result to and from the protobuf wire format, as part of a TypeModel subclass.
 * Each Read overload takes field headers from a ProtoReader until it gets 0, fills the matching
 * member, and copies unknown fields into the object's extension data. Each Write overload emits
 * its known fields in ascending field-number order and then appends any stored extension data.
 * Nested elements are framed with StartSubItem/EndSubItem and passed to the Read or Write overload
 * for the element's static type. Result-code enums map to the fixed integers 0, 1 and 2 in both
 * directions, and any other value raises an enum exception.
 */
using net.fenreto.dreamc.proto;

    public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills the given Proto_GetRewardOfDaysResult, or a new one when obj is null, from the
        /// current message scope. Fields 1 and 3 are zigzag ints, fields 2 and 4 are repeated
        /// sub-messages, and every other field number is kept as extension data.
        /// </summary>
        static net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult Read(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult obj, ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns the next field number, or 0 at the end of the current scope
            // (the end of the stream or of the enclosing sub-item), and 0 ends the loop.
            while((field = source.ReadFieldHeader()) > 0)
            {
                // Declared once per iteration so that both repeated-field cases can share it; each
                // case assigns it before use.
                ProtoBuf.SubItemToken token;
                switch(field)
                {
                    case 1:
                        // The instance is created lazily on the first field so that an obj
                        // supplied by the caller is filled in place. NoteObject registers the new
                        // instance with the reader before any member is set.
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult created = new net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        // The hint makes the reader decode the varint as zigzag-encoded, so a wire
                        // value of 1 becomes -1 and 2 becomes 1. The writers below encode
                        // resultCode the same way, so the two sides must stay in step.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        int resultCode = source.ReadInt32();
                        obj.resultCode = resultCode;
                        break;
                    case 2:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult created = new net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // A new list is built each time this case is entered, so the null test
                        // always succeeds here.
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                        if(notifyList == null)
                            notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();

                        // The field number is kept so that the loop below can take consecutive
                        // entries of the same repeated field without going back through the outer
                        // switch.
                        int notifyListField = source.FieldNumber;
                        do
                        {

                            // Each element is length-delimited. StartSubItem limits the reader to
                            // that element's bytes, so the nested Read sees a header of 0 at the
                            // element's end; EndSubItem then checks that the element was fully
                            // consumed and restores the outer limit.
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null argument picks the NotifyInfo overload and makes it create
                            // a new element instance.
                            net.fenreto.dreamc.proto.NotifyInfo notifyInfo = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            notifyList.Add(notifyInfo);
                        }
                        while(source.TryReadFieldHeader(notifyListField));
                        // obj.notifyList is set to the list built from this run of entries.
                        if(notifyList != null)
                            obj.notifyList = notifyList;
                        break;
                    case 3:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult created = new net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        // rewardCount is zigzag-decoded in the same way as resultCode, so a wire
                        // value of 4 reads as 2.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        int rewardCount = source.ReadInt32();
                        obj.rewardCount = rewardCount;
                        break;
                    case 4:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult created = new net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // Same pattern as the notify list, for field 4 holding SimpleItem entries.
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleItem> itemList = null;
                        if(itemList == null)
                            itemList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleItem>();

                        // Keeps field 4's number so that the loop below stays on that field.
                        int itemListField = source.FieldNumber;
                        do
                        {

                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            net.fenreto.dreamc.proto.SimpleItem item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.SimpleItem)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            itemList.Add(item);
                        }
                        while(source.TryReadFieldHeader(itemListField));
                        if(itemList != null)
                            obj.itemList = itemList;
                        break;
                    default:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult created = new net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        // Unrecognised field numbers are not dropped: the raw field is copied into
                        // the object's extension data so that a later Write can emit it again.
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // Reached when the scope held no fields at all, such as an empty sub-item, so the
            // caller still gets a registered instance with default values.
            if(obj == null)
            {
                net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult created = new net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// Writes the ResultCode enum as field 1 with plain varint encoding. SUCCESS maps to 0,
        /// ALREADY_RECEIVED_REWARD to 1 and NOT_EXIST_RECEIVABLE_REWARD to 2.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult.ResultCode obj, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

            if(obj == Proto_GetRewardOfDaysResult.ResultCode.SUCCESS)
            {
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                return;
            }

            if(obj == Proto_GetRewardOfDaysResult.ResultCode.ALREADY_RECEIVED_REWARD)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            }

            if(obj == Proto_GetRewardOfDaysResult.ResultCode.NOT_EXIST_RECEIVABLE_REWARD)
            {
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            }
            // Any other value, such as an out-of-range integer cast to the enum, ends in an enum
            // exception instead of being written as a number.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
        }

        /// <summary>
        /// Reverses the writer above: it reads a varint and maps 0, 1 and 2 back to the three
        /// members. The obj argument is never read and serves only to pick this overload.
        /// </summary>
        static net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult.ResultCode obj, ProtoBuf.ProtoReader source)
        {
            int value = source.ReadInt32();
            switch(value)
            {
                case 0:
                    return Proto_GetRewardOfDaysResult.ResultCode.SUCCESS;
                case 1:
                    return Proto_GetRewardOfDaysResult.ResultCode.ALREADY_RECEIVED_REWARD;
                case 2:
                    return Proto_GetRewardOfDaysResult.ResultCode.NOT_EXIST_RECEIVABLE_REWARD;
                default:
                    // Raises for any unmapped wire value, such as 3. The return below only gives
                    // the compiler a value on every path.
                    source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult.ResultCode), value);
                    return default(Proto_GetRewardOfDaysResult.ResultCode);
            }
        }

        /// <summary>
        /// This message has no declared fields, so writing it only checks the exact runtime type
        /// and then replays the stored extension data.
        /// </summary>
        static void Write(Proto_GetSeizerGuildTotalRanking obj, ProtoBuf.ProtoWriter dest)
        {
            // The comparison is on the exact type, so an instance of a subclass is rejected
            // instead of being written with the base layout.
            if(((object)obj.GetType()) != typeof(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking), obj.GetType());

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// No field number is known for this message, so the default case stores every field as
        /// extension data, and an empty payload gives a new empty instance.
        /// </summary>
        static net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking Read(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while((field = source.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    default:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                }
            }

            if(obj == null)
            {
                net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRanking();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// Writes resultCode, then the elements of each list, then the extension data. A null or
        /// empty list writes nothing, and on reading the matching member is then never assigned.
        /// </summary>
        static void Write(Proto_GetSeizerGuildTotalRankingResult obj, ProtoBuf.ProtoWriter dest)
        {
            if(((object)obj.GetType()) != typeof(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult), obj.GetType());

            int resultCode = obj.resultCode;
            // SignedVariant writes the int zigzag-encoded, matching the hint used when reading: -1
            // goes out as 1 and 1 as 2.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);

            ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
            System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = obj.notifyList;
            if(notifyList != null)
                foreach(net.fenreto.dreamc.proto.NotifyInfo notifyInfo in notifyList)
                {
                    // Each element gets its own field 2 header with the length-delimited wire
                    // type, so the list goes out as repeated entries, not as a packed block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once the nested Write has produced the element's bytes. The token must be
                    // closed before the next element is opened.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, dest);
                    GameProtocolSerializer.Write(notifyInfo, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerMarkGuildRankerInfo> rankerList = obj.rankerList;
            if(rankerList != null)
                foreach(net.fenreto.dreamc.proto.SeizerMarkGuildRankerInfo rankerInfo in rankerList)
                {
                    // Ranker entries use field 3 with the same framing as the notify entries; the
                    // reader below expects that number.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rankerInfo, dest);
                    GameProtocolSerializer.Write(rankerInfo, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // Fields captured as extension data during a Read are appended after the known fields,
            // so a message that is read and written back unchanged keeps them.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Uses the same read pattern as the reward result: field 1 is a zigzag int, field 2 holds
        /// notify entries, field 3 holds ranker entries, and all others become extension data.
        /// </summary>
        static net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult Read(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while((field = source.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken token;
                switch(field)
                {
                    case 1:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        // Must match the SignedVariant encoding chosen in the writer above, or
                        // negative codes would be misread.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        int resultCode = source.ReadInt32();
                        obj.resultCode = resultCode;
                        break;
                    case 2:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                        if(notifyList == null)
                            notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();

                        int notifyListField = source.FieldNumber;
                        do
                        {

                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            net.fenreto.dreamc.proto.NotifyInfo notifyInfo = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            notifyList.Add(notifyInfo);
                        }
                        while(source.TryReadFieldHeader(notifyListField));
                        if(notifyList != null)
                            obj.notifyList = notifyList;
                        break;
                    case 3:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerMarkGuildRankerInfo> rankerList = null;
                        if(rankerList == null)
                            rankerList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerMarkGuildRankerInfo>();

                        // Keeps field 3's number so that consecutive ranker entries are read in
                        // the loop below.
                        int rankerListField = source.FieldNumber;
                        do
                        {

                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null argument makes the SeizerMarkGuildRankerInfo overload
                            // create each element anew.
                            net.fenreto.dreamc.proto.SeizerMarkGuildRankerInfo rankerInfo = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.SeizerMarkGuildRankerInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            rankerList.Add(rankerInfo);
                        }
                        while(source.TryReadFieldHeader(rankerListField));
                        if(rankerList != null)
                            obj.rankerList = rankerList;
                        break;
                    default:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // An empty scope still yields a registered, default-valued instance instead of null.
            if(obj == null)
            {
                net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult created = new net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// The mapping is FAILURE_NOT_SEIZER_INIT to 1 and FAILURE_UNKNOWN to 2. Changing these numbers breaks
        /// compatibility with peers that hold the old mapping.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult.ResultCode obj, ProtoBuf.ProtoWriter dest)
        {
            // Uses field number 1 and plain Variant wire type, the same as the reward result's
            // enum writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

            if(obj == Proto_GetSeizerGuildTotalRankingResult.ResultCode.SUCCESS)
            {
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                return;
            }

            if(obj == Proto_GetSeizerGuildTotalRankingResult.ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            }

            if(obj == Proto_GetSeizerGuildTotalRankingResult.ResultCode.FAILURE_UNKNOWN)
            {
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            }
            // Values other than the three mapped above raise an enum exception.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
        }

        /// <summary>
        /// Reads a varint and maps 0, 1 and 2 back to SUCCESS, FAILURE_NOT_SEIZER_INIT and
        /// FAILURE_UNKNOWN. The obj argument is not read.
        /// </summary>
        static net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult.ResultCode obj, ProtoBuf.ProtoReader source)
        {
            int value = source.ReadInt32();
            switch(value)
            {
                case 0:
                    return Proto_GetSeizerGuildTotalRankingResult.ResultCode.SUCCESS;
                case 1:
                    return Proto_GetSeizerGuildTotalRankingResult.ResultCode.FAILURE_NOT_SEIZER_INIT;
                case 2:
                    return Proto_GetSeizerGuildTotalRankingResult.ResultCode.FAILURE_UNKNOWN;
                default:
                    // A wire value such as 5 raises here. The return line only satisfies the
                    // compiler.
                    source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetSeizerGuildTotalRankingResult.ResultCode), value);
                    return default(Proto_GetSeizerGuildTotalRankingResult.ResultCode);
            }
        }

        /// <summary>
        /// Like the guild ranking request, this message has no declared fields, so writing it is an
        /// exact-type check followed by the stored extension data.
        /// </summary>
        static void Write(Proto_GetSeizerInfo obj, ProtoBuf.ProtoWriter dest)
        {
            if(((object)obj.GetType()) != typeof(net.fenreto.dreamc.proto.Proto_GetSeizerInfo))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetSeizerInfo), obj.GetType());

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Every field read here goes to extension data, and an empty payload still returns a new
        /// instance.
        /// </summary>
        static net.fenreto.dreamc.proto.Proto_GetSeizerInfo Read(net.fenreto.dreamc.proto.Proto_GetSeizerInfo obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while((field = source.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    default:
                        if(obj == null)
                        {
                            net.fenreto.dreamc.proto.Proto_GetSeizerInfo created = new net.fenreto.dreamc.proto.Proto_GetSeizerInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                }
            }

            if(obj == null)
            {
                net.fenreto.dreamc.proto.Proto_GetSeizerInfo created = new net.fenreto.dreamc.proto.Proto_GetSeizerInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// Writes resultCode zigzag-encoded as field 1, then nine lists as fields 2 to 10, each
        /// element as its own length-delimited entry, and finally the extension data.
        /// </summary>
        static void Write(Proto_GetSeizerInfoResult obj, ProtoBuf.ProtoWriter dest)
        {
            if(((object)obj.GetType()) != typeof(net.fenreto.dreamc.proto.Proto_GetSeizerInfoResult))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetSeizerInfoResult), obj.GetType());

            int resultCode = obj.resultCode;
            // The same signed encoding as the other result writers in this class.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);

            ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
            System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = obj.notifyList;
            if(notifyList != null)
                foreach(net.fenreto.dreamc.proto.NotifyInfo notifyInfo in notifyList)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, dest);
                    GameProtocolSerializer.Write(notifyInfo, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // Tower entries use field 3, rank tower entries field 4, party pets field 5 and tower
            // pets field 6. Each number fixes where a reader places the elements.
            System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerTower> towerInfoList = obj.towerInfoList;
            if(towerInfoList != null)
                foreach(net.fenreto.dreamc.proto.SeizerTower towerInfo in towerInfoList)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(towerInfo, dest);
                    GameProtocolSerializer.Write(towerInfo, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerRankTower> rankTowerInfoList = obj.rankTowerInfoList;
            if(rankTowerInfoList != null)
                foreach(net.fenreto.dreamc.proto.SeizerRankTower rankTowerInfo in rankTowerInfoList)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rankTowerInfo, dest);
                    GameProtocolSerializer.Write(rankTowerInfo, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerPartyPet> seizerPartyPetList = obj.seizerPartyPetList;
            if(seizerPartyPetList != null)
                foreach(net.fenreto.dreamc.proto.SeizerPartyPet partyPet in seizerPartyPetList)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(partyPet, dest);
                    GameProtocolSerializer.Write(partyPet, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerTowerPet> seizerTowerPetList = obj.seizerTowerPetList;
            if(seizerTowerPetList != null)
                foreach(net.fenreto.dreamc.proto.SeizerTowerPet towerPet in seizerTowerPetList)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(towerPet, dest);
                    GameProtocolSerializer.Write(towerPet, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // Battle log entries go out as field 7, each one framed and written by the
            // SeizerBattleLog overload.
            System.Collections.Generic.List<net.fenreto.dreamc.proto.SeizerBattleLog> battleLogList = obj.battleLogList;
            if(battleLogList != null)
                foreach(net.fenreto.dreamc.proto.SeizerBattleLog battleLog in battleLogList)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(battleLog, dest);
                    GameProtocolSerializer.Write(battleLog, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // Donation entries are field 8. A null list is skipped entirely.
            System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonate> towerDonate = obj.towerDonate;
            if(towerDonate != null)
                foreach(net.fenreto.dreamc.proto.GuildSeizerTowerDonate donate in towerDonate)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(donate, dest);
                    GameProtocolSerializer.Write(donate, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // Fields 9 and 10 share the element type GuildSeizerTowerDonateMember, so only the
            // field number separates the two lists on the wire. Swapping the numbers would move
            // entries between myTowerDonateMember and otherTowerDonateMember for any reader.
            System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> myTowerDonateMember = obj.myTowerDonateMember;
            if(myTowerDonateMember != null)
                foreach(net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember donateMember in myTowerDonateMember)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(donateMember, dest);
                    GameProtocolSerializer.Write(donateMember, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> otherTowerDonateMember = obj.otherTowerDonateMember;
            if(otherTowerDonateMember != null)
                foreach(net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember donateMember in otherTowerDonateMember)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(donateMember, dest);
                    GameProtocolSerializer.Write(donateMember, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // Extension data always comes after field 10, so unknown fields captured on read are
            // passed on.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }

