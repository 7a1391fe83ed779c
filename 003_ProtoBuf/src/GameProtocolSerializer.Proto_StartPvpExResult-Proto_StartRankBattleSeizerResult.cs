/*
 * Protobuf-net serializers for a group of start-pvp, start-quest and rank-battle request and
 * result messages, kept in one partial TypeModel class. Message Read methods loop over field
 * headers until the reader reports the end, create the instance lazily on the first field, and
 * pass unknown fields to extension data. Message Write methods emit known fields in field-number
 * order and then append the stored extension data, so unknown fields survive a read-then-write.
 * Nested messages (NotifyInfo, PvpInfo, Pet) are framed by StartSubItem/EndSubItem and handed to
 * other Read/Write overloads of this class. ResultCode overloads map enum members to fixed wire
 * integers and throw on any other value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using net.fenreto.dreamc.proto;

public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes fields until ReadFieldHeader returns 0, which happens at the end of the stream or at
    /// the end of the current sub-item. If a non-null instance is passed in, incoming fields
    /// overwrite or merge into it; if null, the instance is created on the first field. Scalar
    /// fields keep the last value seen when a field number repeats.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartPvpExResult Read(global::net.fenreto.dreamc.proto.Proto_StartPvpExResult instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created inside every case because any field may arrive
                    // first; NoteObject registers it with the reader before its fields are filled
                    // in.
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartPvpExResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // Hint makes a plain varint field decode as zigzag, matching the SignedVariant
                    // wire type the writers use, so ReadInt32 on a stored 3 yields -2 and on a
                    // stored 4 yields 2.
                    reader.Hint(WireType.SignedVariant);
                    instance.resultCode = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartPvpExResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // The list gathers one run of consecutive field-2 entries; if field 2 appears
                    // again after another field, a new list is built and assigned in place of this
                    // one.
                    var notifyList = new global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
                    // The current field number is kept so the loop below continues only while the
                    // next header is the same repeated field.
                    var notifyListField = reader.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that
                        // nested message; the same token must go to EndSubItem, which checks the
                        // limit was reached and restores the outer bounds.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader), __token = token;
                        // Passing null gives each list element its own fresh NotifyInfo rather
                        // than merging into a shared one.
                        var item = GameProtocolSerializer.Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                        ProtoReader.EndSubItem(__token, reader);
                        notifyList.Add(item);
                    } while (reader.TryReadFieldHeader(notifyListField));
                    instance.notifyList = notifyList;
                    continue;
                case 3:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartPvpExResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    // Zigzag int64; a stored varint 1 decodes to -1.
                    instance.token = reader.ReadInt64();
                    continue;
                case 4:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartPvpExResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // The current opponent is passed to the nested Read so that incoming PvpInfo
                    // fields merge into the existing object instead of replacing it.
                    global::net.fenreto.dreamc.proto.PvpInfo opponent = instance.opponent;
                    global::ProtoBuf.SubItemToken opponentToken = ProtoReader.StartSubItem(reader);
                    var pvpInfo = GameProtocolSerializer.Read(opponent, reader);
                    ProtoReader.EndSubItem(opponentToken, reader);
                    {
                        // The field is assigned only when the nested Read returns a value, so a
                        // null result keeps the earlier opponent.
                        if (pvpInfo != null)
                        {
                            instance.opponent = pvpInfo;
                        }
                    }
                    continue;
                default:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartPvpExResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // Unrecognised field numbers are copied into the instance's extension data,
                    // which a Write for the same type can emit again via AppendExtensionData.
                    reader.AppendExtensionData(instance);
                    continue;
            }
        // A message with no fields at all still returns a new, registered instance, so callers
        // never receive null from this method.
        if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartPvpExResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
        return instance;
    }

    /// <summary>
    /// Writes the enum as field 1 using fixed integers: SUCCESS 0,
    /// FAILURE_ALREADY_BEFORE_START_INFO 1, through FAILURE_UNKNOWN 5. The numbers come from this
    /// chain, not from the enum's underlying values, so reordering the enum does not change the
    /// wire format but editing these literals does.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
    {
        // Plain Variant, not zigzag, so the integers 0 to 5 are each written as a single byte
        // equal to the value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        if (value == global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.SUCCESS) { global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_ALREADY_BEFORE_START_INFO) { global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_NOT_ENOUGH_CHALLENGE_COUNT) { global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_CONFIRM_ERROR) { global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_EMPTY_OPPONENT) { global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_UNKNOWN) { global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); }
        else global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }
    /// <summary>
    /// Reverses the mapping of the Write above: the integer read from source selects the enum
    /// member, 0 giving SUCCESS and 4 giving FAILURE_EMPTY_OPPONENT.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode value, global::ProtoBuf.ProtoReader source)
    {
        int readValue = source.ReadInt32();
        switch (readValue)
        {
            case 0: return global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.SUCCESS;
            case 1: return global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_ALREADY_BEFORE_START_INFO;
            case 2: return global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_NOT_ENOUGH_CHALLENGE_COUNT;
            case 3: return global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_CONFIRM_ERROR;
            case 4: return global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_EMPTY_OPPONENT;
            case 5: return global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode.FAILURE_UNKNOWN;
            // Integers outside 0 to 5, such as 6 or -1, go to ThrowEnumException with the enum
            // type and the raw value.
            default: source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode), readValue); return default(global::net.fenreto.dreamc.proto.Proto_StartPvpExResult.ResultCode);
        }
    }
    /// <summary>
    /// Writes questIndex, party and dummyUseSec as fields 1 to 3, then any extension data.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartQuest value, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact Proto_StartQuest type is accepted; a derived instance goes to
        // ThrowUnexpectedSubtype rather than being written as the base type.
        if (value.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_StartQuest))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_StartQuest), value.GetType());

        // All three fields are written even when zero, unlike the result messages below; a
        // questIndex of 0 still emits its header byte and a zero byte.
        int questIndex = value.questIndex;
        // SignedVariant is zigzag: questIndex -1 is stored as 1, and 2 is stored as 4, which keeps
        // small negative numbers short.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(questIndex, writer);
        long party = value.party;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(party, writer);
        int dummyUseSec = value.dummyUseSec;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(dummyUseSec, writer);
        // Unknown fields captured by Read are appended after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Same lazy-create loop as the other message readers; fields 1 to 3 are zigzag-decoded to
    /// match the Write above, and other field numbers go to extension data.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartQuest Read(global::net.fenreto.dreamc.proto.Proto_StartQuest instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // Creation with NoteObject is repeated per case because the first field to
                    // arrive is not fixed.
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuest(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    instance.questIndex = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuest(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    instance.party = reader.ReadInt64();
                    continue;
                case 3:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuest(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    // Int32 read of a zigzag varint; a stored 120 becomes 60.
                    instance.dummyUseSec = reader.ReadInt32();
                    continue;
                default:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuest(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        // An empty message still yields a non-null instance.
        if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuest(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
        return instance;
    }

    /// <summary>
    /// Writes resultCode always, then every notifyList entry, then token, questIndex, isIntrusion
    /// and partyPet only when they are not at their default, then extension data.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartQuestResult value, global::ProtoBuf.ProtoWriter writer)
    {
        // A subclass instance is rejected so it is never silently written as the base type.
        if (value.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_StartQuestResult))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_StartQuestResult), value.GetType());

        int resultCode = value.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
        // A null list and an empty list both write nothing; otherwise each element gets its own
        // field-2 header, so the list is not packed.
        if (value.notifyList != null) for (int i = 0; i < value.notifyList.Count; i++)
            {
                global::net.fenreto.dreamc.proto.NotifyInfo notifyInfo = value.notifyList[i];
                // String is the length-delimited wire type used for nested messages.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves space for the length prefix and EndSubItem fills it in
                // after the nested Write; the token must be passed back unchanged.
                global::ProtoBuf.SubItemToken notifyInfoToken = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
                GameProtocolSerializer.Write(notifyInfo, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(notifyInfoToken, writer);
            }
        long token = value.token;
        // A token of 0 is skipped, so a reader that sees no field 3 leaves the instance's token
        // unchanged.
        if (global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(token, default(long)) == false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(token, writer);
        }
        int questIndex = value.questIndex;
        // A questIndex of 0 is skipped in the same way; -3 would be written as zigzag 5.
        if (global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(questIndex, default(int)) == false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(questIndex, writer);
        }
        bool isIntrusion = value.isIntrusion;
        // false is omitted, so only true produces field 5.
        if (isIntrusion != default(bool))
        {
            // A boolean travels as a plain varint 0 or 1, with no zigzag.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isIntrusion, writer);
        }
        global::net.fenreto.dreamc.proto.Pet partyPet = value.partyPet;
        // A null pet writes no field 6 at all.
        if (partyPet != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken partyPetToken = global::ProtoBuf.ProtoWriter.StartSubItem(partyPet, writer);
            GameProtocolSerializer.Write(partyPet, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(partyPetToken, writer);
        }
        // Extension data collected by Read goes last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 6 until the reader reaches the end; an existing instance passed in is
    /// updated in place.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartQuestResult Read(global::net.fenreto.dreamc.proto.Proto_StartQuestResult instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    instance.resultCode = reader.ReadInt32();
                    continue;
                case 2:
                    // Instance creation is repeated here because field 2 may be the first field
                    // seen.
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // A later run of field 2 separated by another field builds a new list and
                    // assigns it in place of this one.
                    var notifyList = new global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
                    var notifyListField = reader.FieldNumber;
                    do
                    {
                        // The token pairs this StartSubItem with the EndSubItem below, bounding
                        // the reader to one NotifyInfo.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader), __token = token;
                        var item = GameProtocolSerializer.Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                        ProtoReader.EndSubItem(__token, reader);
                        notifyList.Add(item);
                    } while (reader.TryReadFieldHeader(notifyListField));
                    instance.notifyList = notifyList;
                    continue;
                case 3:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    instance.token = reader.ReadInt64();
                    continue;
                case 4:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    instance.questIndex = reader.ReadInt32();
                    continue;
                case 5:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // No hint is needed because the writer uses plain Variant for booleans.
                    instance.isIntrusion = reader.ReadBoolean();
                    continue;
                case 6:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // The current partyPet is handed to the nested Read so that new fields merge
                    // into it.
                    global::net.fenreto.dreamc.proto.Pet partyPet = instance.partyPet;
                    global::ProtoBuf.SubItemToken partyPetToken = ProtoReader.StartSubItem(reader);
                    var pet = GameProtocolSerializer.Read(partyPet, reader);
                    ProtoReader.EndSubItem(partyPetToken, reader);
                    {
                        // A null result leaves the previous partyPet in place.
                        if (pet != null)
                        {
                            instance.partyPet = pet;
                        }
                    }
                    continue;
                default:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // Unknown field numbers are kept as extension data.
                    reader.AppendExtensionData(instance);
                    continue;
            }
        // Guarantees a non-null instance even for an empty message.
        if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartQuestResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
        return instance;
    }

    /// <summary>
    /// Wire numbers 0 to 6 map in declaration order, with SUCCESS as 0. Changing a number breaks
    /// compatibility with data already encoded.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
    {
        // Field 1 as a plain varint, so each of 0 to 6 takes one byte.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.SUCCESS) { global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_CAN_NOT_BE_QUEST) { global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_CONFIRM_ERROR) { global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_NOT_EXIST_INDEX) { global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_NOT_ENOUGH_ACTIVITY) { global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_UNKNOWN) { global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_NOT_BUDDY_USER_USE_PET_TIME) { global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); }
        else global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }
    /// <summary>
    /// Maps 0 to 6 back to the members listed in the Write above, with 3 giving
    /// FAILURE_NOT_EXIST_INDEX and 6 giving FAILURE_NOT_BUDDY_USER_USE_PET_TIME.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode value, global::ProtoBuf.ProtoReader source)
    {
        int readValue = source.ReadInt32();
        switch (readValue)
        {
            case 0: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.SUCCESS;
            case 1: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_CAN_NOT_BE_QUEST;
            case 2: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_CONFIRM_ERROR;
            case 3: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_NOT_EXIST_INDEX;
            case 4: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_NOT_ENOUGH_ACTIVITY;
            case 5: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_UNKNOWN;
            case 6: return global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode.FAILURE_NOT_BUDDY_USER_USE_PET_TIME;
            // A stored 7 or any negative value reaches ThrowEnumException.
            default: source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode), readValue); return default(global::net.fenreto.dreamc.proto.Proto_StartQuestResult.ResultCode);
        }
    }
    /// <summary>
    /// Writes the single token field, then extension data.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer value, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check, as in the other message writers.
        if (value.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer), value.GetType());

        long token = value.token;
        // Written even when token is 0, so the field is always present on the wire; token 5 is
        // stored zigzag as 10.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(token, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 into token and keeps any other field as extension data; a message with no
    /// fields still returns a new instance.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer Read(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    // Zigzag int64 decode, matching the SignedVariant used by the Write above.
                    instance.token = reader.ReadInt64();
                    continue;
                default:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        // Non-null even for an empty message.
        if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizer(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
        return instance;
    }

    /// <summary>
    /// resultCode is always written; notifyList entries follow one by one; token is written only
    /// when non-zero.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult value, global::ProtoBuf.ProtoWriter writer)
    {
        // Rejects subclasses so extra derived data is never dropped without notice.
        if (value.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult), value.GetType());

        int resultCode = value.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
        // Null and empty lists write nothing; each entry gets its own field-2 header and
        // length-delimited body.
        if (value.notifyList != null) for (int i = 0; i < value.notifyList.Count; i++)
            {
                global::net.fenreto.dreamc.proto.NotifyInfo notifyInfo = value.notifyList[i];
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The length prefix is finalised by EndSubItem after the nested NotifyInfo has
                // been written.
                global::ProtoBuf.SubItemToken notifyInfoToken = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
                GameProtocolSerializer.Write(notifyInfo, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(notifyInfoToken, writer);
            }
        long token = value.token;
        // A zero token is omitted, leaving the reader's token unchanged when field 3 is absent.
        if (global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(token, default(long)) == false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(token, writer);
        }
        // Re-emits unknown fields gathered by Read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes resultCode, the repeated notifyList and token; the structure mirrors the other
    /// result readers.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult Read(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    instance.resultCode = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // Only consecutive field-2 entries gather into this list; a later separate run
                    // builds a new list and assigns it in place of this one.
                    var notifyList = new global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
                    var notifyListField = reader.FieldNumber;
                    do
                    {
                        // The token bounds the reader to one NotifyInfo until EndSubItem.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader), __token = token;
                        var item = GameProtocolSerializer.Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                        ProtoReader.EndSubItem(__token, reader);
                        notifyList.Add(item);
                    } while (reader.TryReadFieldHeader(notifyListField));
                    instance.notifyList = notifyList;
                    continue;
                case 3:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    reader.Hint(WireType.SignedVariant);
                    // Zigzag decode of field 3.
                    instance.token = reader.ReadInt64();
                    continue;
                default:
                    if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
                    // Unknown fields go to extension data.
                    reader.AppendExtensionData(instance);
                    continue;
            }
        // An empty message still produces an instance.
        if (instance == null) { object __newObj = instance = new global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, reader); }
        return instance;
    }

    /// <summary>
    /// Fixed wire numbers: SUCCESS 0, FAILURE_NOT_FOUND_MATCH_USER_INFO 1,
    /// FAILURE_NOT_FOUND_CHARACTER 2, FAILURE_NOT_ENOUGH_ENERGY 3, FAILURE_NOT_SEIZER_INIT 4,
    /// FAILURE_UNKNOWN 5; any other member throws.
    /// </summary>
    private static void Write(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        if (value == global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.SUCCESS) { global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_FOUND_MATCH_USER_INFO) { global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_FOUND_CHARACTER) { global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_ENOUGH_ENERGY) { global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_SEIZER_INIT) { global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); }
        else if (value == global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_UNKNOWN) { global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); }
        else global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }
    /// <summary>
    /// Reverse mapping of the Write above; 2 returns FAILURE_NOT_FOUND_CHARACTER.
    /// </summary>
    private static global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode value, global::ProtoBuf.ProtoReader source)
    {
        int readValue = source.ReadInt32();
        switch (readValue)
        {
            case 0: return global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.SUCCESS;
            case 1: return global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_FOUND_MATCH_USER_INFO;
            case 2: return global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_FOUND_CHARACTER;
            case 3: return global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_ENOUGH_ENERGY;
            case 4: return global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_NOT_SEIZER_INIT;
            case 5: return global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode.FAILURE_UNKNOWN;
            // Values outside 0 to 5 reach ThrowEnumException with the raw integer.
            default: source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode), readValue); return default(global::net.fenreto.dreamc.proto.Proto_StartRankBattleSeizerResult.ResultCode);
        }
    }
}
