#pragma warning disable CS0612, CS0618, CS1591, CS1573, CS8981
#region Designer generated code

using global::System;

public sealed partial class GameProtocolSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a SetSeizerPet result code as field 1. Each known member is written as its plain
    /// integer value, and any other value throws rather than writing a code the peer cannot map
    /// back. A new enum member needs a case here and in the matching Read.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode obj, global::ProtoBuf.ProtoWriter dest) {
        // The header uses plain Variant, not the SignedVariant that message int fields use. The
        // matching Read gives no zigzag Hint, so both sides agree on an unsigned-style varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Each case writes the member's own underlying integer through a cast. Renumbering a
        // member in the enum therefore changes what goes on the wire, even though this code stays
        // the same.
        switch (obj) {
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.SUCCESS, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_PET:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_PET, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OPENED_TOWER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OPENED_TOWER, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WRONG_TOWER_TYPE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WRONG_TOWER_TYPE, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_SAME_AS_ALREADY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_SAME_AS_ALREADY, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_ASSIGN_POINT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_ASSIGN_POINT, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_LIFET_TIME:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_LIFET_TIME, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_MONEY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_MONEY, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXIST_OTHER_DATA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXIST_OTHER_DATA, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_UNKNOWN_PLAYER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_UNKNOWN_PLAYER, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_WORKING_SEIZER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_WORKING_SEIZER, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_CUR_ASSIGNED_POINT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_CUR_ASSIGNED_POINT, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_ELAPSED_SEIZER_TOWER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_ELAPSED_SEIZER_TOWER, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WAITING_SEIZER_TOWER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WAITING_SEIZER_TOWER, dest);
                break;
            default:
                // This covers values that are not declared members, such as an integer cast to the
                // enum type.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Decodes a result code from a varint. The obj parameter is ignored and exists only to select
    /// this overload. An undefined number throws, so adding a code on one side alone breaks
    /// decoding on the other.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode obj, global::ProtoBuf.ProtoReader source) {
        // Every named case assigns result, so this default is returned only if the default
        // branch's ThrowEnumException call were to return instead of throwing.
        net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode result = default;
        // The caller has already consumed the field header. ReadInt32 decodes using that header's
        // wire type, which the enum writer sets to plain Variant, so no Hint is needed here.
        int wireValue = source.ReadInt32();
        switch (wireValue) {
            // The labels are the members cast to int, which makes them compile-time constants.
            // Keeping the same casts as the writer is what keeps the two directions symmetric.
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.SUCCESS:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.SUCCESS;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_PET:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_PET;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OPENED_TOWER:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OPENED_TOWER;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WRONG_TOWER_TYPE:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WRONG_TOWER_TYPE;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_SAME_AS_ALREADY:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_SAME_AS_ALREADY;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_ASSIGN_POINT:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_ASSIGN_POINT;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_LIFET_TIME:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_LIFET_TIME;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_MONEY:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_OWNED_MONEY;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXIST_OTHER_DATA:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXIST_OTHER_DATA;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_UNKNOWN_PLAYER:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_UNKNOWN_PLAYER;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_WORKING_SEIZER:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_NOT_WORKING_SEIZER;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_CUR_ASSIGNED_POINT:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_EXCEED_CUR_ASSIGNED_POINT;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_ELAPSED_SEIZER_TOWER:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_ELAPSED_SEIZER_TOWER;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WAITING_SEIZER_TOWER:
                result = net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode.FAIL_WAITING_SEIZER_TOWER;
                break;
            default:
                // The exception carries both the enum type and the raw number that was read, which
                // shows which code one side knows and the other does not.
                source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_SetSeizerPetResult.ResultCode), wireValue);
                break;
        }
        return result;
    }

    /// <summary>
    /// Only the exact type is written. A subclass would have fields this serializer does not know,
    /// so it is rejected up front.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetTutorial obj, global::ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SetTutorial)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SetTutorial), obj.GetType());
        // A null list and an empty list both write nothing, so after a round trip a null list
        // comes back as null, not empty.
        if (obj.completeStep != null) {
            // Each step is written with its own field-1 header, in unpacked form, zigzag-encoded.
            // For example, the step 3 takes one byte and the step -1 also takes one.
            foreach (int step in obj.completeStep) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(step, dest);
            }
        }
        // isCancel is always written, even when false. The result message skips false values, but
        // this request does not.
        bool isCancel = obj.isCancel;
        // Bool goes out as a plain varint of 0 or 1. For example, an empty completeStep list with
        // isCancel false encodes as two bytes before any extension data: header 16, which is field
        // 2 shifted left by 3 with wire type 0, followed by value 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(isCancel, dest);
        // Unknown fields captured by the matching Read are replayed here, after every known field,
        // so field order stays ascending for the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes a tutorial request into obj, or into a new instance if obj is null. A caller can
    /// pass an existing object to merge into: fields that are absent keep their current values, and
    /// fields that are present overwrite them.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetTutorial Read(net.fenreto.dreamc.proto.Proto_SetTutorial obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // Field headers are read until ReadFieldHeader returns 0, which marks the end of this
        // message or sub-item. Each case ends with continue, so fields may arrive in any order and
        // a repeated field overwrites the earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
            case 1: {
                // Every case repeats this lazy creation so that obj exists before any field is
                // stored. NoteObject registers the new instance with the reader right after
                // construction, before it is filled.
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorial tmp = new net.fenreto.dreamc.proto.Proto_SetTutorial();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // The incoming obj.completeStep is never consulted. When merging into an existing
                // object, its previous steps are discarded as soon as field 1 appears.
                System.Collections.Generic.List<int> completeStep = null;
                if (completeStep == null) {
                    completeStep = new System.Collections.Generic.List<int>();
                }
                // Field 1 is accepted in both packed form (one length-delimited block) and
                // unpacked form (one header per value). The writer emits unpacked form, but a
                // packed peer must still decode.
                if (source.WireType == global::ProtoBuf.WireType.String) {
                    // StartSubItem reads the block's length prefix and limits reading to those
                    // bytes. For example, steps 3 and -1 packed together arrive as length 2
                    // followed by bytes 6 and 1, which are the zigzag forms of 3 and -1.
                    global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Inside the packed block, every value is zigzag-encoded, matching the
                    // SignedVariant that the writer uses for each element.
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source)) {
                        // A packed block carries no per-value wire type, so the Hint has to be set
                        // again before each element for ReadInt32 to undo the zigzag.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        completeStep.Add(source.ReadInt32());
                        continue;
                    }
                    // Closing the token restores the outer read limit. Without this call, the
                    // outer loop would keep reading inside the block's bounds.
                    global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                } else {
                    // In the unpacked case, consecutive entries of field 1 are gathered here in
                    // one pass. TryReadFieldHeader consumes the next header only when it matches
                    // this field number, so any other field is left for the outer loop.
                    int completeStepField = source.FieldNumber;
                    // The first value's header was already consumed by the outer loop, which is
                    // why a do-while reads one value before checking for another header.
                    do {
                        // The Hint makes ReadInt32 undo zigzag. For example, the wire varint 5
                        // becomes -3, and 6 becomes 3.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        completeStep.Add(source.ReadInt32());
                        continue;
                    } while (source.TryReadFieldHeader(completeStepField));
                }
                if (completeStep != null) {
                    // The list from this occurrence replaces completeStep rather than extending
                    // it. If field 1 shows up again after some other field, only its last run
                    // survives.
                    obj.completeStep = completeStep;
                }
            }
                continue;
            case 2: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorial tmp = new net.fenreto.dreamc.proto.Proto_SetTutorial();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // No Hint is given: the writer sends this bool as a plain Variant under field 2.
                bool isCancel = source.ReadBoolean();
                obj.isCancel = isCancel;
            }
                continue;
            default: {
                // Even an unknown field creates the instance, so a message containing only unknown
                // fields still yields an object that holds them as extension data.
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorial tmp = new net.fenreto.dreamc.proto.Proto_SetTutorial();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // Unknown field numbers are kept as extension data on obj, and the Write methods
                // replay them through AppendExtensionData. That lets a message pass through a
                // client with older code without losing fields.
                source.AppendExtensionData(obj);
            }
                continue;
        }

        // An empty message contains no fields, so no case ever creates obj. This final check still
        // returns a registered instance.
        if (obj == null) {
            net.fenreto.dreamc.proto.Proto_SetTutorial tmp = new net.fenreto.dreamc.proto.Proto_SetTutorial();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        // The result is either the caller's obj, updated in place, or the instance created during
        // this read.
        return obj;
    }

    /// <summary>
    /// Writes a tutorial result. resultCode is the plain int field here, not the ResultCode enum
    /// overload, and it is always written even when it is 0.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetTutorialResult obj, global::ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SetTutorialResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SetTutorialResult), obj.GetType());
        // resultCode is sent as a zigzag varint with no zero check. For example, the value 0 still
        // produces header byte 8 followed by value byte 0.
        int resultCode = obj.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
        // Each NotifyInfo is written as a length-prefixed sub-item under field 2. StartSubItem and
        // EndSubItem must stay paired around the nested Write so that the length is patched in.
        if (obj.notifyList != null) {
            // Entries are written in list order, each under its own field-2 header, and the reader
            // appends them in the same order.
            foreach (net.fenreto.dreamc.proto.NotifyInfo notifyInfo in obj.notifyList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, dest);
                // This resolves to the NotifyInfo overload of this partial class. It writes into
                // the sub-item that the token opened, and EndSubItem then fills in that sub-item's
                // length.
                Write(notifyInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        long tutorialBit = obj.tutorialBit;
        // A tutorialBit of 0 is skipped. The reader then leaves the default in place, so 0 and an
        // absent field decode the same way.
        if (tutorialBit != default(long)) {
            // This is the 64-bit zigzag form, so the reader must use ReadInt64 with a
            // SignedVariant Hint. For example, a value of 1 goes out as wire varint 2.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tutorialBit, dest);
        }
        bool isCancel = obj.isCancel;
        // A false value is skipped for the same reason: the default false is what the reader
        // already holds.
        if (isCancel)
 {
            // Only true reaches this line, so field 4 on the wire always carries the value 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isCancel, dest);
        }
        // Extension data is appended after field 4, following the same last-position rule as the
        // other message writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirrors the tutorial result writer, using field numbers 1 to 4. Because that writer skips a
    /// zero tutorialBit and a false isCancel, the values present on a merge target stay in place
    /// when those fields are absent.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetTutorialResult Read(net.fenreto.dreamc.proto.Proto_SetTutorialResult obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
            case 1: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorialResult tmp = new net.fenreto.dreamc.proto.Proto_SetTutorialResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // The SignedVariant Hint has to match the writer's header for resultCode,
                // otherwise a negative code would be misread as a large positive one.
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                int resultCode = source.ReadInt32();
                obj.resultCode = resultCode;
            }
                continue;
            case 2: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorialResult tmp = new net.fenreto.dreamc.proto.Proto_SetTutorialResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                if (notifyList == null) {
                    notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
                }
                // Consecutive field-2 entries are read as separate sub-items. Read receives null
                // each time, so every entry is a new NotifyInfo. A later run of field 2 replaces
                // the list instead of appending to it.
                int notifyListField = source.FieldNumber;
                // The first field-2 header was consumed by the outer loop. Each later header is
                // taken by TryReadFieldHeader only while its number is still 2.
                do {
                    // StartSubItem reads the length prefix. The nested Read then loops until
                    // ReadFieldHeader returns 0 at the end of these bytes, and EndSubItem resumes
                    // the outer message just after them.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    net.fenreto.dreamc.proto.NotifyInfo notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    notifyList.Add(notifyInfo);
                    continue;
                } while (source.TryReadFieldHeader(notifyListField));
                if (notifyList != null) {
                    obj.notifyList = notifyList;
                }
            }
                continue;
            case 3: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorialResult tmp = new net.fenreto.dreamc.proto.Proto_SetTutorialResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // tutorialBit is read as a 64-bit zigzag value, matching WriteInt64 under a
                // SignedVariant header in the writer.
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                long tutorialBit = source.ReadInt64();
                obj.tutorialBit = tutorialBit;
            }
                continue;
            case 4: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorialResult tmp = new net.fenreto.dreamc.proto.Proto_SetTutorialResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // This is a plain varint with no Hint, matching the writer's Variant header for
                // field 4.
                bool isCancel = source.ReadBoolean();
                obj.isCancel = isCancel;
            }
                continue;
            default: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_SetTutorialResult tmp = new net.fenreto.dreamc.proto.Proto_SetTutorialResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // Unknown fields are kept on obj so that the tutorial result writer replays them
                // after its known fields.
                source.AppendExtensionData(obj);
            }
                continue;
        }

        // A payload without any field reaches this point with obj still null, so the caller always
        // gets a registered instance with default values.
        if (obj == null) {
            net.fenreto.dreamc.proto.Proto_SetTutorialResult tmp = new net.fenreto.dreamc.proto.Proto_SetTutorialResult();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Encodes the tutorial ResultCode enum as field 1, using the same throw-on-unknown rule as the
    /// other enum writers.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode obj, global::ProtoBuf.ProtoWriter dest) {
        // Uses plain Variant under field 1, like the other enum writers. The values written are
        // the members' own underlying integers.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj) {
            case net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.SUCCESS, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_ALREADY_COMPLETE_STEP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_ALREADY_COMPLETE_STEP, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_MAX_STEP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_MAX_STEP, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_UNKNOWN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_UNKNOWN, dest);
                break;
            default:
                // Covers any value that is not one of the four declared members, such as an
                // integer cast to this enum type.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// This is the inverse of the writer above. Any number outside its four members throws.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode obj, global::ProtoBuf.ProtoReader source) {
        net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode result = default;
        // Decodes according to the caller's header, as in the other enum readers. The number must
        // equal one of the four members' integer values, or the default branch throws.
        int wireValue = source.ReadInt32();
        switch (wireValue) {
            case (int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.SUCCESS:
                result = net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.SUCCESS;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_ALREADY_COMPLETE_STEP:
                result = net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_ALREADY_COMPLETE_STEP;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_MAX_STEP:
                result = net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_MAX_STEP;
                break;
            case (int)net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_UNKNOWN:
                result = net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode.FAILURE_UNKNOWN;
                break;
            default:
                // This throws with the enum type and the unmapped number, so a code known to only
                // one side fails here instead of reading as SUCCESS.
                source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_SetTutorialResult.ResultCode), wireValue);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes a battle start request. All four fields are written unconditionally, zeros included,
    /// using zigzag encoding. This keeps a value such as -1 compact: it takes one byte instead of
    /// ten.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_StartBattleSeizer obj, global::ProtoBuf.ProtoWriter dest) {
        // The check compares exact types, so a derived instance is rejected before anything is
        // written, leaving dest untouched.
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartBattleSeizer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartBattleSeizer), obj.GetType());
        // characterUid and party are 64-bit and use WriteInt64, while towerId and dummyUseSec are
        // 32-bit and use WriteInt32. The reader has to use the same widths for fields 1 to 4.
        long characterUid = obj.characterUid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(characterUid, dest);
        int towerId = obj.towerId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(towerId, dest);
        long party = obj.party;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(party, dest);
        int dummyUseSec = obj.dummyUseSec;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(dummyUseSec, dest);
        // Extension data captured by the matching Read goes after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes a battle start request using field numbers 1 to 4 and a SignedVariant Hint on each.
    /// A repeated field overwrites the earlier value, so the last one wins.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_StartBattleSeizer Read(net.fenreto.dreamc.proto.Proto_StartBattleSeizer obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
            case 1: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizer tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // The Hint must precede ReadInt64. Without it, a zigzag-encoded characterUid such
                // as -1, sent as varint 1, would be read as 1.
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                long characterUid = source.ReadInt64();
                obj.characterUid = characterUid;
            }
                continue;
            case 2: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizer tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                int towerId = source.ReadInt32();
                obj.towerId = towerId;
            }
                continue;
            case 3: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizer tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                // party is read as 64-bit because the writer sent it with WriteInt64. Reading it
                // as 32-bit would not match the writer's width.
                long party = source.ReadInt64();
                obj.party = party;
            }
                continue;
            case 4: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizer tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                // dummyUseSec is a 32-bit zigzag value. For example, wire varint 120 decodes to
                // 60.
                int dummyUseSec = source.ReadInt32();
                obj.dummyUseSec = dummyUseSec;
            }
                continue;
            default: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizer tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // Any field number other than 1 to 4 is stored for replay by the request writer,
                // so it is not lost.
                source.AppendExtensionData(obj);
            }
                continue;
        }

        // An empty request still produces a registered instance in which all four fields are zero.
        if (obj == null) {
            net.fenreto.dreamc.proto.Proto_StartBattleSeizer tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes a battle start result. The fields follow the same layout as the tutorial result, with
    /// token and an optional pet added.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult obj, global::ProtoBuf.ProtoWriter dest) {
        // A derived type is rejected before field 1 is written, so no partial message is emitted.
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult), obj.GetType());
        // resultCode is always written, even when it is 0, while token and partyPet below are
        // conditional.
        int resultCode = obj.resultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
        if (obj.notifyList != null) {
            foreach (net.fenreto.dreamc.proto.NotifyInfo notifyInfo in obj.notifyList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // A distinct name is required here, because the method-level local named token
                // declared below would clash with a nested local of the same name in C#.
                var notifyInfoToken = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, dest);
                Write(notifyInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(notifyInfoToken, dest);
            }
        }
        long token = obj.token;
        // A token of 0 is omitted, so the receiver cannot tell "0" apart from "not sent".
        if (token != default(long)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(token, dest);
        }
        net.fenreto.dreamc.proto.Pet partyPet = obj.partyPet;
        // A null pet writes no field 4 at all, and the reader then leaves partyPet untouched.
        if (partyPet != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            // partyPet is written as a length-prefixed sub-item through the Pet overload of this
            // partial class, with the same token pairing that NotifyInfo uses.
            var partyPetToken = global::ProtoBuf.ProtoWriter.StartSubItem(partyPet, dest);
            Write(partyPet, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(partyPetToken, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirrors the battle start result writer: field 1 for resultCode, field 2 for NotifyInfo
    /// entries, field 3 for token and field 4 for partyPet. The fields keep the caller's values
    /// when the writer omitted them, as it does for a zero token or a null pet.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult Read(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
            case 1: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                int resultCode = source.ReadInt32();
                obj.resultCode = resultCode;
            }
                continue;
            case 2: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                if (notifyList == null) {
                    notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
                }
                // All consecutive field-2 headers are gathered into a new list, which then
                // replaces obj.notifyList, as in the tutorial result reader.
                int notifyListField = source.FieldNumber;
                do {
                    // This token is local to the case block, so it does not clash with the long
                    // named token declared in case 3.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    net.fenreto.dreamc.proto.NotifyInfo notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    notifyList.Add(notifyInfo);
                    continue;
                } while (source.TryReadFieldHeader(notifyListField));
                if (notifyList != null) {
                    obj.notifyList = notifyList;
                }
            }
                continue;
            case 3: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                // token is read as a 64-bit zigzag value. When field 3 is absent, the writer had a
                // token of 0, and obj keeps whatever it already held.
                long token = source.ReadInt64();
                obj.token = token;
            }
                continue;
            case 4: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // The existing partyPet is passed into Read, so a second field 4 merges into the
                // same Pet instead of replacing it. This is the standard protobuf merge rule for a
                // sub-message.
                net.fenreto.dreamc.proto.Pet partyPet = obj.partyPet;
                var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                net.fenreto.dreamc.proto.Pet pet = Read(partyPet, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The assignment is guarded, so obj.partyPet is only ever replaced by a non-null
                // result from the nested Read.
                if (pet != null) {
                    obj.partyPet = pet;
                }
            }
                continue;
            default: {
                if (obj == null) {
                    net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // Unknown fields are stored on obj, and the battle start result writer replays
                // them after field 4.
                source.AppendExtensionData(obj);
            }
                continue;
        }

        // An empty payload still returns a registered instance, with a null partyPet and a zero
        // token.
        if (obj == null) {
            net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult tmp = new net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Encodes the battle-start ResultCode enum. Keep it in step with that enum's members, or
    /// unknown values will throw when written.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode obj, global::ProtoBuf.ProtoWriter dest) {
        // Uses plain Variant under field 1. Each declared member is written as its own underlying
        // integer.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // There is one case per declared member. A member added to the enum without a case here
        // falls into the default branch and throws.
        switch (obj) {
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.SUCCESS, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_NOT_ACCEPT_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_NOT_ACCEPT_USER, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INTERNAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INTERNAL, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_PARTY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_PARTY, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_ENEMY_INFO:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_ENEMY_INFO, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_TODAY_BATTLE_COUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_TODAY_BATTLE_COUNT, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_BATTLE_ID:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_BATTLE_ID, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_OBJECT_CRYSTAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_OBJECT_CRYSTAL, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_ALREADY_PLAYING:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_ALREADY_PLAYING, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_OVER_GET_COUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_OVER_GET_COUNT, dest);
                break;
            case net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_WRONG_KEY_INFO:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_WRONG_KEY_INFO, dest);
                break;
            default:
                // This is reached for values that are not declared members, for example an integer
                // cast to this enum type. It throws instead of writing an unmapped number.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }
}

#endregion
#pragma warning restore CS0612, CS0618, CS1591, CS1573, CS8981
