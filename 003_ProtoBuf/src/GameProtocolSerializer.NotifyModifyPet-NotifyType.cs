/*
 * Hand-written static Write and Read pairs in protobuf-net's wire format for several notification
 * messages, plus an integer mapping for the NotifyType enum. Each Write rejects subclasses, writes
 * every field header and its value, and then appends any unknown extension data carried by the
 * object. Each Read loops over field headers until the reader reports none left. It creates the
 * target object lazily and registers it with NoteObject before first use, and it stores
 * unrecognized fields as extension data. Nested messages (Pet, SeizerRankTower) are framed with
 * StartSubItem/EndSubItem tokens and handed to their own Write/Read overloads on this class.
 */
using System;
using net.fenreto.dreamc.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer: TypeModel
{
    /// <summary>
    /// Writes NotifyModifyPet's only known field, the pet, as field 1. A null pet writes nothing
    /// for that field, so a reader sees it as absent and does not get an empty nested message.
    /// </summary>
    private static void Write(NotifyModifyPet obj, ProtoWriter writer)
    {
        // The comparison is exact, so an instance of a derived class throws here instead of being
        // written with only the base type's fields.
        if (obj.GetType() != typeof(NotifyModifyPet))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyModifyPet), obj.GetType());
        }
        if (obj.pet == null)
        {
        }
        else
        {
            // WireType.String marks a length-prefixed payload. StartSubItem opens the nested frame
            // and EndSubItem closes it with the token it returned, so the two calls must stay
            // paired around the nested Write and in this order.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(obj.pet, writer);
            GameProtocolSerializer.Write(obj.pet, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Writes back any unrecognized fields that an earlier Read stored on the object, so
        // unknown data survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// obj may be null on entry. The instance is created only when the first field arrives, or at
    /// the end if no field arrives, so the return value is never null.
    /// </summary>
    private static NotifyModifyPet Read(NotifyModifyPet obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the next field number and returns 0 at the end of the current
        // message or sub-item, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                // The object must exist and be noted with the reader before the nested read
                // starts, because the nested value is assigned into it.
                if (obj == null)
                {
                    obj = new NotifyModifyPet();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The current pet is passed as the target of the nested Read. If field 1 appears
                // twice, the second read receives the Pet produced by the first.
                Pet pet = obj.pet;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                Pet pet2 = GameProtocolSerializer.Read(pet, reader);
                ProtoReader.EndSubItem(token, reader);
                // The existing pet is replaced only by a non-null result, so a null return from
                // the nested Read leaves obj.pet unchanged.
                if (pet2 != null)
                {
                    obj.pet = pet2;
                }
                continue;
            }
            // Any field other than 1 still forces creation of the object, because its bytes are
            // kept as extension data on it rather than discarded.
            if (obj == null)
            {
                obj = new NotifyModifyPet();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        // A message with zero fields ends here and yields a default, non-null instance.
        if (obj == null)
        {
            obj = new NotifyModifyPet();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Both ints are written on every call as varints under fields 1 and 2, even when zero. Unlike
    /// the reference-typed pet above, nothing is skipped for default values.
    /// </summary>
    private static void Write(NotifyPetBookComplete obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifyPetBookComplete))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyPetBookComplete), obj.GetType());
        }
        int bookNumber = obj.bookNumber;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(bookNumber, writer);
        int gem = obj.gem;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(gem, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static NotifyPetBookComplete Read(NotifyPetBookComplete obj, ProtoReader reader)
    {
        // num is shared by both field branches. Each branch assigns it before use and then
        // continues, so no value leaks between fields.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int num;
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyPetBookComplete();
                    ProtoReader.NoteObject(obj, reader);
                }
                // Hint names the expected wire type just before ReadInt32 decodes the value for
                // bookNumber.
                reader.Hint(WireType.Variant);
                num = reader.ReadInt32();
                // Each occurrence of field 1 overwrites bookNumber, so the last one wins: fields
                // 1=3 then 1=7 leave bookNumber at 7.
                obj.bookNumber = num;
                continue;
            }
            // Field 2 is tested only after field 1 fails to match. Because each branch ends with
            // continue, fields may arrive in any order with the same result.
            if (field != 2)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyPetBookComplete();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.Hint(WireType.Variant);
                num = reader.ReadInt32();
                obj.gem = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifyPetBookComplete();
                ProtoReader.NoteObject(obj, reader);
            }
            // Only fields that are neither 1 nor 2 reach this point and are stored as extension
            // data.
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifyPetBookComplete();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the single bookNumber as field 1 varint, followed by any stored extension data.
    /// </summary>
    private static void Write(NotifyPetBookNew obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifyPetBookNew))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyPetBookNew), obj.GetType());
        }
        int bookNumber = obj.bookNumber;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(bookNumber, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Same loop shape as the readers above, with one known field. A stream with no fields returns
    /// a new NotifyPetBookNew whose bookNumber keeps its default.
    /// </summary>
    private static NotifyPetBookNew Read(NotifyPetBookNew obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyPetBookNew();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The value is read as a 32-bit int, matching the WriteInt32 used for this field
                // on the write side.
                reader.Hint(WireType.Variant);
                int num = reader.ReadInt32();
                obj.bookNumber = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifyPetBookNew();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifyPetBookNew();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// itemIndex and itemCount are written as fields 1 and 2, in that order. A reader handles
    /// either order.
    /// </summary>
    private static void Write(NotifyPetMaterialItem obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifyPetMaterialItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyPetMaterialItem), obj.GetType());
        }
        int itemIndex = obj.itemIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemIndex, writer);
        int itemCount = obj.itemCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemCount, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads itemIndex from field 1 and itemCount from field 2. If the stream holds 2=5 then 1=4,
    /// both still land: itemIndex is 4 and itemCount is 5.
    /// </summary>
    private static NotifyPetMaterialItem Read(NotifyPetMaterialItem obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int num;
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyPetMaterialItem();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.Hint(WireType.Variant);
                num = reader.ReadInt32();
                obj.itemIndex = num;
                continue;
            }
            if (field != 2)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyPetMaterialItem();
                    ProtoReader.NoteObject(obj, reader);
                }
                // Field 2 uses the same varint decoding as field 1. Only the target member
                // differs.
                reader.Hint(WireType.Variant);
                num = reader.ReadInt32();
                obj.itemCount = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifyPetMaterialItem();
                ProtoReader.NoteObject(obj, reader);
            }
            // Any field number beyond 1 and 2 is preserved here rather than causing an error.
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifyPetMaterialItem();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes achieveId as field 1 varint. Zero is written too, since there is no default check.
    /// </summary>
    private static void Write(NotifyRemoveAchieve obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifyRemoveAchieve))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyRemoveAchieve), obj.GetType());
        }
        int achieveId = obj.achieveId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(achieveId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Single-field reader for NotifyRemoveAchieve. Unknown fields go to extension data, and an
    /// empty stream returns a default instance.
    /// </summary>
    private static NotifyRemoveAchieve Read(NotifyRemoveAchieve obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyRemoveAchieve();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The Hint, ReadInt32 and assign sequence is the same one every int field in this
                // class follows.
                reader.Hint(WireType.Variant);
                int num = reader.ReadInt32();
                obj.achieveId = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifyRemoveAchieve();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifyRemoveAchieve();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// itemUid is a 64-bit value, so it is written with WriteInt64. The matching Read must use
    /// ReadInt64, or values beyond the int range would not decode correctly.
    /// </summary>
    private static void Write(NotifyRemoveItem obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifyRemoveItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyRemoveItem), obj.GetType());
        }
        long itemUid = obj.itemUid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(itemUid, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the writer: field 1 becomes itemUid through ReadInt64, and other fields are kept as
    /// extension data.
    /// </summary>
    private static NotifyRemoveItem Read(NotifyRemoveItem obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyRemoveItem();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.Hint(WireType.Variant);
                // Reading as Int64 keeps the full width of the uid written by WriteInt64 above.
                long num = reader.ReadInt64();
                obj.itemUid = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifyRemoveItem();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifyRemoveItem();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// petUID is written as a 64-bit varint under field 1, the same encoding as itemUid in
    /// NotifyRemoveItem.
    /// </summary>
    private static void Write(NotifyRemovePet obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifyRemovePet))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyRemovePet), obj.GetType());
        }
        long petUID = obj.petUID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(petUID, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads petUID from field 1 as Int64. A stream with no fields yields an instance with petUID
    /// left at its default.
    /// </summary>
    private static NotifyRemovePet Read(NotifyRemovePet obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifyRemovePet();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.Hint(WireType.Variant);
                long num = reader.ReadInt64();
                obj.petUID = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifyRemovePet();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifyRemovePet();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// rank is written unconditionally as field 1 varint.
    /// </summary>
    private static void Write(NotifySeizerRank obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifySeizerRank))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifySeizerRank), obj.GetType());
        }
        int rank = obj.rank;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rank, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Single-int reader. Repeated occurrences of field 1 overwrite rank, so the last value read is
    /// kept.
    /// </summary>
    private static NotifySeizerRank Read(NotifySeizerRank obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifySeizerRank();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.Hint(WireType.Variant);
                int num = reader.ReadInt32();
                obj.rank = num;
                continue;
            }
            if (obj == null)
            {
                obj = new NotifySeizerRank();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifySeizerRank();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same shape as the NotifyModifyPet writer, but the nested message is a SeizerRankTower. When
    /// rankTowerInfo is null, field 1 is omitted entirely.
    /// </summary>
    private static void Write(NotifySeizerRankTower obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotifySeizerRankTower))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifySeizerRankTower), obj.GetType());
        }
        if (obj.rankTowerInfo == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token from StartSubItem must be the one given to EndSubItem so the nested
            // payload's length prefix covers exactly the bytes the nested Write produced.
            SubItemToken token = ProtoWriter.StartSubItem(obj.rankTowerInfo, writer);
            GameProtocolSerializer.Write(obj.rankTowerInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as a length-delimited SeizerRankTower sub-message. Other fields become
    /// extension data.
    /// </summary>
    private static NotifySeizerRankTower Read(NotifySeizerRankTower obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (obj == null)
                {
                    obj = new NotifySeizerRankTower();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The existing rankTowerInfo is passed in as the target of the nested Read, so a
                // second field 1 is read with the SeizerRankTower produced by the first.
                SeizerRankTower seizerRankTower = obj.rankTowerInfo;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                SeizerRankTower seizerRankTower2 = GameProtocolSerializer.Read(seizerRankTower, reader);
                ProtoReader.EndSubItem(token, reader);
                // Only a non-null result replaces the stored rankTowerInfo.
                if (seizerRankTower2 != null)
                {
                    obj.rankTowerInfo = seizerRankTower2;
                }
                continue;
            }
            if (obj == null)
            {
                obj = new NotifySeizerRankTower();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new NotifySeizerRankTower();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a NotifyType as field 1 varint through an explicit table of comparisons instead of a
    /// cast. The number on the wire therefore comes from this table, not from the enum's underlying
    /// values: NotifyType.WALLET always writes 2. The header is written before the value is chosen.
    /// </summary>
    private static void Write(NotifyType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Members are tested one by one in table order, and the first match writes its number and
        // returns, so a member is written once and later branches are not reached.
        if (obj == NotifyType.INVEN)
        {
            ProtoWriter.WriteInt32(1, writer);
            return;
        }
        if (obj == NotifyType.WALLET)
        {
            ProtoWriter.WriteInt32(2, writer);
            return;
        }
        if (obj == NotifyType.CHARACTER_INFO)
        {
            ProtoWriter.WriteInt32(3, writer);
            return;
        }
        if (obj == NotifyType.MODIFY_PET)
        {
            ProtoWriter.WriteInt32(4, writer);
            return;
        }
        if (obj == NotifyType.MODIFY_ITEM)
        {
            ProtoWriter.WriteInt32(5, writer);
            return;
        }
        if (obj == NotifyType.GAME)
        {
            ProtoWriter.WriteInt32(6, writer);
            return;
        }
        if (obj == NotifyType.REMOVE_ITEM)
        {
            ProtoWriter.WriteInt32(7, writer);
            return;
        }
        if (obj == NotifyType.PETBOOK_MASTER)
        {
            ProtoWriter.WriteInt32(8, writer);
            return;
        }
        if (obj == NotifyType.REMOVE_PET)
        {
            ProtoWriter.WriteInt32(9, writer);
            return;
        }
        if (obj == NotifyType.ADD_ACHIEVE)
        {
            ProtoWriter.WriteInt32(10, writer);
            return;
        }
        if (obj == NotifyType.REMOVE_ACHIEVE)
        {
            ProtoWriter.WriteInt32(11, writer);
            return;
        }
        if (obj == NotifyType.UPDATE_ACHIEVE)
        {
            ProtoWriter.WriteInt32(12, writer);
            return;
        }
        // Entries keep increasing by one here: PETBOOK_NEW maps to 13 and ADD_BUDDY to 14. A value
        // read back relies on the same numbers, so changing any entry changes what existing data
        // decodes to.
        if (obj == NotifyType.PETBOOK_NEW)
        {
            ProtoWriter.WriteInt32(13, writer);
            return;
        }
        if (obj == NotifyType.ADD_BUDDY)
        {
            ProtoWriter.WriteInt32(14, writer);
            return;
        }
        if (obj == NotifyType.ADD_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(15, writer);
            return;
        }
        if (obj == NotifyType.REMOVE_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(16, writer);
            return;
        }
        if (obj == NotifyType.ADD_EQUIP_ITEM)
        {
            ProtoWriter.WriteInt32(17, writer);
            return;
        }
        if (obj == NotifyType.BUFF_INFO)
        {
            ProtoWriter.WriteInt32(18, writer);
            return;
        }
        if (obj == NotifyType.LUCK_POINT)
        {
            ProtoWriter.WriteInt32(19, writer);
            return;
        }
        if (obj == NotifyType.ADD_SEIZER_TOWER)
        {
            ProtoWriter.WriteInt32(20, writer);
            return;
        }
        if (obj == NotifyType.MODIFY_GUILD)
        {
            ProtoWriter.WriteInt32(21, writer);
            return;
        }
        if (obj == NotifyType.GUILD_HEART)
        {
            ProtoWriter.WriteInt32(22, writer);
            return;
        }
        if (obj == NotifyType.GUILD_MEMBER)
        {
            ProtoWriter.WriteInt32(23, writer);
            return;
        }
        if (obj == NotifyType.UNIQUE_ITEM)
        {
            ProtoWriter.WriteInt32(24, writer);
            return;
        }
        if (obj == NotifyType.SEIZER_RANK_TOWER)
        {
            ProtoWriter.WriteInt32(25, writer);
            return;
        }
        if (obj == NotifyType.ADD_PET_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(26, writer);
            return;
        }
        if (obj == NotifyType.REMOVE_PET_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(27, writer);
            return;
        }
        if (obj == NotifyType.LOTTERY_GRADE)
        {
            ProtoWriter.WriteInt32(28, writer);
            return;
        }
        if (obj == NotifyType.SEIZER)
        {
            ProtoWriter.WriteInt32(29, writer);
            return;
        }
        if (obj == NotifyType.MODIFY_CHARACTER_ITEM)
        {
            ProtoWriter.WriteInt32(30, writer);
            return;
        }
        if (obj == NotifyType.MODIFY_PET_ITEM)
        {
            ProtoWriter.WriteInt32(31, writer);
            return;
        }
        if (obj == NotifyType.MODIFY_PURCHASE)
        {
            ProtoWriter.WriteInt32(32, writer);
            return;
        }
        // SEIZER_RANK is the last mapped member, at 33. The table covers wire values 1 through 33
        // with no gaps and no entry for 0.
        if (obj == NotifyType.SEIZER_RANK)
        {
            ProtoWriter.WriteInt32(33, writer);
            return;
        }
        // Any value matching none of the listed members, such as an integer cast to NotifyType
        // that is outside the table, reaches this call and raises an enum exception instead of
        // writing a value.
        ProtoWriter.ThrowEnumException(writer, obj);
    }
}
