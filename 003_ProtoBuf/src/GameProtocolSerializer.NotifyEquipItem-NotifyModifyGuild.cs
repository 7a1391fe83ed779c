#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class GameProtocolSerializer : global::ProtoBuf.Meta.TypeModel {
    #region NotifyEquipItem

        /// <summary>
        /// Reads one NotifyEquipItem from source. When instance is non-null the stream is merged
        /// into it: fields present in the stream overwrite, and absent ones keep their values.
        /// Otherwise a new object is built. Field 1 is a zigzag int64 uid, field 2 a
        /// length-prefixed Item sub-message, and anything else is kept as extension data.
        /// </summary>
        static net.fenreto.dreamc.proto.NotifyEquipItem Read(net.fenreto.dreamc.proto.NotifyEquipItem instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 when the message ends. Inside a
            // sub-item, that end is the sub-item's length limit, so a nested Read stops at its own
            // boundary and does not consume the parent's fields. Fields may arrive in any order,
            // and a repeated scalar field simply overwrites the earlier value.
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            // The object is created only when the first field arrives, and
                            // NoteObject registers it with the reader right after construction,
                            // before any nested read runs.
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyEquipItem(), source);
                            // An unknown field number is not an error: the raw field is stored in
                            // the instance's extension data, so a later Write can re-emit it and
                            // messages carrying extra fields survive a round trip.
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyEquipItem(), source);
                            // Hint tells the reader this varint is zigzag-encoded, so wire 1
                            // decodes to -1, 2 to 1 and 3 to -2. It has to match the SignedVariant
                            // used when the value was written, or negative and positive values
                            // come back as different numbers.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            long uid = source.ReadInt64();
                            instance.uid = uid;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyEquipItem(), source);
                            // The current Item is passed into the nested Read, so a second
                            // occurrence of field 2, or a value already on a reused instance, is
                            // merged into rather than discarded.
                            net.fenreto.dreamc.proto.Item oldItemInfo = instance.iteminfo;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. The returned token must be given to EndSubItem after the
                            // nested Read, which closes the frame and returns the reader to the
                            // outer message's limit.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The Item overload of Read is chosen by the declared type of
                            // oldItemInfo.
                            var itemInfo = Read(oldItemInfo, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            // Only a non-null result replaces iteminfo, so a null from the nested
                            // Read leaves the existing value in place.
                            if (itemInfo != null)
                                instance.iteminfo = itemInfo;
                            break;
                        }
                }
            }
            // A message with no fields, such as an empty sub-item, still gets a fresh object here,
            // so this method never returns null.
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyEquipItem(), source);
            return instance;
        }
        #endregion

    #region NotifyGuildHeart

        /// <summary>
        /// Writes NotifyGuildHeart as a single zigzag int32 in field 1, followed by any retained
        /// extension fields.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyGuildHeart instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. An instance of a subclass makes
            // ThrowUnexpectedSubtype raise, rather than being written with only the fields this
            // method knows.
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyGuildHeart))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyGuildHeart), instance.GetType());
            int guildHeart = instance.guildHeart;
            // The field is written even when guildHeart is 0, so the output always carries it. The
            // header byte is 0x08 (field 1, wire type 0), then the zigzag value: 5 becomes 10
            // (0x0A) and -3 becomes 5.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildHeart, dest);
            // Extension data goes last, after the known fields, so unknown fields captured by Read
            // are sent back out. Readers accept fields in any order, so this position does not
            // change decoding.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Mirrors Write: field 1 is decoded with the zigzag hint into guildHeart, and if the field
        /// is absent, whatever instance already holds is kept.
        /// </summary>
        static net.fenreto.dreamc.proto.NotifyGuildHeart Read(net.fenreto.dreamc.proto.NotifyGuildHeart instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyGuildHeart(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyGuildHeart(), source);
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int guildHeart = source.ReadInt32();
                            instance.guildHeart = guildHeart;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyGuildHeart(), source);
            return instance;
        }
        #endregion

    #region NotifyGuildMember

        /// <summary>
        /// Writes the member sub-message as field 1 only when it is non-null; a null member
        /// produces no bytes at all for that field.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyGuildMember instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyGuildMember))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyGuildMember), instance.GetType());
            // member is read once into a local, so the null check and the nested write see the
            // same reference.
            net.fenreto.dreamc.proto.GuildMember member = instance.member;
            if (member != null)
            {
                // WireType.String is the length-delimited wire type (2), so the header byte is
                // 0x0A. StartSubItem opens the length-delimited frame and EndSubItem closes it
                // with the token, so the nested GuildMember Write has to run between the two
                // calls.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(member, dest);
                Write(member, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads NotifyGuildMember, merging a GuildMember sub-message from field 1 into any member
        /// the instance already holds.
        /// </summary>
        static net.fenreto.dreamc.proto.NotifyGuildMember Read(net.fenreto.dreamc.proto.NotifyGuildMember instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyGuildMember(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyGuildMember(), source);
                            net.fenreto.dreamc.proto.GuildMember oldMember = instance.member;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The GuildMember overload of Read is chosen by the declared type of
                            // oldMember; the sub-item limit set just above bounds how much it
                            // reads.
                            var member = Read(oldMember, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (member != null)
                                instance.member = member;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyGuildMember(), source);
            return instance;
        }
        #endregion

    #region NotifyInfo

        /// <summary>
        /// Writes NotifyInfo as a notification kind plus a byte payload. Field 1 is the NotifyType
        /// mapped to a fixed wire number, and field 2 carries the bytes as they are, without any
        /// interpretation here.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyInfo))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyInfo), instance.GetType());
            // Unlike the integer fields elsewhere in this file, the enum uses plain Variant (no
            // zigzag), and Read reads it without a SignedVariant hint, so both sides agree. If
            // only one side were changed to zigzag, a 22 would decode as 11.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The mapping is spelled out case by case rather than cast, so the wire numbers 1 to
            // 33 do not depend on the enum's underlying values. For example, GUILD_HEART is sent
            // as 22 (byte 0x16) and SEIZER_RANK as 33 (0x21).
            switch (instance.notifyType)
            {
                case net.fenreto.dreamc.proto.NotifyType.INVEN:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.WALLET:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.CHARACTER_INFO:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.MODIFY_PET:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.MODIFY_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.GAME:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.REMOVE_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.PETBOOK_MASTER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.REMOVE_PET:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.ADD_ACHIEVE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.REMOVE_ACHIEVE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.UPDATE_ACHIEVE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.PETBOOK_NEW:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.ADD_BUDDY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.ADD_MATERIAL_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.REMOVE_MATERIAL_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.ADD_EQUIP_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.BUFF_INFO:
                    global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.LUCK_POINT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.ADD_SEIZER_TOWER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.MODIFY_GUILD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.GUILD_HEART:
                    global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.GUILD_MEMBER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.UNIQUE_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.SEIZER_RANK_TOWER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.ADD_PET_MATERIAL_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.REMOVE_PET_MATERIAL_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.LOTTERY_GRADE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.SEIZER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.MODIFY_CHARACTER_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.MODIFY_PET_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.MODIFY_PURCHASE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(32, dest);
                    break;
                case net.fenreto.dreamc.proto.NotifyType.SEIZER_RANK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(33, dest);
                    break;
                // Any NotifyType value outside these 33 members, such as one cast from an
                // arbitrary integer, makes ThrowEnumException raise rather than write a number
                // Read could not map back.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.notifyType);
                    break;
            }
            // payload is optional. A null array writes nothing for field 2, while an empty array
            // still writes header 0x12 (field 2, wire type 2) followed by length 0.
            byte[] payload = instance.payload;
            if (payload != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // WriteBytes emits the length prefix followed by the bytes unchanged.
                global::ProtoBuf.ProtoWriter.WriteBytes(payload, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads NotifyInfo, decoding field 1 through the reverse of Write's 1-to-33 mapping and
        /// field 2 as a byte array.
        /// </summary>
        static net.fenreto.dreamc.proto.NotifyInfo Read(net.fenreto.dreamc.proto.NotifyInfo instance, global::ProtoBuf.ProtoReader source)
        {
            // notifyType is a local staging value that is copied to instance only when field 1 is
            // present. A message without field 1 therefore leaves instance.notifyType untouched,
            // and this default never reaches the instance.
            net.fenreto.dreamc.proto.NotifyType notifyType = default(net.fenreto.dreamc.proto.NotifyType);
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyInfo(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyInfo(), source);
                            // No Hint is given, so the varint is read as a plain int32, matching
                            // Write's WireType.Variant; a wire value of 22 therefore selects
                            // GUILD_HEART.
                            int value = source.ReadInt32();
                            switch (value)
                            {
                                case 1:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.INVEN;
                                    break;
                                case 2:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.WALLET;
                                    break;
                                case 3:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.CHARACTER_INFO;
                                    break;
                                case 4:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.MODIFY_PET;
                                    break;
                                case 5:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.MODIFY_ITEM;
                                    break;
                                case 6:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.GAME;
                                    break;
                                case 7:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.REMOVE_ITEM;
                                    break;
                                case 8:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.PETBOOK_MASTER;
                                    break;
                                case 9:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.REMOVE_PET;
                                    break;
                                case 10:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.ADD_ACHIEVE;
                                    break;
                                case 11:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.REMOVE_ACHIEVE;
                                    break;
                                case 12:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.UPDATE_ACHIEVE;
                                    break;
                                case 13:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.PETBOOK_NEW;
                                    break;
                                case 14:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.ADD_BUDDY;
                                    break;
                                case 15:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.ADD_MATERIAL_ITEM;
                                    break;
                                case 16:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.REMOVE_MATERIAL_ITEM;
                                    break;
                                case 17:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.ADD_EQUIP_ITEM;
                                    break;
                                case 18:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.BUFF_INFO;
                                    break;
                                case 19:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.LUCK_POINT;
                                    break;
                                case 20:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.ADD_SEIZER_TOWER;
                                    break;
                                case 21:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.MODIFY_GUILD;
                                    break;
                                case 22:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.GUILD_HEART;
                                    break;
                                case 23:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.GUILD_MEMBER;
                                    break;
                                case 24:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.UNIQUE_ITEM;
                                    break;
                                case 25:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.SEIZER_RANK_TOWER;
                                    break;
                                case 26:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.ADD_PET_MATERIAL_ITEM;
                                    break;
                                case 27:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.REMOVE_PET_MATERIAL_ITEM;
                                    break;
                                case 28:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.LOTTERY_GRADE;
                                    break;
                                case 29:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.SEIZER;
                                    break;
                                case 30:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.MODIFY_CHARACTER_ITEM;
                                    break;
                                case 31:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.MODIFY_PET_ITEM;
                                    break;
                                case 32:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.MODIFY_PURCHASE;
                                    break;
                                case 33:
                                    notifyType = net.fenreto.dreamc.proto.NotifyType.SEIZER_RANK;
                                    break;
                                // A number with no mapping, such as 0 or 34, throws through
                                // ThrowEnumException. Unlike an unknown field number, an unknown
                                // enum value is not kept as extension data, and this Read returns
                                // no instance.
                                default:
                                    source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.NotifyType), value);
                                    break;
                            }
                            // The assignment comes after the inner switch, so when
                            // ThrowEnumException throws, the instance keeps its earlier
                            // notifyType.
                            instance.notifyType = notifyType;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyInfo(), source);
                            // AppendBytes is given null as the existing buffer, so it yields a new
                            // array holding only this field's bytes. A repeated field 2 therefore
                            // replaces the earlier payload instead of being joined to it.
                            byte[] payload = global::ProtoBuf.ProtoReader.AppendBytes(null, source);
                            if (payload != null)
                                instance.payload = payload;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyInfo(), source);
            return instance;
        }
        #endregion

    #region NotifyItem

        /// <summary>
        /// Writes NotifyItem, with the Item sub-message in field 1 framed like GuildMember above
        /// and skipped entirely when itemInfo is null.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyItem instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyItem))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyItem), instance.GetType());
            net.fenreto.dreamc.proto.Item itemInfo = instance.itemInfo;
            if (itemInfo != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(itemInfo, dest);
                // The Item overload of Write is chosen by the declared type of itemInfo and must
                // write only the sub-message's own fields, since the header and framing are
                // handled here.
                Write(itemInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads NotifyItem. The member assigned here is itemInfo, while NotifyEquipItem's Item
        /// field is iteminfo, so the two readers fill differently named members.
        /// </summary>
        static net.fenreto.dreamc.proto.NotifyItem Read(net.fenreto.dreamc.proto.NotifyItem instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyItem(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyItem(), source);
                            // Passing the current itemInfo lets the nested Read merge into it, as
                            // in NotifyEquipItem.
                            net.fenreto.dreamc.proto.Item oldItemInfo = instance.itemInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var itemInfo = Read(oldItemInfo, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (itemInfo != null)
                                instance.itemInfo = itemInfo;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyItem(), source);
            return instance;
        }
        #endregion

    #region NotifyLotteryGrade

        /// <summary>
        /// Writes lotteryGrade as raw bytes in field 1 only when it is non-null; the bytes are not
        /// inspected or converted here.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyLotteryGrade instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyLotteryGrade))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyLotteryGrade), instance.GetType());
            byte[] lotteryGrade = instance.lotteryGrade;
            if (lotteryGrade != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteBytes(lotteryGrade, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        static net.fenreto.dreamc.proto.NotifyLotteryGrade Read(net.fenreto.dreamc.proto.NotifyLotteryGrade instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyLotteryGrade(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyLotteryGrade(), source);
                            // As with NotifyInfo's payload, a fresh array is built for each
                            // occurrence, so the last field 1 in the stream wins.
                            byte[] lotteryGrade = global::ProtoBuf.ProtoReader.AppendBytes(null, source);
                            if (lotteryGrade != null)
                                instance.lotteryGrade = lotteryGrade;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyLotteryGrade(), source);
            return instance;
        }
        #endregion

    #region NotifyLuckPoint

        /// <summary>
        /// Writes luckPoint as a zigzag field 1 every time, even at 0; for example, -1 goes out as
        /// header 0x08 followed by 0x01.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyLuckPoint instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyLuckPoint))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyLuckPoint), instance.GetType());
            int luckPoint = instance.luckPoint;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(luckPoint, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        static net.fenreto.dreamc.proto.NotifyLuckPoint Read(net.fenreto.dreamc.proto.NotifyLuckPoint instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyLuckPoint(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyLuckPoint(), source);
                            // The zigzag hint must match Write's SignedVariant. Read without it,
                            // the wire byte 0x01 would give 1 instead of -1.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int luckPoint = source.ReadInt32();
                            instance.luckPoint = luckPoint;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyLuckPoint(), source);
            return instance;
        }
        #endregion

    #region NotifyMaterialItem

        /// <summary>
        /// Writes itemIndex then itemCount as zigzag int32 fields 1 and 2, both unconditionally.
        /// For itemIndex 3 and itemCount 2 the bytes are 08 06 10 04.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyMaterialItem instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyMaterialItem))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyMaterialItem), instance.GetType());
            int itemIndex = instance.itemIndex;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemIndex, dest);
            int itemCount = instance.itemCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemCount, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the two fields in whatever order they arrive; a missing field leaves that member's
        /// current value in place.
        /// </summary>
        static net.fenreto.dreamc.proto.NotifyMaterialItem Read(net.fenreto.dreamc.proto.NotifyMaterialItem instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyMaterialItem(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyMaterialItem(), source);
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int itemIndex = source.ReadInt32();
                            instance.itemIndex = itemIndex;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyMaterialItem(), source);
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int itemCount = source.ReadInt32();
                            instance.itemCount = itemCount;
                            break;
                        }
                }
            }
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyMaterialItem(), source);
            return instance;
        }
        #endregion

    #region NotifyModifyGuild

        /// <summary>
        /// Writes guildUid as a 64-bit zigzag field 1 every time. A large id can take up to 10
        /// varint bytes, and zigzag keeps small negative ids short.
        /// </summary>
        static void Write(net.fenreto.dreamc.proto.NotifyModifyGuild instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(net.fenreto.dreamc.proto.NotifyModifyGuild))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyModifyGuild), instance.GetType());
            long guildUid = instance.guildUid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(guildUid, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        static net.fenreto.dreamc.proto.NotifyModifyGuild Read(net.fenreto.dreamc.proto.NotifyModifyGuild instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyModifyGuild(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                    case 1:
                        {
                            if (instance == null)
                                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyModifyGuild(), source);
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            // ReadInt64 matches Write's WriteInt64; guildUid is a long, so reading
                            // it as int32 would not cover its full range.
                            long guildUid = source.ReadInt64();
                            instance.guildUid = guildUid;
                            break;
                        }
                }
            }
            // As in each Read here, an empty message still returns a new NotifyModifyGuild rather
            // than null.
            if (instance == null)
                global::ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.NotifyModifyGuild(), source);
            return instance;
        }
        #endregion
}

#pragma warning restore CS1591, CS0612, CS3021
