using System;
using net.fenreto.dreamc.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer: TypeModel
{
    private static void Write(NotifyModifyPet a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyModifyPet))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyModifyPet), a.GetType());
        }
        // A null pet writes nothing for field 1, so the reader sees the field as absent and leaves
        // pet at whatever it already was.
        if (a.pet == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            // The pet goes out as a length-delimited sub-message; StartSubItem and EndSubItem must
            // bracket the nested Write so the length prefix matches the bytes written.
            SubItemToken c = ProtoWriter.StartSubItem(a.pet, b);
            GameProtocolSerializer.Write(a.pet, b);
            ProtoWriter.EndSubItem(c, b);
        }
        // Unknown fields captured on read are written back here, after the known fields, so a
        // round trip keeps data this model does not understand.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads into an existing instance when one is passed, otherwise creates one lazily; an empty
    /// stream still returns a new, empty NotifyModifyPet, never null.
    /// </summary>
    private static NotifyModifyPet Read(NotifyModifyPet a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyModifyPet();
                    // NoteObject registers the new instance with the reader straight after
                    // creation so reference tracking sees it before any nested data is read.
                    ProtoReader.NoteObject(a, b);
                }
                Pet pet = a.pet;
                // The existing pet is passed in so a repeated field 1 merges into the same object
                // instead of replacing it.
                SubItemToken d = ProtoReader.StartSubItem(b);
                Pet pet2 = GameProtocolSerializer.Read(pet, b);
                ProtoReader.EndSubItem(d, b);
                Pet pet1 = pet2;
                // The old pet is kept if the nested read yields null.
                if (pet1 != null)
                {
                    a.pet = pet1;
                }
                continue;
            }
            // Any field other than 1 is kept as extension data rather than dropped, so it can be
            // written back out unchanged.
            if (a == null)
            {
                a = new NotifyModifyPet();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyModifyPet();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(NotifyPetBookComplete a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyPetBookComplete))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyPetBookComplete), a.GetType());
        }
        // Both fields are always written, even when zero, so the message never comes out empty.
        int bookNumber = a.bookNumber;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(bookNumber, b);
        int gem = a.gem;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(gem, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// A missing field leaves its value unchanged; a field that occurs twice keeps the last value
    /// read.
    /// </summary>
    private static NotifyPetBookComplete Read(NotifyPetBookComplete a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            int num;
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyPetBookComplete();
                    ProtoReader.NoteObject(a, b);
                }
                // Hint tells the reader to decode the next value as a plain varint; without it the
                // value would not be read as the Int32 expected here.
                b.Hint(WireType.Variant);
                num = b.ReadInt32();
                a.bookNumber = num;
                continue;
            }
            if (field != 2)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyPetBookComplete();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                num = b.ReadInt32();
                a.gem = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifyPetBookComplete();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyPetBookComplete();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Same layout as NotifyPetBookComplete without the gem field: bookNumber alone in field 1.
    /// </summary>
    private static void Write(NotifyPetBookNew a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyPetBookNew))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyPetBookNew), a.GetType());
        }
        int bookNumber = a.bookNumber;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(bookNumber, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifyPetBookNew Read(NotifyPetBookNew a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyPetBookNew();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                int num = b.ReadInt32();
                a.bookNumber = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifyPetBookNew();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyPetBookNew();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// itemIndex goes in field 1 and itemCount in field 2; both are plain Int32 varints, so a
    /// negative value takes ten bytes on the wire.
    /// </summary>
    private static void Write(NotifyPetMaterialItem a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyPetMaterialItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyPetMaterialItem), a.GetType());
        }
        int itemIndex = a.itemIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(itemIndex, b);
        int itemCount = a.itemCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(itemCount, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifyPetMaterialItem Read(NotifyPetMaterialItem a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            int num;
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyPetMaterialItem();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                num = b.ReadInt32();
                a.itemIndex = num;
                continue;
            }
            if (field != 2)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyPetMaterialItem();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                num = b.ReadInt32();
                a.itemCount = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifyPetMaterialItem();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyPetMaterialItem();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(NotifyRemoveAchieve a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyRemoveAchieve))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyRemoveAchieve), a.GetType());
        }
        int achieveId = a.achieveId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(achieveId, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifyRemoveAchieve Read(NotifyRemoveAchieve a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyRemoveAchieve();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                int num = b.ReadInt32();
                a.achieveId = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifyRemoveAchieve();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyRemoveAchieve();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// itemUid is a 64-bit id, written with WriteInt64 so values above the Int32 range survive.
    /// </summary>
    private static void Write(NotifyRemoveItem a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyRemoveItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyRemoveItem), a.GetType());
        }
        long itemUid = a.itemUid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt64(itemUid, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifyRemoveItem Read(NotifyRemoveItem a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyRemoveItem();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                // Must stay ReadInt64 to match the writer; reading as Int32 would fail or cut off
                // large ids.
                long num = b.ReadInt64();
                a.itemUid = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifyRemoveItem();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyRemoveItem();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(NotifyRemovePet a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifyRemovePet))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifyRemovePet), a.GetType());
        }
        // petUID is 64-bit, like itemUid in NotifyRemoveItem.
        long petUID = a.petUID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt64(petUID, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifyRemovePet Read(NotifyRemovePet a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifyRemovePet();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                long num = b.ReadInt64();
                a.petUID = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifyRemovePet();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifyRemovePet();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(NotifySeizerRank a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifySeizerRank))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifySeizerRank), a.GetType());
        }
        int rank = a.rank;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(rank, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifySeizerRank Read(NotifySeizerRank a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifySeizerRank();
                    ProtoReader.NoteObject(a, b);
                }
                b.Hint(WireType.Variant);
                int num = b.ReadInt32();
                a.rank = num;
                continue;
            }
            if (a == null)
            {
                a = new NotifySeizerRank();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifySeizerRank();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(NotifySeizerRankTower a, ProtoWriter b)
    {
        if (a.GetType() != typeof(NotifySeizerRankTower))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotifySeizerRankTower), a.GetType());
        }
        // Like pet in NotifyModifyPet, a null rankTowerInfo is left out of the stream entirely.
        if (a.rankTowerInfo == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(a.rankTowerInfo, b);
            GameProtocolSerializer.Write(a.rankTowerInfo, b);
            ProtoWriter.EndSubItem(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static NotifySeizerRankTower Read(NotifySeizerRankTower a, ProtoReader b)
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (a == null)
                {
                    a = new NotifySeizerRankTower();
                    ProtoReader.NoteObject(a, b);
                }
                // Passing the current rankTowerInfo lets repeated field 1 occurrences merge into
                // one SeizerRankTower.
                SeizerRankTower seizerRankTower = a.rankTowerInfo;
                SubItemToken d = ProtoReader.StartSubItem(b);
                SeizerRankTower seizerRankTower2 = GameProtocolSerializer.Read(seizerRankTower, b);
                ProtoReader.EndSubItem(d, b);
                SeizerRankTower seizerRankTower1 = seizerRankTower2;
                if (seizerRankTower1 != null)
                {
                    a.rankTowerInfo = seizerRankTower1;
                }
                continue;
            }
            if (a == null)
            {
                a = new NotifySeizerRankTower();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new NotifySeizerRankTower();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Maps each NotifyType member to a fixed wire number from 1 to 33; the numbers are the
    /// contract with the other side, so reordering the enum in code must not change them.
    /// </summary>
    private static void Write(NotifyType a, ProtoWriter b)
    {
        // The field header is written before the value is known to be valid, so an undefined enum
        // value throws below after the header is already in the stream.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        if (a == NotifyType.INVEN)
        {
            ProtoWriter.WriteInt32(1, b);
            return;
        }
        if (a == NotifyType.WALLET)
        {
            ProtoWriter.WriteInt32(2, b);
            return;
        }
        if (a == NotifyType.CHARACTER_INFO)
        {
            ProtoWriter.WriteInt32(3, b);
            return;
        }
        if (a == NotifyType.MODIFY_PET)
        {
            ProtoWriter.WriteInt32(4, b);
            return;
        }
        if (a == NotifyType.MODIFY_ITEM)
        {
            ProtoWriter.WriteInt32(5, b);
            return;
        }
        if (a == NotifyType.GAME)
        {
            ProtoWriter.WriteInt32(6, b);
            return;
        }
        if (a == NotifyType.REMOVE_ITEM)
        {
            ProtoWriter.WriteInt32(7, b);
            return;
        }
        if (a == NotifyType.PETBOOK_MASTER)
        {
            ProtoWriter.WriteInt32(8, b);
            return;
        }
        if (a == NotifyType.REMOVE_PET)
        {
            ProtoWriter.WriteInt32(9, b);
            return;
        }
        if (a == NotifyType.ADD_ACHIEVE)
        {
            ProtoWriter.WriteInt32(10, b);
            return;
        }
        if (a == NotifyType.REMOVE_ACHIEVE)
        {
            ProtoWriter.WriteInt32(11, b);
            return;
        }
        if (a == NotifyType.UPDATE_ACHIEVE)
        {
            ProtoWriter.WriteInt32(12, b);
            return;
        }
        if (a == NotifyType.PETBOOK_NEW)
        {
            ProtoWriter.WriteInt32(13, b);
            return;
        }
        if (a == NotifyType.ADD_BUDDY)
        {
            ProtoWriter.WriteInt32(14, b);
            return;
        }
        if (a == NotifyType.ADD_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(15, b);
            return;
        }
        if (a == NotifyType.REMOVE_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(16, b);
            return;
        }
        if (a == NotifyType.ADD_EQUIP_ITEM)
        {
            ProtoWriter.WriteInt32(17, b);
            return;
        }
        if (a == NotifyType.BUFF_INFO)
        {
            ProtoWriter.WriteInt32(18, b);
            return;
        }
        if (a == NotifyType.LUCK_POINT)
        {
            ProtoWriter.WriteInt32(19, b);
            return;
        }
        if (a == NotifyType.ADD_SEIZER_TOWER)
        {
            ProtoWriter.WriteInt32(20, b);
            return;
        }
        if (a == NotifyType.MODIFY_GUILD)
        {
            ProtoWriter.WriteInt32(21, b);
            return;
        }
        if (a == NotifyType.GUILD_HEART)
        {
            ProtoWriter.WriteInt32(22, b);
            return;
        }
        if (a == NotifyType.GUILD_MEMBER)
        {
            ProtoWriter.WriteInt32(23, b);
            return;
        }
        if (a == NotifyType.UNIQUE_ITEM)
        {
            ProtoWriter.WriteInt32(24, b);
            return;
        }
        if (a == NotifyType.SEIZER_RANK_TOWER)
        {
            ProtoWriter.WriteInt32(25, b);
            return;
        }
        if (a == NotifyType.ADD_PET_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(26, b);
            return;
        }
        if (a == NotifyType.REMOVE_PET_MATERIAL_ITEM)
        {
            ProtoWriter.WriteInt32(27, b);
            return;
        }
        if (a == NotifyType.LOTTERY_GRADE)
        {
            ProtoWriter.WriteInt32(28, b);
            return;
        }
        if (a == NotifyType.SEIZER)
        {
            ProtoWriter.WriteInt32(29, b);
            return;
        }
        if (a == NotifyType.MODIFY_CHARACTER_ITEM)
        {
            ProtoWriter.WriteInt32(30, b);
            return;
        }
        if (a == NotifyType.MODIFY_PET_ITEM)
        {
            ProtoWriter.WriteInt32(31, b);
            return;
        }
        if (a == NotifyType.MODIFY_PURCHASE)
        {
            ProtoWriter.WriteInt32(32, b);
            return;
        }
        if (a == NotifyType.SEIZER_RANK)
        {
            ProtoWriter.WriteInt32(33, b);
            return;
        }
        // Any value not listed above, including one added to NotifyType later without a matching
        // branch here, ends up here and throws instead of writing a number.
        ProtoWriter.ThrowEnumException(b, a);
    }
}
