/*
 * Converts guild-creation, nickname-creation and item-deletion requests and their results, along
 * with their result-code enums, to and from protobuf-net's wire format through static Write and
 * Read overload pairs on the partial type model. Each message Write first insists on the exact
 * declared type, then emits its known fields in field-number order, and last replays any unknown
 * fields an earlier Read kept. Each message Read loops over field headers, creates the target
 * lazily on the first field, stores unrecognised numbers as extension data, and hands back an
 * instance even for an empty payload. The result messages nest NotifyInfo entries as
 * length-delimited field 2 sub-messages and pass each one to the NotifyInfo overloads between
 * paired StartSubItem and EndSubItem calls. The enum overloads map members to fixed numbers
 * counting up from 0 and throw on any number or member outside their table.
 */
using System.Collections.Generic;

public sealed partial class GameProtocolSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps the varint at the reader's current position to a member. 0 is SUCCESS, 11 is
    /// FAILURE_UNKNOWN, and the numbers between follow the case order, so 6 gives
    /// FAILURE_NOT_ENOUGH_GEM. Any other number, such as 12 or -1, goes to ThrowEnumException.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode obj, global::ProtoBuf.ProtoReader source)
    {
        // The compiler treats ThrowEnumException as an ordinary call, so result needs a value on
        // the default path as well. Without this seed, the return statement would not compile.
        global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode result = default(global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode);
        // Reads with the wire type set by the caller's field header. The number is checked only by
        // the switch that follows.
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.SUCCESS;
                break;
            case 1:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.SUCCESS_ITEM_CREATE;
                break;
            case 2:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_INVALID_INDEX;
                break;
            case 3:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_INVALID_SLOT_NO;
                break;
            case 4:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_ALREADY_SLOT_NO;
                break;
            case 5:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_CONFIRM_ERROR;
                break;
            case 6:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_NOT_ENOUGH_GEM;
                break;
            case 7:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD;
                break;
            case 8:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_REQUIRED_CHARACTER;
                break;
            case 9:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_INVALID_CONDITION;
                break;
            case 10:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_USER_DATA_NOT_LOADED;
                break;
            case 11:
                result = global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_UNKNOWN;
                break;
            default:
                source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode), num);
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes guildName as field 1, guildMark as field 2 and introduction as field 3. For guildName
    /// of one ASCII character and guildMark 5, the bytes are tag 0x0A, length 0x01 and that
    /// character, then 0x10 0x0A for the mark.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_CreateGuild obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Compares the exact runtime type, so a subclass is refused because only the declared
        // fields are emitted here. obj must be non-null, since calling GetType on null throws
        // NullReferenceException.
        if ((object)obj.GetType() != (object)typeof(global::net.fenreto.dreamc.proto.Proto_CreateGuild))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CreateGuild), obj.GetType());
        }

        string guildName = obj.guildName;
        // A null guildName writes nothing, and the reader then leaves the field as a new instance
        // has it. An empty string is still written, as a zero-length field.
        if (guildName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(guildName, dest);
        }

        // guildMark goes out even when it is zero. SignedVariant zigzag-encodes it, so 5 is sent
        // as 10 and -1 as 1.
        int guildMark = obj.guildMark;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(guildMark, dest);

        string introduction = obj.introduction;
        if (introduction != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(introduction, dest);
        }

        // Emits fields that an earlier Read stored as extension data, after the known ones, so
        // unrecognised numbers come through a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// When a caller passes an existing instance, incoming values overwrite its fields. When the
    /// caller passes null, a new instance is built on the first field read.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateGuild Read(global::net.fenreto.dreamc.proto.Proto_CreateGuild obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop. A field number that repeats is handled again, so the last value read
        // wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string text;
            switch (num)
            {
                case 1:
                    // The instance is created inside each case. NoteObject registers it with the
                    // reader as soon as it exists, before any of its fields are set.
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuild();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    text = source.ReadString();
                    // A null string from the reader leaves any value already on obj in place
                    // instead of clearing it.
                    if (text != null)
                    {
                        obj.guildName = text;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuild();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    // Marks the varint as zigzag, to match the SignedVariant header that Write
                    // emits. Without the hint, the wire value 10 would read back as 10 rather than
                    // 5.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int guildMark = source.ReadInt32();
                    obj.guildMark = guildMark;
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuild();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.introduction = text;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuild();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    // Any field number other than 1 to 3 is kept raw on obj, so the matching Write
                    // can emit it again later.
                    source.AppendExtensionData(obj);
                    break;
            }
        }

        // Covers an empty payload, where no case ran. The method then returns a fresh registered
        // instance, so its result is never null.
        if (obj == null)
        {
            obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuild();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Writes resultCode always, then each NotifyInfo, then guildUid and rejoinLeftSec only when
    /// they are non-zero. With resultCode 0, no notifications, guildUid 0 and rejoinLeftSec 30, the
    /// bytes are 0x08 0x00 0x20 0x3C.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult), obj.GetType());
        }

        // resultCode is a plain int here and is zigzag-encoded, so the ResultCode enum table below
        // does not check its range on this path.
        int resultCode = obj.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
        List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList = obj.notifyList;
        // A null list and an empty list both write nothing. The reader therefore cannot tell them
        // apart and leaves notifyList as a new instance has it.
        if (notifyList != null)
        {
            foreach (global::net.fenreto.dreamc.proto.NotifyInfo item in notifyList)
            {
                // Each element gets its own field-2 header, the unpacked repeated form.
                // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                // nested Write, so these three calls must stay in this order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        long guildUid = obj.guildUid;
        // Zero is treated as absent and skipped. The reader then keeps guildUid at the new
        // instance's value.
        if (guildUid != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(guildUid, dest);
        }

        // Follows the same zero-skip rule as guildUid. A value of 30 costs two bytes: header 0x20,
        // then 60 after zigzag.
        long rejoinLeftSec = obj.rejoinLeftSec;
        if (rejoinLeftSec != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(rejoinLeftSec, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the four known fields of the guild result. Fields 1, 3 and 4 are zigzag varints, field
    /// 2 is a run of nested NotifyInfo messages, and any other number becomes extension data.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateGuildResult Read(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuildResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    // This hint must match the SignedVariant header used by Write. Without it, a
                    // resultCode of 3 would come back as 6.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int resultCode = source.ReadInt32();
                    obj.resultCode = resultCode;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuildResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    // Each run of adjacent field-2 entries builds a fresh list and assigns it. If
                    // field 2 appeared again after some other field, only the later run would
                    // remain on obj.
                    List<global::net.fenreto.dreamc.proto.NotifyInfo> list = new List<global::net.fenreto.dreamc.proto.NotifyInfo>();
                    // Records the current number, so the TryReadFieldHeader call below consumes
                    // only a following header with that same number. Any other header is left for
                    // the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the nested read to it,
                        // and EndSubItem returns the reader to the outer message. Passing null
                        // makes each element a new object.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.fenreto.dreamc.proto.NotifyInfo item = Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Because of the do-while, the first element is read before any check.
                        // Three consecutive field-2 entries give three passes and a list of three
                        // items.
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    obj.notifyList = list;
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuildResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    // Read as 64-bit to match the WriteInt64 call, so uids beyond the int range
                    // keep their full value.
                    long guildUid = source.ReadInt64();
                    obj.guildUid = guildUid;
                    break;
                case 4:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuildResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    long rejoinLeftSec = source.ReadInt64();
                    obj.rejoinLeftSec = rejoinLeftSec;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuildResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.AppendExtensionData(obj);
                    break;
            }
        }

        if (obj == null)
        {
            obj = new global::net.fenreto.dreamc.proto.Proto_CreateGuildResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Writes the member as field 1 with a plain varint, not zigzag. SUCCESS maps to 0 and
    /// FAILURE_UNKNOWN to 9, so FAILURE_NOT_ENOUGH_GOLD becomes 0x08 0x06.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode obj, global::ProtoBuf.ProtoWriter dest)
    {
        // The header goes out before the switch. An unlisted value therefore reaches
        // ThrowEnumException after its header has already been written to dest.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_GUILD_NAME:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_DUPLICATE_GUILD_NAME:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_INVALID_PARAMETER:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_ALREADY_GUILD:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_MAX_MEMBER_COUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_DAILY_RE_JOIN_GUILD:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_GUILD_MASTER:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_UNKNOWN:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            default:
                // Reached by any value that matches none of the ten cases, such as a number cast
                // to ResultCode that no member has.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Reads back the same 0 to 9 table that the Write above uses. Changing a number in one switch
    /// without the other breaks the round trip, for example 7 no longer returning
    /// FAILURE_DAILY_RE_JOIN_GUILD.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode obj, global::ProtoBuf.ProtoReader source)
    {
        global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode result = default(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode);
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.SUCCESS;
                break;
            case 1:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_GUILD_NAME;
                break;
            case 2:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_DUPLICATE_GUILD_NAME;
                break;
            case 3:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_INVALID_PARAMETER;
                break;
            case 4:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_ALREADY_GUILD;
                break;
            case 5:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_MAX_MEMBER_COUNT;
                break;
            case 6:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD;
                break;
            case 7:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_DAILY_RE_JOIN_GUILD;
                break;
            case 8:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_GUILD_MASTER;
                break;
            case 9:
                result = global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode.FAILURE_UNKNOWN;
                break;
            default:
                source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_CreateGuildResult.ResultCode), num);
                break;
        }

        return result;
    }

    /// <summary>
    /// The message has one known field: nickName as field 1, written only when non-null. With a
    /// null nickName and no extension data, nothing at all is written.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_CreateNickName obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::net.fenreto.dreamc.proto.Proto_CreateNickName))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CreateNickName), obj.GetType());
        }

        string nickName = obj.nickName;
        if (nickName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(nickName, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Uses an if with continue instead of a switch because there is only one known field. Every
    /// other number falls through to extension data.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateNickName Read(global::net.fenreto.dreamc.proto.Proto_CreateNickName obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickName();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                // As in the guild reader, a null string is not assigned, so an existing nickName
                // on a passed-in obj survives.
                string text = source.ReadString();
                if (text != null)
                {
                    obj.nickName = text;
                }

                // Skips the unknown-field path below, which is meant only for numbers other than
                // 1.
                continue;
            }

            if (obj == null)
            {
                obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickName();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            }

            source.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickName();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Same layout as the first two fields of the guild result: resultCode always as field 1, and
    /// each NotifyInfo as a length-delimited field 2. No other known fields follow.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult), obj.GetType());
        }

        int resultCode = obj.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
        List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList = obj.notifyList;
        if (notifyList != null)
        {
            foreach (global::net.fenreto.dreamc.proto.NotifyInfo item in notifyList)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirrors the Write: field 1 is a zigzag int, field 2 is gathered into a new list for each
    /// run, and anything else is kept as extension data.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult Read(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int resultCode = source.ReadInt32();
                    obj.resultCode = resultCode;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    List<global::net.fenreto.dreamc.proto.NotifyInfo> list = new List<global::net.fenreto.dreamc.proto.NotifyInfo>();
                    // With two NotifyInfo entries followed by field 9, the do-while reads both
                    // items. TryReadFieldHeader(2) then declines field 9, and the outer loop sends
                    // 9 to extension data.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.fenreto.dreamc.proto.NotifyInfo item = Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    obj.notifyList = list;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.AppendExtensionData(obj);
                    break;
            }
        }

        if (obj == null)
        {
            obj = new global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Maps Success to 0, then NameMinimumLimit 1 through ReservedNickName 4. Each code costs two
    /// bytes, for example 0x08 0x03 for AlreadyCreatedNickName.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.Success:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.NameMinimumLimit:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.NameMaximumLimit:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.AlreadyCreatedNickName:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.ReservedNickName:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Accepts only 0 to 4. An incoming 5 reaches ThrowEnumException instead of yielding a member.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode obj, global::ProtoBuf.ProtoReader source)
    {
        global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode result = default(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode);
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.Success;
                break;
            case 1:
                result = global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.NameMinimumLimit;
                break;
            case 2:
                result = global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.NameMaximumLimit;
                break;
            case 3:
                result = global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.AlreadyCreatedNickName;
                break;
            case 4:
                result = global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode.ReservedNickName;
                break;
            default:
                source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_CreateNickNameResult.ResultCode), num);
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes itemUid as field 1 on every call, zero included, as a zigzag 64-bit varint. A uid of
    /// 1 becomes 0x08 0x02.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_DeleteItem obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::net.fenreto.dreamc.proto.Proto_DeleteItem))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_DeleteItem), obj.GetType());
        }

        long itemUid = obj.itemUid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(itemUid, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Handles the single-field request the same way as the nickname reader: field 1 is read
    /// directly, and every other number goes to extension data.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_DeleteItem Read(global::net.fenreto.dreamc.proto.Proto_DeleteItem obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItem();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                // The hint and ReadInt64 together undo the zigzag that Write applied. Reading the
                // same bytes without the hint would double positive uids and turn negative ones
                // into odd positive numbers.
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                long itemUid = source.ReadInt64();
                obj.itemUid = itemUid;
                continue;
            }

            if (obj == null)
            {
                obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            }

            // Stores unknown numbers on obj, so that AppendExtensionData in the matching Write can
            // emit them again.
            source.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItem();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Same as the other result messages, plus sellGold as field 3 when it is non-zero. With
    /// resultCode 0 and sellGold 150, the bytes are 0x08 0x00 0x18 0xAC 0x02, since 150 zigzags to
    /// 300.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_DeleteItemResult obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::net.fenreto.dreamc.proto.Proto_DeleteItemResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_DeleteItemResult), obj.GetType());
        }

        int resultCode = obj.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
        List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList = obj.notifyList;
        if (notifyList != null)
        {
            foreach (global::net.fenreto.dreamc.proto.NotifyInfo item in notifyList)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        int sellGold = obj.sellGold;
        // A zero sellGold is not sent, and the reader keeps the new instance's value. A negative
        // amount is still sent, and zigzag keeps it short, so -1 becomes 0x01.
        if (sellGold != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(sellGold, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads resultCode, the NotifyInfo run and sellGold. It creates obj on the first field of any
    /// kind and returns an instance even when the payload is empty.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_DeleteItemResult Read(global::net.fenreto.dreamc.proto.Proto_DeleteItemResult obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItemResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int resultCode = source.ReadInt32();
                    obj.resultCode = resultCode;
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItemResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    List<global::net.fenreto.dreamc.proto.NotifyInfo> list = new List<global::net.fenreto.dreamc.proto.NotifyInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each element is read inside its own length boundary. A NotifyInfo that
                        // stops short of or past that boundary is caught at EndSubItem, not in the
                        // outer loop.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.fenreto.dreamc.proto.NotifyInfo item = Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    obj.notifyList = list;
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItemResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    // Read as 32-bit to match the WriteInt32 call used for sellGold.
                    int sellGold = source.ReadInt32();
                    obj.sellGold = sellGold;
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItemResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }

                    // Numbers such as 4, which this reader does not know, are kept on obj rather
                    // than dropped.
                    source.AppendExtensionData(obj);
                    break;
            }
        }

        // As in every reader here, an empty payload still yields a registered, non-null instance.
        if (obj == null)
        {
            obj = new global::net.fenreto.dreamc.proto.Proto_DeleteItemResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }
}
