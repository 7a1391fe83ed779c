    /*
     * Encodes and decodes login, lottery and lucky-chest messages, and their result-code enums, in
     * protobuf wire format through protobuf-net's ProtoWriter and ProtoReader, as static Write and
     * Read overloads on the type model. Each message writer checks the exact runtime type and
     * emits known fields in field-number order. It wraps every notify entry in a length-prefixed
     * sub-item written by the NotifyInfo overload, then appends stored extension data. Each
     * message reader loops over field headers, creating and registering its target object on first
     * need. The enum overloads translate between members and fixed wire integers, and no state is
     * shared between calls.
     */
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Reflection.Emit;
    using global::ProtoBuf;
    using global::ProtoBuf.Serializers;
    using global::ProtoBuf.Meta;
    public sealed partial class GameProtocolSerializer : TypeModel {
        /// <summary>
        /// Writes a login-mobile result code under field 1 as a plain varint, not zigzag, so the
        /// wire integer is the member's position in this table; FAILURE_DB_ERROR, for example, goes
        /// out as the single byte 4.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode value, ProtoWriter dest) {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.SUCCESS) { ProtoWriter.WriteInt32(0, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_INVALID_VERSION) { ProtoWriter.WriteInt32(1, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_BANNED_ACCOUNT) { ProtoWriter.WriteInt32(2, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_ALREADY_USER_ID) { ProtoWriter.WriteInt32(3, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_DB_ERROR) { ProtoWriter.WriteInt32(4, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_UNKNOWN) { ProtoWriter.WriteInt32(5, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_WITHDRAW) { ProtoWriter.WriteInt32(6, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_SERVERNOTREADY) { ProtoWriter.WriteInt32(7, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_WITHDRAW_SUCCESS) { ProtoWriter.WriteInt32(8, dest); return; }
             // Reached only for a value matching none of the listed members, such as an arbitrary
             // integer cast to the enum type; the writer raises an enum error rather than emitting
             // a number.
             ProtoWriter.ThrowEnumException(dest, value);
        }
        /// <summary>
        /// The incoming value argument plays no part; the result depends only on the integer read,
        /// mirroring the writer's table, so both tables must change together to stay compatible.
        /// </summary>
        private static net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode value, ProtoReader source)
        {
             int wireValue = source.ReadInt32();
             switch (wireValue)
            {
                case 0: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.SUCCESS;
                case 1: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_INVALID_VERSION;
                case 2: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_BANNED_ACCOUNT;
                case 3: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_ALREADY_USER_ID;
                case 4: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_DB_ERROR;
                case 5: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_UNKNOWN;
                case 6: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_WITHDRAW;
                case 7: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_SERVERNOTREADY;
                case 8: return net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode.FAILURE_WITHDRAW_SUCCESS;
                // Any wire integer outside 0 to 8, such as 9 or -1, is reported through
                // ThrowEnumException; the default after it is what comes back only if that call
                // returns.
                default: source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode), wireValue); return default(net.fenreto.dreamc.proto.Proto_LoginMobileResult.ResultCode);
            }
        }
        /// <summary>
        /// Needs a non-null value because GetType is called on it first, and any derived type is
        /// rejected since this writer handles the fields of this exact class only.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_LoginResult value, ProtoWriter dest) {
             if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_LoginResult)) { ThrowUnexpectedSubtype( typeof(net.fenreto.dreamc.proto.Proto_LoginResult), value.GetType()); }
           // resultCode is a plain int here, not the nested enum, and is written even when zero,
           // in zigzag form: -1 becomes wire value 1 and 3 becomes 6.
           int schemaResultCode = value.resultCode;
             ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
             ProtoWriter.WriteInt32(schemaResultCode, dest);
           // A null list and an empty list both write nothing, so after a read they look the same;
           // each entry gets its own field-2 header, making this a repeated, non-packed field.
           var schemaNotifyList = value.notifyList;
            if (schemaNotifyList!=null) {
            foreach (var schemaNotifyList_item in schemaNotifyList)
            {
                 ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                // nested NotifyInfo write, so each token must be closed before the next entry
                // starts.
                var token = ProtoWriter.StartSubItem(schemaNotifyList_item, dest);
                Write(schemaNotifyList_item, dest);
                 ProtoWriter.EndSubItem(token, dest);
            }}
           long schemaUserUID = value.userUID;
            // From here on a field is skipped when it holds its type's default, so a zero userUID,
            // authority or remainWithDraw is absent on the wire and the reader keeps the object's
            // own starting value.
            if(schemaUserUID != default(long)) {
                 ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt64(schemaUserUID, dest);
            }
           string schemaNickName = value.nickName;
            // An empty nickname is turned into null so it is omitted like a missing one; after a
            // round trip the reader leaves nickName at whatever the receiving object starts with.
            if(schemaNickName != default(string) && schemaNickName == "") schemaNickName = default(string);
            if(schemaNickName != default(string)) {
                 ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                 ProtoWriter.WriteString(schemaNickName, dest);
            }
           int schemaAuthority = value.authority;
            if(schemaAuthority != default(int)) {
                 ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt32(schemaAuthority, dest);
            }
           long schemaRemainWithDraw = value.remainWithDraw;
            if(schemaRemainWithDraw != default(long)) {
                 ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt64(schemaRemainWithDraw, dest);
            }
             // Unknown fields kept by an earlier Read are written back after all known fields, so
             // data this class does not model survives a read-write cycle.
             ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// value may be null or an existing instance to merge into; fields on the wire overwrite
        /// the matching members and absent fields keep what the instance already held.
        /// </summary>
        private static net.fenreto.dreamc.proto.Proto_LoginResult Read(net.fenreto.dreamc.proto.Proto_LoginResult value, ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, ending
            // the loop; fields may arrive in any order, and a repeated scalar field overwrites its
            // earlier value.
            while((field = source.ReadFieldHeader()) > 0) {
                switch (field)
                {
                    case 1: {
                   int resultCode;
                    // The instance is created lazily on the first field seen and registered with
                    // the reader through NoteObject before its members are set; the same guard
                    // repeats in every case because any field can come first.
                    if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                    // Hint makes the reader undo zigzag encoding when the field arrives as a plain
                    // varint, matching the SignedVariant form the writer uses; wire value 3
                    // decodes to -2.
                    source.Hint(WireType.SignedVariant);
                    resultCode = source.ReadInt32();
                    value.resultCode = resultCode;break; }
                    case 2: {
                     if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                        // A fresh list is built each time a run of field 2 starts and is then
                        // assigned to value.notifyList, replacing rather than extending any list
                        // the instance already held.
                        List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = default(List<net.fenreto.dreamc.proto.NotifyInfo>);
                        if (notifyList == null) notifyList = new List<net.fenreto.dreamc.proto.NotifyInfo>();
                        // fieldNumber is captured so the loop keeps reading NotifyInfo entries
                        // while the very next header is also field 2; TryReadFieldHeader consumes
                        // a header only when it matches, leaving any other field to the outer
                        // loop.
                        int fieldNumber = source.FieldNumber;
                        do {
                        // Each entry is length-prefixed: StartSubItem limits the nested Read to
                        // that length, and EndSubItem ends the limit before the next header is
                        // read.
                        var token = ProtoReader.StartSubItem(source);
                        var notifyInfo = Read(default(net.fenreto.dreamc.proto.NotifyInfo), source);
                        ProtoReader.EndSubItem(token, source);
                        notifyList.Add(notifyInfo);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        if (notifyList!=null) value.notifyList = notifyList;break; }
                    case 3: {
                   long userUID;
                    if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    userUID = source.ReadInt64();
                    value.userUID = userUID;break; }
                    case 4: {
                     if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                    var nickName = source.ReadString();
                    // ReadString gives an empty string for a zero-length field, so an empty
                    // nickname from another encoder is stored as empty, although this class's own
                    // writer never sends one.
                    if (nickName!=null) value.nickName = nickName;break; }
                    case 5: {
                   int authority;
                    if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    authority = source.ReadInt32();
                    value.authority = authority;break; }
                    case 6: {
                   long remainWithDraw;
                    if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    remainWithDraw = source.ReadInt64();
                    value.remainWithDraw = remainWithDraw;break; }
                    default: {
                    // Unrecognised field numbers are copied into the instance's extension data
                    // rather than dropped, which is what lets the matching Write re-emit them.
                    if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData(value);break; }
                }
            }
            // A message with no fields at all still yields a new, registered instance, so Read
            // never returns null, even for zero bytes of input.
            if(value == default(net.fenreto.dreamc.proto.Proto_LoginResult)) { var created = new net.fenreto.dreamc.proto.Proto_LoginResult(); ProtoReader.NoteObject(created, source); value = created; }
            return value;
        }
        /// <summary>
        /// Same scheme as the login-mobile codes but a separate table: here FAILURE_WITHDRAW_SUCCESS is 8 and
        /// SUCCESS is 0, so the two enums cannot share wire numbers by name.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode value, ProtoWriter dest) {
             // Uses the same field 1 and plain varint form as the login-mobile enum writer;
             // FAILURE_SERVERNOTREADY, for instance, goes out as 7.
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.SUCCESS) { ProtoWriter.WriteInt32(0, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_INVALID_VERSION) { ProtoWriter.WriteInt32(1, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_BANNED_ACCOUNT) { ProtoWriter.WriteInt32(2, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_ALREADY_USER_ID) { ProtoWriter.WriteInt32(3, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_DB_ERROR) { ProtoWriter.WriteInt32(4, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_UNKNOWN) { ProtoWriter.WriteInt32(5, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_WITHDRAW) { ProtoWriter.WriteInt32(6, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_SERVERNOTREADY) { ProtoWriter.WriteInt32(7, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_WITHDRAW_SUCCESS) { ProtoWriter.WriteInt32(8, dest); return; }
             ProtoWriter.ThrowEnumException(dest, value);
        }
        /// <summary>
        /// Exact inverse of the writer's table; the value argument is not consulted, so wire value
        /// 2 always gives FAILURE_BANNED_ACCOUNT.
        /// </summary>
        private static net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode value, ProtoReader source)
        {
             int wireValue = source.ReadInt32();
             switch (wireValue)
            {
                case 0: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.SUCCESS;
                case 1: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_INVALID_VERSION;
                case 2: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_BANNED_ACCOUNT;
                case 3: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_ALREADY_USER_ID;
                case 4: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_DB_ERROR;
                case 5: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_UNKNOWN;
                case 6: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_WITHDRAW;
                case 7: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_SERVERNOTREADY;
                case 8: return net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode.FAILURE_WITHDRAW_SUCCESS;
                // Out-of-range integers take the same ThrowEnumException route as the other enum
                // readers.
                default: source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode), wireValue); return default(net.fenreto.dreamc.proto.Proto_LoginResult.ResultCode);
            }
        }
        /// <summary>
        /// Both fields are written even when zero, so a lottery request always carries itemIndex
        /// and count; each is zigzag encoded, so a count of 2 is sent as 4.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_Lottery value, ProtoWriter dest) {
             if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_Lottery)) { ThrowUnexpectedSubtype( typeof(net.fenreto.dreamc.proto.Proto_Lottery), value.GetType()); }
           int schemaItemIndex = value.itemIndex;
             ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
             ProtoWriter.WriteInt32(schemaItemIndex, dest);
           int schemaCount = value.count;
             ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
             ProtoWriter.WriteInt32(schemaCount, dest);
             ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Missing fields leave members at the instance's starting values, because the read side
        /// applies no default-value handling of its own.
        /// </summary>
        private static net.fenreto.dreamc.proto.Proto_Lottery Read(net.fenreto.dreamc.proto.Proto_Lottery value, ProtoReader source)
        {
            int field;
            while((field = source.ReadFieldHeader()) > 0) {
                switch (field)
                {
                    case 1: {
                   int itemIndex;
                    if(value == default(net.fenreto.dreamc.proto.Proto_Lottery)) { var created = new net.fenreto.dreamc.proto.Proto_Lottery(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    itemIndex = source.ReadInt32();
                    value.itemIndex = itemIndex;break; }
                    case 2: {
                   int count;
                    if(value == default(net.fenreto.dreamc.proto.Proto_Lottery)) { var created = new net.fenreto.dreamc.proto.Proto_Lottery(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    count = source.ReadInt32();
                    value.count = count;break; }
                    // Any field number other than 1 or 2 is kept as extension data on the
                    // instance.
                    default: {
                    if(value == default(net.fenreto.dreamc.proto.Proto_Lottery)) { var created = new net.fenreto.dreamc.proto.Proto_Lottery(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData(value);break; }
                }
            }
            if(value == default(net.fenreto.dreamc.proto.Proto_Lottery)) { var created = new net.fenreto.dreamc.proto.Proto_Lottery(); ProtoReader.NoteObject(created, source); value = created; }
            return value;
        }
        /// <summary>
        /// Same outer layout as the login result: field 1 is always written, field 2 holds repeated
        /// notify entries, and later fields appear only when non-zero.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_LotteryResult value, ProtoWriter dest) {
             if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_LotteryResult)) { ThrowUnexpectedSubtype( typeof(net.fenreto.dreamc.proto.Proto_LotteryResult), value.GetType()); }
           int schemaResultCode = value.resultCode;
             ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
             ProtoWriter.WriteInt32(schemaResultCode, dest);
           var schemaNotifyList = value.notifyList;
            if (schemaNotifyList!=null) {
            foreach (var schemaNotifyList_item in schemaNotifyList)
            {
                 ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(schemaNotifyList_item, dest);
                Write(schemaNotifyList_item, dest);
                 ProtoWriter.EndSubItem(token, dest);
            }}
           // Fields 3 and 4 are skipped when zero; itemIndex 12 with itemCount 0 writes only field
           // 3, and a reader then keeps its own starting itemCount.
           int schemaItemIndex = value.itemIndex;
            if(schemaItemIndex != default(int)) {
                 ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt32(schemaItemIndex, dest);
            }
           int schemaItemCount = value.itemCount;
            if(schemaItemCount != default(int)) {
                 ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt32(schemaItemCount, dest);
            }
             ProtoWriter.AppendExtensionData(value, dest);
        }
        private static net.fenreto.dreamc.proto.Proto_LotteryResult Read(net.fenreto.dreamc.proto.Proto_LotteryResult value, ProtoReader source)
        {
            int field;
            while((field = source.ReadFieldHeader()) > 0) {
                switch (field)
                {
                    case 1: {
                   int resultCode;
                    if(value == default(net.fenreto.dreamc.proto.Proto_LotteryResult)) { var created = new net.fenreto.dreamc.proto.Proto_LotteryResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    resultCode = source.ReadInt32();
                    value.resultCode = resultCode;break; }
                    case 2: {
                     if(value == default(net.fenreto.dreamc.proto.Proto_LotteryResult)) { var created = new net.fenreto.dreamc.proto.Proto_LotteryResult(); ProtoReader.NoteObject(created, source); value = created; }
                        List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = default(List<net.fenreto.dreamc.proto.NotifyInfo>);
                        if (notifyList == null) notifyList = new List<net.fenreto.dreamc.proto.NotifyInfo>();
                        // Captured before the loop so the continuation check looks for field 2
                        // again rather than for whatever header comes next.
                        int fieldNumber = source.FieldNumber;
                        do {
                        var token = ProtoReader.StartSubItem(source);
                        var notifyInfo = Read(default(net.fenreto.dreamc.proto.NotifyInfo), source);
                        ProtoReader.EndSubItem(token, source);
                        notifyList.Add(notifyInfo);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        if (notifyList!=null) value.notifyList = notifyList;break; }
                    case 3: {
                   int itemIndex;
                    if(value == default(net.fenreto.dreamc.proto.Proto_LotteryResult)) { var created = new net.fenreto.dreamc.proto.Proto_LotteryResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    itemIndex = source.ReadInt32();
                    value.itemIndex = itemIndex;break; }
                    case 4: {
                   int itemCount;
                    if(value == default(net.fenreto.dreamc.proto.Proto_LotteryResult)) { var created = new net.fenreto.dreamc.proto.Proto_LotteryResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.Hint(WireType.SignedVariant);
                    itemCount = source.ReadInt32();
                    value.itemCount = itemCount;break; }
                    default: {
                    if(value == default(net.fenreto.dreamc.proto.Proto_LotteryResult)) { var created = new net.fenreto.dreamc.proto.Proto_LotteryResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData(value);break; }
                }
            }
            // Guarantees a non-null result even for an empty message.
            if(value == default(net.fenreto.dreamc.proto.Proto_LotteryResult)) { var created = new net.fenreto.dreamc.proto.Proto_LotteryResult(); ProtoReader.NoteObject(created, source); value = created; }
            return value;
        }
        /// <summary>
        /// Lottery codes use their own 0 to 8 table; FAILURE_INVALID_ITEM_INDEX is 8 and a zero wire value here
        /// means SUCCESS.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode value, ProtoWriter dest) {
             // Wire numbers come from this table alone, not from the enum's own numeric values, so
             // reordering the enum members does not change what is sent.
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.SUCCESS) { ProtoWriter.WriteInt32(0, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_INVALID_MACHINE_INDEX) { ProtoWriter.WriteInt32(1, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_INVALID_PET_INDEX) { ProtoWriter.WriteInt32(2, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD) { ProtoWriter.WriteInt32(3, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_ENOUGH_GEM) { ProtoWriter.WriteInt32(4, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_ENOUGH_INVEN) { ProtoWriter.WriteInt32(5, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_UNKNOWN) { ProtoWriter.WriteInt32(6, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_ENOUGH_HEART) { ProtoWriter.WriteInt32(7, dest); return; }
            if (value == net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_INVALID_ITEM_INDEX) { ProtoWriter.WriteInt32(8, dest); return; }
             // A value outside the table, such as an integer 42 cast to this enum, cannot be
             // encoded and raises an enum error.
             ProtoWriter.ThrowEnumException(dest, value);
        }
        private static net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode value, ProtoReader source)
        {
             // Reverses the writer's table; wire value 3, for example, gives
             // FAILURE_NOT_ENOUGH_GOLD.
             int wireValue = source.ReadInt32();
             switch (wireValue)
            {
                case 0: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.SUCCESS;
                case 1: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_INVALID_MACHINE_INDEX;
                case 2: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_INVALID_PET_INDEX;
                case 3: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_NOT_ENOUGH_GOLD;
                case 4: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_ENOUGH_GEM;
                case 5: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_ENOUGH_INVEN;
                case 6: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_UNKNOWN;
                case 7: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_ENOUGH_HEART;
                case 8: return net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode.FAILURE_INVALID_ITEM_INDEX;
                default: source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode), wireValue); return default(net.fenreto.dreamc.proto.Proto_LotteryResult.ResultCode);
            }
        }
        /// <summary>
        /// isGem is a bool sent as a plain varint, 1 for true and 0 for false, and like index it is
        /// always written, so false still takes a header byte and a value byte.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_OpenLuckyChest value, ProtoWriter dest) {
             if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_OpenLuckyChest)) { ThrowUnexpectedSubtype( typeof(net.fenreto.dreamc.proto.Proto_OpenLuckyChest), value.GetType()); }
           bool schemaIsGem = value.isGem;
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
             ProtoWriter.WriteBoolean(schemaIsGem, dest);
           int schemaIndex = value.index;
             ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
             ProtoWriter.WriteInt32(schemaIndex, dest);
             ProtoWriter.AppendExtensionData(value, dest);
        }
        private static net.fenreto.dreamc.proto.Proto_OpenLuckyChest Read(net.fenreto.dreamc.proto.Proto_OpenLuckyChest value, ProtoReader source)
        {
            int field;
            while((field = source.ReadFieldHeader()) > 0) {
                switch (field)
                {
                    case 1: {
                     // The boolean needs no Hint because it is never zigzag encoded.
                     if(value == default(net.fenreto.dreamc.proto.Proto_OpenLuckyChest)) { var created = new net.fenreto.dreamc.proto.Proto_OpenLuckyChest(); ProtoReader.NoteObject(created, source); value = created; }
                   bool isGem = source.ReadBoolean();
                    value.isGem = isGem;break; }
                    case 2: {
                   int index;
                    if(value == default(net.fenreto.dreamc.proto.Proto_OpenLuckyChest)) { var created = new net.fenreto.dreamc.proto.Proto_OpenLuckyChest(); ProtoReader.NoteObject(created, source); value = created; }
                    // index is zigzag decoded to match the writer, so wire value 1 gives -1.
                    source.Hint(WireType.SignedVariant);
                    index = source.ReadInt32();
                    value.index = index;break; }
                    default: {
                    if(value == default(net.fenreto.dreamc.proto.Proto_OpenLuckyChest)) { var created = new net.fenreto.dreamc.proto.Proto_OpenLuckyChest(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData(value);break; }
                }
            }
            // An empty message still returns a fresh registered object, never null.
            if(value == default(net.fenreto.dreamc.proto.Proto_OpenLuckyChest)) { var created = new net.fenreto.dreamc.proto.Proto_OpenLuckyChest(); ProtoReader.NoteObject(created, source); value = created; }
            return value;
        }
        /// <summary>
        /// Field layout matches the lottery result writer: field 1 always, field 2 per notify
        /// entry, fields 3 and 4 only when non-zero, then extension data.
        /// </summary>
        private static void Write(net.fenreto.dreamc.proto.Proto_OpenLuckyChestResult value, ProtoWriter dest) {
             if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_OpenLuckyChestResult)) { ThrowUnexpectedSubtype( typeof(net.fenreto.dreamc.proto.Proto_OpenLuckyChestResult), value.GetType()); }
           // Written even when zero, so a successful result still puts field 1 on the wire.
           int schemaResultCode = value.resultCode;
             ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
             ProtoWriter.WriteInt32(schemaResultCode, dest);
           var schemaNotifyList = value.notifyList;
            if (schemaNotifyList!=null) {
            foreach (var schemaNotifyList_item in schemaNotifyList)
            {
                 ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(schemaNotifyList_item, dest);
                Write(schemaNotifyList_item, dest);
                 ProtoWriter.EndSubItem(token, dest);
            }}
           // itemIndex and itemCount are each omitted when zero; a value of 5 is zigzag encoded as
           // 10.
           int schemaItemIndex = value.itemIndex;
            if(schemaItemIndex != default(int)) {
                 ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt32(schemaItemIndex, dest);
            }
           int schemaItemCount = value.itemCount;
            if(schemaItemCount != default(int)) {
                 ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
                 ProtoWriter.WriteInt32(schemaItemCount, dest);
            }
             // Extension data goes last, after field 4, keeping fields this writer does not model.
             ProtoWriter.AppendExtensionData(value, dest);
        }
    }
