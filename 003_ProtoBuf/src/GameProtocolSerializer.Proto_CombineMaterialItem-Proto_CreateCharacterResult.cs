public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes fields 1 and 2 on every call, even when they are zero, and then appends any retained
    /// unknown fields. A reader therefore always finds itemIndex and combineCount in the stream,
    /// unlike characterUID further down, which is skipped when it is zero.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_CombineMaterialItem instance, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype
        // before any bytes are written, because this writer only knows this type's own fields.
        if(instance.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_CombineMaterialItem)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CombineMaterialItem), instance.GetType());
        int num;
        num = instance.itemIndex;
        // SignedVariant is zigzag varint encoding: 3 is sent as 6 and -1 as 1, so small negative
        // numbers stay one byte long. The reader must hint the same wire type to get the sign
        // back.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // combineCount goes through the same int path under field 2, so its header byte is 0x10
        // instead of 0x08.
        num = instance.combineCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // Re-emits the fields that an earlier Read kept as extension data, after the known fields.
        // A message that is decoded and then written again keeps the fields this serializer does
        // not recognise.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes fields into instance and creates an object only when instance is null. If an
    /// existing object is passed in, the stream is merged into it, and each field present on the
    /// wire overwrites that member.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_CombineMaterialItem Read(net.fenreto.dreamc.proto.Proto_CombineMaterialItem instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, and that
        // ends the loop. Each header is dispatched by its number, so the order of fields on the
        // wire does not matter.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
            case 1: {
                // The object is created on the first field and registered with the reader through
                // NoteObject. The same check is repeated in every case because any field may be
                // the first one to arrive.
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItem(), reader);
                // Hint switches the pending varint to zigzag decoding. Without it, values would
                // come back in their zigzag form: -1 would read as 1 and 3 as 6.
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.itemIndex = reader.ReadInt32();
                break; }
            case 2: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItem(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.combineCount = reader.ReadInt32();
                break; }
            // An unknown field number is not an error. Its raw bytes are stored on the instance as
            // extension data, and the matching Write appends them again.
            default: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItem(), reader);
                reader.AppendExtensionData(instance);
                break; }
        } }
        // An empty message has no fields, so the loop body never runs. This final check still
        // creates a default object, so the method never returns null.
        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItem(), reader);
        return instance;
    }
    /// <summary>
    /// Writes resultCode as a zigzag varint in field 1, then each notifyList entry as its own
    /// field-2 record, then the extension data.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult), instance.GetType());
        int num;
        num = instance.resultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // A null list and an empty list both write nothing for field 2. The two produce identical
        // bytes and cannot be told apart after reading.
        var notifyList = instance.notifyList;
        if(notifyList != null) {
            var enumerator = notifyList.GetEnumerator();
            while(enumerator.MoveNext()) { net.fenreto.dreamc.proto.NotifyInfo notifyInfo = enumerator.Current;
                // Repeated messages are not packed. Each element repeats the field-2 header with
                // wire type String, which means length-delimited.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region and EndSubItem closes it with the
                // byte count that Write(NotifyInfo) produced in between. The two calls must stay
                // paired around the nested write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
                Write(notifyInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        } }
        // Extension data goes after the repeated field, so retained unknown fields always follow
        // the known ones in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirrors the writer above. Field 2 is collected into a List&lt;NotifyInfo&gt; one
    /// length-delimited record at a time.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult Read(net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
            case 1: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.resultCode = reader.ReadInt32();
                break; }
            case 2: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult(), reader);
                // A new list is built each time a run of field-2 records begins. A later,
                // non-adjacent run therefore replaces the list assigned by an earlier run instead
                // of adding to it.
                global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                if(notifyList == null) notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
                // The current field number is saved so that the loop below consumes only records
                // that repeat it.
                int notifyListField = reader.FieldNumber;
                // Each element is read inside its own sub-item, so Read(NotifyInfo) stops at that
                // element's length boundary. The null argument makes that reader create a new
                // NotifyInfo for each element.
                do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // In the loop condition, TryReadFieldHeader consumes the next header only when
                    // it is another field-2 record. Any other header is left for the outer loop's
                    // ReadFieldHeader.
                    notifyList.Add(item); }
                while(reader.TryReadFieldHeader(notifyListField));
                if(notifyList != null) { instance.notifyList = notifyList; }
                break; }
            default: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult(), reader);
                reader.AppendExtensionData(instance);
                break; }
        } }
        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult(), reader);
        return instance;
    }
    /// <summary>
    /// Maps each named ResultCode to a fixed wire integer by comparing names, so the bytes depend
    /// on this table and not on the enum's underlying numbers. Any value outside the eight listed
    /// members, such as a number cast to the enum, reaches ThrowEnumException.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode value, ProtoBuf.ProtoWriter dest) {
        // Uses a plain varint, not zigzag, under field 1. For example, FAILURE_NOT_ENOUGH_GOLD
        // becomes header byte 0x08 followed by 0x06.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.SUCCESS) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_HAVE_NOT_ITEM) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_INVALID_ITEM_INDEX) ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_INVALID_COMBINE_ITEM) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_INVALID_COMBINE_COUNT) ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_NOT_ENOUGH_INVENTORY) ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD) ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_UNKNOWN) ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
    /// <summary>
    /// Inverse of the table above: wire integers 0 to 7 map back to the same members. Any other
    /// number, such as 8 or -1, goes to ThrowEnumException.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode value, ProtoBuf.ProtoReader source) {
        // Read as a plain int32 with no zigzag hint, matching the Variant wire type the writer
        // uses.
        int wireValue = source.ReadInt32();
        switch (wireValue) {
            case 0: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.SUCCESS; break;
            case 1: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_HAVE_NOT_ITEM; break;
            case 2: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_INVALID_ITEM_INDEX; break;
            case 3: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_INVALID_COMBINE_ITEM; break;
            case 4: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_INVALID_COMBINE_COUNT; break;
            case 5: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_NOT_ENOUGH_INVENTORY; break;
            case 6: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD; break;
            case 7: value = global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode.FAILURE_UNKNOWN; break;
            default: source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_CombineMaterialItemResult.ResultCode), wireValue); break;
        }
        // value is the caller's argument and is replaced only by a matching case.
        return value;
    }
    /// <summary>
    /// Same shape as the Proto_CombineMaterialItem writer, but field 2 carries a 64-bit value
    /// written with WriteInt64, also zigzag-encoded. Both fields are written even when they are
    /// zero.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_ConsumeItem instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_ConsumeItem)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_ConsumeItem), instance.GetType());
        int num;
        num = instance.itemType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // This token is a long copied from the message. It is unrelated to the SubItemToken locals
        // used for nested messages elsewhere in this class.
        long token;
        token = instance.token;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(token, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes Proto_ConsumeItem with the same lazy creation, NoteObject registration and
    /// extension-data handling as the readers above.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_ConsumeItem Read(net.fenreto.dreamc.proto.Proto_ConsumeItem instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
            case 1: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItem(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.itemType = reader.ReadInt32();
                break; }
            case 2: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItem(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                // Read as 64 bits, matching WriteInt64, so token values beyond the int range
                // survive a round trip.
                instance.token = reader.ReadInt64();
                break; }
            default: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItem(), reader);
                reader.AppendExtensionData(instance);
                break; }
        } }
        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItem(), reader);
        return instance;
    }
    /// <summary>
    /// Same layout as Proto_CombineMaterialItemResult: zigzag resultCode in field 1, then each
    /// NotifyInfo as a separate length-delimited field-2 sub-message, then extension data.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_ConsumeItemResult instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult), instance.GetType());
        int num;
        num = instance.resultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        var notifyList = instance.notifyList;
        if(notifyList != null) {
            var enumerator = notifyList.GetEnumerator();
            while(enumerator.MoveNext()) { net.fenreto.dreamc.proto.NotifyInfo notifyInfo = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
                Write(notifyInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        } }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirrors the Proto_CombineMaterialItemResult reader, including building a new list for each
    /// run of field 2 and keeping unknown fields as extension data.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_ConsumeItemResult Read(net.fenreto.dreamc.proto.Proto_ConsumeItemResult instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
            case 1: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.resultCode = reader.ReadInt32();
                break; }
            case 2: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult(), reader);
                global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                if(notifyList == null) notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
                int notifyListField = reader.FieldNumber;
                do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    notifyList.Add(item); }
                while(reader.TryReadFieldHeader(notifyListField));
                if(notifyList != null) { instance.notifyList = notifyList; }
                break; }
            default: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult(), reader);
                reader.AppendExtensionData(instance);
                break; }
        } }
        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult(), reader);
        return instance;
    }
    /// <summary>
    /// This enum's wire table has four entries, 0 to 3, separate from the other ResultCode tables.
    /// The same member name gets different numbers in different messages, for example
    /// FAILURE_UNKNOWN is 3 here but 7 for Proto_CombineMaterialItemResult.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode value, ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if(value == global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.SUCCESS) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.FAILURE_NOT_ENOUGH_GEM) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.FAILURE_NOT_START_PET_PVP) ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.FAILURE_UNKNOWN) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
    /// <summary>
    /// Accepts only 0 to 3. For example, 4 is valid for the Proto_CombineMaterialItemResult enum
    /// but reaches ThrowEnumException here.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode value, ProtoBuf.ProtoReader source) {
        int wireValue = source.ReadInt32();
        switch (wireValue) {
            case 0: value = global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.SUCCESS; break;
            case 1: value = global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.FAILURE_NOT_ENOUGH_GEM; break;
            case 2: value = global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.FAILURE_NOT_START_PET_PVP; break;
            case 3: value = global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode.FAILURE_UNKNOWN; break;
            default: source.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_ConsumeItemResult.ResultCode), wireValue); break;
        }
        return value;
    }
    /// <summary>
    /// The message has a single field: characterIndex as a zigzag varint in field 1, written even
    /// when it is zero.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_CreateCharacter instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_CreateCharacter)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CreateCharacter), instance.GetType());
        int num;
        num = instance.characterIndex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// If field 1 is missing, characterIndex keeps whatever the new or caller-supplied object
    /// already held.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_CreateCharacter Read(net.fenreto.dreamc.proto.Proto_CreateCharacter instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
            case 1: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacter(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.characterIndex = reader.ReadInt32();
                break; }
            default: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacter(), reader);
                reader.AppendExtensionData(instance);
                break; }
        } }
        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacter(), reader);
        return instance;
    }
    /// <summary>
    /// Fields 1 and 2 follow the same rules as the other result writers. Field 3 is the only
    /// conditional field in this set of writers.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_CreateCharacterResult instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult), instance.GetType());
        int num;
        num = instance.resultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        var notifyList = instance.notifyList;
        if(notifyList != null) {
            var enumerator = notifyList.GetEnumerator();
            while(enumerator.MoveNext()) { net.fenreto.dreamc.proto.NotifyInfo notifyInfo = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
                Write(notifyInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        } }
        long characterUID;
        // characterUID is omitted when it is 0. A value of 5 writes header 0x18 followed by the
        // zigzag byte 10, while 0 writes nothing, so a reader cannot distinguish an explicit zero
        // from an absent field.
        if((characterUID = instance.characterUID) != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(characterUID, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Handles fields 1 to 3. Like the other readers, it creates the object lazily and keeps any
    /// unknown field as extension data.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_CreateCharacterResult Read(net.fenreto.dreamc.proto.Proto_CreateCharacterResult instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
            case 1: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                instance.resultCode = reader.ReadInt32();
                break; }
            case 2: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult(), reader);
                global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
                if(notifyList == null) notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
                int notifyListField = reader.FieldNumber;
                do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    notifyList.Add(item); }
                while(reader.TryReadFieldHeader(notifyListField));
                if(notifyList != null) { instance.notifyList = notifyList; }
                break; }
            case 3: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult(), reader);
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                // When field 3 is absent, characterUID stays as constructed or as supplied by the
                // caller, which matches the writer skipping a zero value.
                instance.characterUID = reader.ReadInt64();
                break; }
            default: {
                if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult(), reader);
                reader.AppendExtensionData(instance);
                break; }
        } }
        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult(), reader);
        return instance;
    }
    private static void Write(net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode value, ProtoBuf.ProtoWriter dest) {
        // This enum's numbering starts with SUCCESS at 0, unlike the other two result
        // enums. Codes are not shared across message types.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Twelve named members map to 0 through 11. Both SUCCESS at 0 and SUCCESS_ITEM_CREATE at 1
        // carry success names, so a caller that tests only for 0 would treat code 1 as a different
        // outcome.
        if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.SUCCESS) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.SUCCESS_ITEM_CREATE) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_INVALID_INDEX) ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_INVALID_SLOT_NO) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_ALREADY_SLOT_NO) ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_CONFIRM_ERROR) ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_NOT_ENOUGH_GEM) ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD) ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_REQUIRED_CHARACTER) ProtoBuf.ProtoWriter.WriteInt32(8, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_INVALID_CONDITION) ProtoBuf.ProtoWriter.WriteInt32(9, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_USER_DATA_NOT_LOADED) ProtoBuf.ProtoWriter.WriteInt32(10, dest);
        else if(value == global::net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_UNKNOWN) ProtoBuf.ProtoWriter.WriteInt32(11, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
}
