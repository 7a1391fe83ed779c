/*
 * Reads and writes the protobuf wire form of the unlimited ranking result, the user-info request
 * and the user-info result messages, plus the two-value result code enum, as static Read and Write
 * overloads on the serializer model. Each Read loops over field headers until the reader reports
 * 0, creates the target object on the first field or at the end, and sends unknown field numbers
 * to extension data so they survive a later Write. Each Write emits fields in ascending number,
 * skips null references and null lists, frames nested messages with StartSubItem/EndSubItem, and
 * finishes with the stored extension data. Nested messages and list entries go through the Read or
 * Write overload for their own type.
 */
#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
public sealed partial class GameProtocolSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills obj, or a new instance when obj is null, from the current message or sub-item;
    /// ReadFieldHeader returns 0 at the end of that scope, which ends the loop.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult Read(net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // field and token are declared once here and reused by both repeated-field cases
            // below.
            int field;
            global::ProtoBuf.SubItemToken token;
            switch (num)
            {
                case 1:
                    // The instance is created on the first field so it exists before any value is
                    // stored, and NoteObject registers it with the reader's object tracking.
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // The SignedVariant hint makes ReadInt32 undo zigzag encoding, so a wire value
                    // of 3 reads as -2 and 4 reads as 2.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    obj.resultCode = reader.ReadInt32();
                    continue;
                case 2:
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // A new list is built for this run of field-2 entries and assigned after the
                    // run, so a second run later in the same message replaces the list rather than
                    // extending it.
                    var notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
                    field = reader.FieldNumber;
                    // The first entry's header was already consumed by the outer loop;
                    // TryReadFieldHeader takes the next header only when it is field 2 again,
                    // leaving any other header for the outer loop.
                    do
                    {
                        // StartSubItem limits the reader to this entry's length prefix so the
                        // nested Read stops at its end; EndSubItem restores the enclosing
                        // message's limit.
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create a fresh NotifyInfo for every
                        // entry, and the cast selects that overload.
                        var notify = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        notifyList.Add(notify);
                    } while (reader.TryReadFieldHeader(field));
                    obj.notifyList = notifyList;
                    continue;
                case 3:
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Ranker entries follow the field-2 pattern: one list per run of consecutive
                    // field-3 headers, each entry read inside its own sub-item.
                    var rankerList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.UnlimitedRankerInfo>();
                    field = reader.FieldNumber;
                    do
                    {
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var ranker = Read((net.fenreto.dreamc.proto.UnlimitedRankerInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        rankerList.Add(ranker);
                    } while (reader.TryReadFieldHeader(field));
                    obj.rankerList = rankerList;
                    continue;
                default:
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Unknown field numbers are stored on obj as extension data instead of being
                    // dropped, so writing obj back can reproduce them; break only leaves the
                    // switch and the loop reads the next header.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message ends the loop before any field creates obj, so a default instance is
        // made here and the method does not return null.
        if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// Writes the result code as field 1 with plain Variant encoding. Only SUCCESS (0) and FAILURE_UNKNOWN (1)
    /// map to wire values; any other enum value throws rather than writing a number the reader
    /// would reject.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode obj, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode.FAILURE_UNKNOWN:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }

    /// <summary>
    /// Decodes a plain varint into the enum; the obj parameter is not read and only selects this
    /// overload. 0 maps to SUCCESS, 1 to FAILURE_UNKNOWN, and any other value, such as 2, throws.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode obj, global::ProtoBuf.ProtoReader reader)
    {
        var value = reader.ReadInt32();
        switch (value)
        {
            case 0: return net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode.SUCCESS;
            case 1: return net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode.FAILURE_UNKNOWN;
            default:
                reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode), value); break;
        }
        // Reached only if ThrowEnumException returns without throwing; C# needs a return value on
        // this path.
        return default(net.fenreto.dreamc.proto.Proto_GetUnlimitedTotalRankingResult.ResultCode);
    }

    /// <summary>
    /// Writes the request's locale as field 1 and local time as field 2, then its extension data.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_GetUserInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact class is accepted; a derived instance throws before anything is written.
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetUserInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetUserInfo), obj.GetType());
        var locale = obj.locale;
        // A null locale writes nothing for field 1, so a reader leaves locale at whatever its
        // object already holds.
        if (locale != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(locale, writer);
        }
        var val = obj.localTime;
        // localTime is always written, even when 0, with zigzag encoding, so -1 becomes wire value
        // 1 and takes one byte instead of ten.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        // Extension data captured by Read is appended after the known fields so unknown fields
        // round-trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Lazily creates the request and fills locale and localTime; an empty message still yields a
    /// default instance.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_GetUserInfo Read(net.fenreto.dreamc.proto.Proto_GetUserInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUserInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var value = reader.ReadString();
                    if (value != null) obj.locale = value;
                    continue;
                case 2:
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUserInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Matches the SignedVariant used by the Write above, so a localTime of -1
                    // written as 1 reads back as -1.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    obj.localTime = reader.ReadInt32();
                    continue;
                default:
                    if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUserInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_GetUserInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    private static void Write(net.fenreto.dreamc.proto.Proto_GetUserInfoResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        // As with the request, a subclass instance throws before any bytes are written.
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetUserInfoResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetUserInfoResult), obj.GetType());
        // token is shared by every sub-item below; each StartSubItem is closed by its EndSubItem
        // before the next one begins.
        global::ProtoBuf.SubItemToken token;
        var val = obj.resultCode;
        // resultCode is always written with zigzag encoding: 0 gives wire value 0, 1 gives 2, and
        // -1 gives 1.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        {
            var list = obj.notifyList;
            if (list != null)
            {
                // repeated notifyList entries
                // Each entry gets its own field-2 header and length prefix, in list order. This is
                // exactly the run of repeated headers the do-while reading loop expects.
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Fields 3 to 10 are single nested messages: a null one is omitted, and a present one is
        // written between StartSubItem and EndSubItem, which fill in its length prefix after the
        // nested Write.
        var game = obj.userInfo2Game;
        if (game != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(game, writer);
            Write(game, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var etc = obj.userInfo2Etc;
        if (etc != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(etc, writer);
            Write(etc, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var buff = obj.userInfo2Buff;
        if (buff != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(buff, writer);
            Write(buff, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var inven = obj.userInfo2Inven;
        if (inven != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(inven, writer);
            Write(inven, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var seizer = obj.userInfo2Seizer;
        if (seizer != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(seizer, writer);
            Write(seizer, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var guild = obj.userInfo2Guild;
        if (guild != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(guild, writer);
            Write(guild, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var petBook = obj.userInfoPetBook;
        if (petBook != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(petBook, writer);
            Write(petBook, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var purchase = obj.userInfoPurchase;
        if (purchase != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(purchase, writer);
            Write(purchase, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        {
            // Fields 11 to 15 and 17 use the field-2 layout, one header and length-prefixed
            // sub-item per entry in list order; an empty list writes nothing, the same as null.
            var list = obj.characters;
            if (list != null)
            {
                // repeated characters entries
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var list = obj.petInventory;
            if (list != null)
            {
                // repeated petInventory entries
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var list = obj.itemInven;
            if (list != null)
            {
                // repeated itemInven entries
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var list = obj.materialItemInven;
            if (list != null)
            {
                // repeated materialItemInven entries
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var list = obj.petMaterialItemInven;
            if (list != null)
            {
                // repeated petMaterialItemInven entries
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var list = obj.petPvpPet;
            if (list != null)
            {
                // repeated petPvpPet entries
                foreach (var item in list)
                {
                    // petPvpPet values are written unpacked, one Variant header per value; as
                    // plain varints, negative longs take ten bytes each.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(item, writer);
                }
            }
        }
        {
            var list = obj.usePet;
            if (list != null)
            {
                // repeated usePet entries
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Extension data goes last, after field 17, as in the other Write methods.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
