/// <summary>
/// Auto-generated class for type serialization.
/// </summary>
public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel {
    private static net.fenreto.dreamc.proto.NotifyType Read(net.fenreto.dreamc.proto.NotifyType value, ProtoBuf.ProtoReader reader) {
        net.fenreto.dreamc.proto.NotifyType result = default(net.fenreto.dreamc.proto.NotifyType);
        int number = reader.ReadInt32();
        // Only the numbers 1 through 33 inclusive map to a NotifyType; for example 5 is cast
        // straight to the member with value 5, while 0 or 34 fall to the else branch, so zero is
        // not an accepted wire value even though it is the enum's default.
        if (((number >= 1) && (number <= 33))) {
            result = ((net.fenreto.dreamc.proto.NotifyType)(number));
        }
        else {
            // ThrowEnumException raises an exception, so for an out-of-range number the default
            // result below is never returned.
            reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.NotifyType), number);
        }
        return result;
    }
    
    /// <summary>
    /// Writes all six scalar fields in field-number order 1 to 6, including zeros: there is no
    /// default-value skipping, so a freshly constructed item still produces six key/value pairs on
    /// the wire.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyUniqueItem item, ProtoBuf.ProtoWriter writer) {
        // The field layout below is fixed for this exact type, so an instance of any derived class
        // is refused here instead of having its extra members silently dropped.
        if ((item.GetType() != typeof(net.fenreto.dreamc.proto.NotifyUniqueItem))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyUniqueItem), item.GetType());
        }
        int itemType = item.itemType;
        // SignedVariant is zig-zag varint encoding, which keeps small negative numbers short: an
        // itemType of 3 is written as tag byte 0x08 then 0x06, and -1 as 0x08 then 0x01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemType, writer);
        long characterUid = item.characterUid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
        // The 64-bit fields (characterUid and both socket values) go through WriteInt64, so they
        // keep their full range; the 32-bit fields would lose bits if they were widened here
        // without a matching change in Read.
        ProtoBuf.ProtoWriter.WriteInt64(characterUid, writer);
        int uniqueLevel = item.uniqueLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(uniqueLevel, writer);
        int uniqueExp = item.uniqueExp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(uniqueExp, writer);
        long uniqueSocket1 = item.uniqueSocket1;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(uniqueSocket1, writer);
        long uniqueSocket2 = item.uniqueSocket2;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(uniqueSocket2, writer);
        // AppendExtensionData writes back any unrecognised fields that were captured into the
        // object when it was read, so fields this model does not know survive a read-then-write
        // round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
    }
    
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-item. A non-null item is treated as a merge target: fields present in the data
    /// overwrite its values and absent fields keep what it already held.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyUniqueItem Read(net.fenreto.dreamc.proto.NotifyUniqueItem item, ProtoBuf.ProtoReader reader) {
        int field;
        // Fields may arrive in any order and may repeat; a repeated scalar field simply overwrites
        // the earlier value, so the last occurrence wins.
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                // The object is created lazily on the first field seen and registered with the
                // reader through NoteObject before any value is stored; every branch repeats this
                // block, so whichever field comes first triggers creation.
                if ((item == null)) {
                    net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    item = created;
                }
                // The hint has to come before the read so that ReadInt32 undoes the zig-zag
                // mapping; with it, a wire value of 6 yields 3 and a wire value of 1 yields -1.
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                item.itemType = reader.ReadInt32();
            }
            else {
                if ((field == 2)) {
                    if ((item == null)) {
                        net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    item.characterUid = reader.ReadInt64();
                }
                else {
                    if ((field == 3)) {
                        if ((item == null)) {
                            net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        item.uniqueLevel = reader.ReadInt32();
                    }
                    else {
                        if ((field == 4)) {
                            if ((item == null)) {
                                net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            item.uniqueExp = reader.ReadInt32();
                        }
                        else {
                            if ((field == 5)) {
                                if ((item == null)) {
                                    net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                reader.Hint(ProtoBuf.WireType.SignedVariant);
                                item.uniqueSocket1 = reader.ReadInt64();
                            }
                            else {
                                if ((field == 6)) {
                                    if ((item == null)) {
                                        net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                                    item.uniqueSocket2 = reader.ReadInt64();
                                }
                                else {
                                    // Any field number other than 1 to 6 is kept as extension data
                                    // instead of being skipped; Write later replays it through
                                    // AppendExtensionData.
                                    if ((item == null)) {
                                        net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    reader.AppendExtensionData(item);
                                }
                            }
                        }
                    }
                }
            }
        }
        // If the data held no fields at all and no target object was passed in, a default instance
        // is created here. As a result this method never returns null: it returns either the
        // passed-in object or a new one.
        if ((item == null)) {
            net.fenreto.dreamc.proto.NotifyUniqueItem created = new net.fenreto.dreamc.proto.NotifyUniqueItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            item = created;
        }
        return item;
    }
    
    /// <summary>
    /// Both fields are written unconditionally. For example, achieveId 7 and count 2 become the
    /// bytes 08 0E 10 04: tag for field 1, then zig-zag 14, then tag for field 2, then zig-zag 4.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyUpdateAchieve achieve, ProtoBuf.ProtoWriter writer) {
        if ((achieve.GetType() != typeof(net.fenreto.dreamc.proto.NotifyUpdateAchieve))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyUpdateAchieve), achieve.GetType());
        }
        int achieveId = achieve.achieveId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(achieveId, writer);
        int count = achieve.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(achieve, writer);
    }
    
    /// <summary>
    /// Uses the same lazy-create, merge and last-wins loop as the unique item reader, with only
    /// fields 1 and 2 recognised.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyUpdateAchieve Read(net.fenreto.dreamc.proto.NotifyUpdateAchieve achieve, ProtoBuf.ProtoReader reader) {
        int field;
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                if ((achieve == null)) {
                    net.fenreto.dreamc.proto.NotifyUpdateAchieve created = new net.fenreto.dreamc.proto.NotifyUpdateAchieve();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    achieve = created;
                }
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                achieve.achieveId = reader.ReadInt32();
            }
            else {
                if ((field == 2)) {
                    if ((achieve == null)) {
                        net.fenreto.dreamc.proto.NotifyUpdateAchieve created = new net.fenreto.dreamc.proto.NotifyUpdateAchieve();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        achieve = created;
                    }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    achieve.count = reader.ReadInt32();
                }
                else {
                    // Field numbers other than 1 and 2 are stored as extension data on the achieve
                    // object.
                    if ((achieve == null)) {
                        net.fenreto.dreamc.proto.NotifyUpdateAchieve created = new net.fenreto.dreamc.proto.NotifyUpdateAchieve();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        achieve = created;
                    }
                    reader.AppendExtensionData(achieve);
                }
            }
        }
        // An empty message still produces a default NotifyUpdateAchieve, so callers never receive
        // null.
        if ((achieve == null)) {
            net.fenreto.dreamc.proto.NotifyUpdateAchieve created = new net.fenreto.dreamc.proto.NotifyUpdateAchieve();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            achieve = created;
        }
        return achieve;
    }
    
    /// <summary>
    /// Unlike the scalar writers, this writes its single nested field only when present: a null
    /// userGame leaves field 1 out entirely, and only extension data, if any, is emitted.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyUserGame notify, ProtoBuf.ProtoWriter writer) {
        if ((notify.GetType() != typeof(net.fenreto.dreamc.proto.NotifyUserGame))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyUserGame), notify.GetType());
        }
        net.fenreto.dreamc.proto.UserInfoGame userGame = notify.userGame;
        if ((userGame != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // WireType.String is protobuf's length-delimited type. StartSubItem opens the nested
            // region, the UserInfoGame overload of Write fills it, and EndSubItem settles the
            // length prefix. The token must reach the matching EndSubItem, otherwise the nested
            // message is left unterminated.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userGame, writer);
            Write(userGame, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured on read are appended after the known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(notify, writer);
    }
    
    /// <summary>
    /// Field 1 is decoded as a nested UserInfoGame inside its own length-limited sub-item; every
    /// other field number becomes extension data.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyUserGame Read(net.fenreto.dreamc.proto.NotifyUserGame notify, ProtoBuf.ProtoReader reader) {
        int field;
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserGame created = new net.fenreto.dreamc.proto.NotifyUserGame();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                // The current userGame, which is null unless the target already had one, is handed
                // to the nested Read as its target instead of always starting from a fresh object.
                net.fenreto.dreamc.proto.UserInfoGame existing = notify.userGame;
                // StartSubItem reads the length prefix and bounds the reader, so the nested Read's
                // field loop stops at the end of the sub-message rather than consuming the outer
                // message's fields.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                net.fenreto.dreamc.proto.UserInfoGame read = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The result is only assigned when non-null, so an existing userGame is never
                // replaced with null.
                if ((read != null)) {
                    notify.userGame = read;
                }
            }
            else {
                // Any other field number is retained as extension data on the notify object.
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserGame created = new net.fenreto.dreamc.proto.NotifyUserGame();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                reader.AppendExtensionData(notify);
            }
        }
        // With no fields in the data, a default NotifyUserGame is returned, and its userGame stays
        // at whatever the constructor sets.
        if ((notify == null)) {
            net.fenreto.dreamc.proto.NotifyUserGame created = new net.fenreto.dreamc.proto.NotifyUserGame();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            notify = created;
        }
        return notify;
    }
    
    /// <summary>
    /// Has the same shape as the NotifyUserGame writer: the nested userInven is emitted as
    /// length-delimited field 1 only when non-null, followed by extension data.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyUserInven notify, ProtoBuf.ProtoWriter writer) {
        if ((notify.GetType() != typeof(net.fenreto.dreamc.proto.NotifyUserInven))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyUserInven), notify.GetType());
        }
        net.fenreto.dreamc.proto.UserInfoInven userInven = notify.userInven;
        if ((userInven != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userInven, writer);
            Write(userInven, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(notify, writer);
    }
    
    /// <summary>
    /// Mirrors the NotifyUserGame reader. Field 1 is read as a bounded UserInfoInven sub-item with
    /// the existing value as its target, and the result is assigned only when non-null.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyUserInven Read(net.fenreto.dreamc.proto.NotifyUserInven notify, ProtoBuf.ProtoReader reader) {
        int field;
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserInven created = new net.fenreto.dreamc.proto.NotifyUserInven();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                net.fenreto.dreamc.proto.UserInfoInven existing = notify.userInven;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                net.fenreto.dreamc.proto.UserInfoInven read = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((read != null)) {
                    notify.userInven = read;
                }
            }
            else {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserInven created = new net.fenreto.dreamc.proto.NotifyUserInven();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                reader.AppendExtensionData(notify);
            }
        }
        if ((notify == null)) {
            net.fenreto.dreamc.proto.NotifyUserInven created = new net.fenreto.dreamc.proto.NotifyUserInven();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            notify = created;
        }
        return notify;
    }
    
    /// <summary>
    /// The optional nested userPurchase goes out as length-delimited field 1; a null value omits
    /// the field.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyUserPurchase notify, ProtoBuf.ProtoWriter writer) {
        if ((notify.GetType() != typeof(net.fenreto.dreamc.proto.NotifyUserPurchase))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyUserPurchase), notify.GetType());
        }
        net.fenreto.dreamc.proto.UserInfoPurchase userPurchase = notify.userPurchase;
        if ((userPurchase != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userPurchase, writer);
            Write(userPurchase, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(notify, writer);
    }
    
    /// <summary>
    /// Field 1 is read as a UserInfoPurchase sub-item into the existing value, unknown fields go to
    /// extension data, and an empty message yields a default instance.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyUserPurchase Read(net.fenreto.dreamc.proto.NotifyUserPurchase notify, ProtoBuf.ProtoReader reader) {
        int field;
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserPurchase created = new net.fenreto.dreamc.proto.NotifyUserPurchase();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                net.fenreto.dreamc.proto.UserInfoPurchase existing = notify.userPurchase;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                net.fenreto.dreamc.proto.UserInfoPurchase read = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((read != null)) {
                    notify.userPurchase = read;
                }
            }
            else {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserPurchase created = new net.fenreto.dreamc.proto.NotifyUserPurchase();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                reader.AppendExtensionData(notify);
            }
        }
        if ((notify == null)) {
            net.fenreto.dreamc.proto.NotifyUserPurchase created = new net.fenreto.dreamc.proto.NotifyUserPurchase();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            notify = created;
        }
        return notify;
    }
    
    /// <summary>
    /// The same nested-field pattern, applied to userSeizer.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyUserSeizer notify, ProtoBuf.ProtoWriter writer) {
        if ((notify.GetType() != typeof(net.fenreto.dreamc.proto.NotifyUserSeizer))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyUserSeizer), notify.GetType());
        }
        net.fenreto.dreamc.proto.UserInfoSeizer userSeizer = notify.userSeizer;
        if ((userSeizer != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userSeizer, writer);
            Write(userSeizer, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(notify, writer);
    }
    
    /// <summary>
    /// Uses the same sub-item read, non-null assignment and default-instance fallback as the other
    /// single-field notify readers.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyUserSeizer Read(net.fenreto.dreamc.proto.NotifyUserSeizer notify, ProtoBuf.ProtoReader reader) {
        int field;
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserSeizer created = new net.fenreto.dreamc.proto.NotifyUserSeizer();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                net.fenreto.dreamc.proto.UserInfoSeizer existing = notify.userSeizer;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                net.fenreto.dreamc.proto.UserInfoSeizer read = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((read != null)) {
                    notify.userSeizer = read;
                }
            }
            else {
                if ((notify == null)) {
                    net.fenreto.dreamc.proto.NotifyUserSeizer created = new net.fenreto.dreamc.proto.NotifyUserSeizer();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    notify = created;
                }
                reader.AppendExtensionData(notify);
            }
        }
        if ((notify == null)) {
            net.fenreto.dreamc.proto.NotifyUserSeizer created = new net.fenreto.dreamc.proto.NotifyUserSeizer();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            notify = created;
        }
        return notify;
    }
    
    /// <summary>
    /// All three currency fields are always written, zeros included. For example, gem 0, gold 100
    /// and heart 5 encode as 08 00 10 C8 01 18 0A, because zig-zag turns 100 into 200, which takes
    /// two varint bytes, and 5 into 10.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.NotifyWallet wallet, ProtoBuf.ProtoWriter writer) {
        if ((wallet.GetType() != typeof(net.fenreto.dreamc.proto.NotifyWallet))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyWallet), wallet.GetType());
        }
        int gem = wallet.gem;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gem, writer);
        int gold = wallet.gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
        int heart = wallet.heart;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heart, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(wallet, writer);
    }
    
    /// <summary>
    /// Because a passed-in wallet is merged rather than replaced, a message carrying only field 2
    /// updates gold while gem and heart keep their previous values. Data produced by the Write
    /// above always carries all three fields, so a full overwrite happens in that case.
    /// </summary>
    private static net.fenreto.dreamc.proto.NotifyWallet Read(net.fenreto.dreamc.proto.NotifyWallet wallet, ProtoBuf.ProtoReader reader) {
        int field;
        while (((field = reader.ReadFieldHeader()) > 0)) {
            if ((field == 1)) {
                if ((wallet == null)) {
                    net.fenreto.dreamc.proto.NotifyWallet created = new net.fenreto.dreamc.proto.NotifyWallet();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    wallet = created;
                }
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                // Each value is read as a zig-zag Int32 to match the writer; the hint is what
                // turns wire value 200 back into 100.
                wallet.gem = reader.ReadInt32();
            }
            else {
                if ((field == 2)) {
                    if ((wallet == null)) {
                        net.fenreto.dreamc.proto.NotifyWallet created = new net.fenreto.dreamc.proto.NotifyWallet();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        wallet = created;
                    }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    wallet.gold = reader.ReadInt32();
                }
                else {
                    if ((field == 3)) {
                        if ((wallet == null)) {
                            net.fenreto.dreamc.proto.NotifyWallet created = new net.fenreto.dreamc.proto.NotifyWallet();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            wallet = created;
                        }
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        wallet.heart = reader.ReadInt32();
                    }
                    else {
                        // Field numbers other than 1 to 3 are kept as extension data and
                        // re-emitted by Write.
                        if ((wallet == null)) {
                            net.fenreto.dreamc.proto.NotifyWallet created = new net.fenreto.dreamc.proto.NotifyWallet();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            wallet = created;
                        }
                        reader.AppendExtensionData(wallet);
                    }
                }
            }
        }
        // An empty message with no target still returns a default NotifyWallet, never null.
        if ((wallet == null)) {
            net.fenreto.dreamc.proto.NotifyWallet created = new net.fenreto.dreamc.proto.NotifyWallet();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            wallet = created;
        }
        return wallet;
    }
}
