/*
 * Converts pet-set reward, guild authority, guild auto-join and mail-item result data to and from
 * protocol-buffers wire format, as static overloads on this TypeModel that all work only through
 * the ProtoWriter or ProtoReader passed in. Each message Write emits its fields in ascending
 * number order and ends with stored extension data. Each message Read loops over field headers,
 * creates the instance only when first needed, and files unknown numbers as extension data. Result
 * messages nest NotifyInfo entries by calling the NotifyInfo overloads. The enum overloads
 * translate between members and fixed wire numbers and throw on anything else.
 */
using net.fenreto.dreamc.proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class GameProtocolSerializer : TypeModel
{
    /// <summary>
    /// Encodes a mail-item result code as field 1 with a plain (non-zigzag) varint. Each accepted
    /// member is compared and written as a fixed number from 0 to 4, so the wire number comes from
    /// this mapping, not from a cast of the enum.
    /// </summary>
    private static void Write(Proto_TakeMailItemResult.ResultCode value, ProtoWriter dest)
    {
        // The header is written before the value is checked, so an unaccepted value throws after
        // the header is already in the stream.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value == Proto_TakeMailItemResult.ResultCode.SUCCESS)
        {
            ProtoWriter.WriteInt32(0, dest);
            return;
        }
        if (value == Proto_TakeMailItemResult.ResultCode.FAILURE_NOT_ENOUGH_INVENTORY)
        {
            ProtoWriter.WriteInt32(1, dest);
            return;
        }
        if (value == Proto_TakeMailItemResult.ResultCode.FAILURE_CANNOT_FOUND)
        {
            ProtoWriter.WriteInt32(2, dest);
            return;
        }
        if (value == Proto_TakeMailItemResult.ResultCode.FAILURE_INVALID_ITEM)
        {
            ProtoWriter.WriteInt32(3, dest);
            return;
        }
        // FAILURE_UNKNOWN is the last accepted value and is written as 4. Any other
        // enum value, such as an undefined cast integer, throws instead of reaching the stream.
        if (value != Proto_TakeMailItemResult.ResultCode.FAILURE_UNKNOWN)
        {
            ProtoWriter.ThrowEnumException(dest, value);
            return;
        }
        ProtoWriter.WriteInt32(4, dest);
    }

    /// <summary>
    /// Reads one varint and maps it back to a member, replacing the incoming value for every
    /// accepted number from 0 to 4; for example, 2 yields FAILURE_CANNOT_FOUND.
    /// </summary>
    private static Proto_TakeMailItemResult.ResultCode Read(Proto_TakeMailItemResult.ResultCode value, ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                value = Proto_TakeMailItemResult.ResultCode.SUCCESS;
                break;
            case 1:
                value = Proto_TakeMailItemResult.ResultCode.FAILURE_NOT_ENOUGH_INVENTORY;
                break;
            case 2:
                value = Proto_TakeMailItemResult.ResultCode.FAILURE_CANNOT_FOUND;
                break;
            case 3:
                value = Proto_TakeMailItemResult.ResultCode.FAILURE_INVALID_ITEM;
                break;
            case 4:
                value = Proto_TakeMailItemResult.ResultCode.FAILURE_UNKNOWN;
                break;
            default:
                // Any number outside 0 to 4, negatives included, throws here rather than producing
                // an undefined member.
                source.ThrowEnumException(typeof(Proto_TakeMailItemResult.ResultCode), num);
                break;
        }
        return value;
    }

    /// <summary>
    /// Writes a pet-set reward request. petSetNo goes in field 1 as a zigzag varint and is always
    /// written, even when zero, followed by any unknown fields kept from an earlier read.
    /// </summary>
    private static void Write(Proto_TakePetSetReward instance, ProtoWriter dest)
    {
        // Only the exact type is accepted, so an instance of a derived type throws instead of
        // being written through this overload.
        if (instance.GetType() != typeof(Proto_TakePetSetReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_TakePetSetReward), instance.GetType());
        }
        int petSetNo = instance.petSetNo;
        // SignedVariant means zigzag encoding, which keeps small negatives short: 0 becomes 0, -1
        // becomes 1, 1 becomes 2, and -2 becomes 3.
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(petSetNo, dest);
        // Replays fields that Read stored with AppendExtensionData, so field numbers this code
        // does not handle survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0 at the end of the message or sub-item. A null
    /// instance is created only on first need, so a caller may pass an existing object for the
    /// fields to be merged into.
    /// </summary>
    private static Proto_TakePetSetReward Read(Proto_TakePetSetReward instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    Proto_TakePetSetReward instance2 = new Proto_TakePetSetReward();
                    // NoteObject registers the new object with the reader before its fields are
                    // filled, which the library's reference tracking depends on.
                    ProtoReader.NoteObject(instance2, source);
                    instance = instance2;
                }
                // Field numbers other than 1 are stored as extension data rather than dropped, so
                // Write can emit them again.
                source.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    Proto_TakePetSetReward instance3 = new Proto_TakePetSetReward();
                    ProtoReader.NoteObject(instance3, source);
                    instance = instance3;
                }
                // Tells the reader the int is zigzag-encoded, matching Write. If field 1 appears
                // more than once, the last value wins.
                source.Hint(WireType.SignedVariant);
                instance.petSetNo = source.ReadInt32();
            }
        }
        // An empty message still yields a new default instance, so this method never returns null.
        if (instance == null)
        {
            Proto_TakePetSetReward instance4 = new Proto_TakePetSetReward();
            ProtoReader.NoteObject(instance4, source);
            instance = instance4;
        }
        return instance;
    }

    /// <summary>
    /// Writes a pet-set reward result: resultCode as field 1, then each NotifyInfo as its own field
    /// 2 entry, then extension data.
    /// </summary>
    private static void Write(Proto_TakePetSetRewardResult instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Proto_TakePetSetRewardResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_TakePetSetRewardResult), instance.GetType());
        }
        // resultCode is an int here, not the ResultCode enum, so it is written zigzag and never
        // checked against the members the enum overloads accept.
        int resultCode = instance.resultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(resultCode, dest);
        List<NotifyInfo> notifyList = instance.notifyList;
        // A null list writes nothing, and an empty list writes nothing as well. A reader cannot
        // tell the two apart and leaves notifyList as the instance already holds it.
        if (notifyList != null)
        {
            List<NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                NotifyInfo notifyInfo = enumerator.Current;
                // Each element gets its own header rather than a packed block, because nested
                // messages cannot be packed.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem and EndSubItem wrap the nested message with its length prefix. Each
                // StartSubItem must be closed by the EndSubItem that receives its token, in
                // nesting order.
                SubItemToken token = ProtoWriter.StartSubItem(notifyInfo, dest);
                // Resolves by argument type to the NotifyInfo overload of Write.
                Write(notifyInfo, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Uses the same loop as the request reader, with field 2 gathering a run of nested NotifyInfo
    /// entries.
    /// </summary>
    private static Proto_TakePetSetRewardResult Read(Proto_TakePetSetRewardResult instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num == 2)
                {
                    if (instance == null)
                    {
                        Proto_TakePetSetRewardResult instance2 = new Proto_TakePetSetRewardResult();
                        ProtoReader.NoteObject(instance2, source);
                        instance = instance2;
                    }
                    // A new list is built for each run of consecutive field 2 entries and assigned
                    // over notifyList. If field 2 entries are split by another field, only the
                    // last run remains on the instance.
                    List<NotifyInfo> notifyList = new List<NotifyInfo>();
                    // Saves the current field number so the loop continues only while the next
                    // header repeats it.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken _token = ProtoReader.StartSubItem(source);
                        // The typed null selects the NotifyInfo overload and makes it create a new
                        // item for each entry.
                        NotifyInfo item = Read((NotifyInfo)null, source);
                        ProtoReader.EndSubItem(_token, source);
                        notifyList.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    instance.notifyList = notifyList;
                }
                else
                {
                    if (instance == null)
                    {
                        Proto_TakePetSetRewardResult instance3 = new Proto_TakePetSetRewardResult();
                        ProtoReader.NoteObject(instance3, source);
                        instance = instance3;
                    }
                    // Unknown numbers go to extension data, as in the request reader.
                    source.AppendExtensionData(instance);
                }
            }
            else
            {
                if (instance == null)
                {
                    Proto_TakePetSetRewardResult instance4 = new Proto_TakePetSetRewardResult();
                    ProtoReader.NoteObject(instance4, source);
                    instance = instance4;
                }
                source.Hint(WireType.SignedVariant);
                // Read as a zigzag int to match Write, with no range check against the ResultCode
                // members.
                instance.resultCode = source.ReadInt32();
            }
        }
        if (instance == null)
        {
            Proto_TakePetSetRewardResult instance5 = new Proto_TakePetSetRewardResult();
            ProtoReader.NoteObject(instance5, source);
            instance = instance5;
        }
        return instance;
    }

    /// <summary>
    /// Encodes pet-set reward result codes 0 to 6 as plain varints in field 1. The message's own
    /// resultCode field is zigzag instead, so the same number looks different on the wire: 3 is
    /// written as 3 here but as 6 in zigzag form.
    /// </summary>
    private static void Write(Proto_TakePetSetRewardResult.ResultCode value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value == Proto_TakePetSetRewardResult.ResultCode.SUCCESS)
        {
            ProtoWriter.WriteInt32(0, dest);
            return;
        }
        if (value == Proto_TakePetSetRewardResult.ResultCode.FAILURE_PET_SET_NO)
        {
            ProtoWriter.WriteInt32(1, dest);
            return;
        }
        if (value == Proto_TakePetSetRewardResult.ResultCode.FAILURE_REWARD_PET_INDEX)
        {
            ProtoWriter.WriteInt32(2, dest);
            return;
        }
        if (value == Proto_TakePetSetRewardResult.ResultCode.FAILURE_INVALID_CONDITION)
        {
            ProtoWriter.WriteInt32(3, dest);
            return;
        }
        if (value == Proto_TakePetSetRewardResult.ResultCode.FAILURE_NOT_ENOUGH_INVENTORY)
        {
            ProtoWriter.WriteInt32(4, dest);
            return;
        }
        if (value == Proto_TakePetSetRewardResult.ResultCode.FAILURE_AREADY_TAKE_REWARD)
        {
            ProtoWriter.WriteInt32(5, dest);
            return;
        }
        // FAILURE_UNKNOWN is the final accepted value and is written as 6. Anything else
        // throws.
        if (value != Proto_TakePetSetRewardResult.ResultCode.FAILURE_UNKNOWN)
        {
            ProtoWriter.ThrowEnumException(dest, value);
            return;
        }
        ProtoWriter.WriteInt32(6, dest);
    }

    /// <summary>
    /// Reverses the writer above: numbers 0 to 6 map back to members, so 5 yields
    /// FAILURE_AREADY_TAKE_REWARD.
    /// </summary>
    private static Proto_TakePetSetRewardResult.ResultCode Read(Proto_TakePetSetRewardResult.ResultCode value, ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                value = Proto_TakePetSetRewardResult.ResultCode.SUCCESS;
                break;
            case 1:
                value = Proto_TakePetSetRewardResult.ResultCode.FAILURE_PET_SET_NO;
                break;
            case 2:
                value = Proto_TakePetSetRewardResult.ResultCode.FAILURE_REWARD_PET_INDEX;
                break;
            case 3:
                value = Proto_TakePetSetRewardResult.ResultCode.FAILURE_INVALID_CONDITION;
                break;
            case 4:
                value = Proto_TakePetSetRewardResult.ResultCode.FAILURE_NOT_ENOUGH_INVENTORY;
                break;
            case 5:
                value = Proto_TakePetSetRewardResult.ResultCode.FAILURE_AREADY_TAKE_REWARD;
                break;
            case 6:
                value = Proto_TakePetSetRewardResult.ResultCode.FAILURE_UNKNOWN;
                break;
            default:
                // Numbers outside 0 to 6 throw rather than returning the incoming value.
                source.ThrowEnumException(typeof(Proto_TakePetSetRewardResult.ResultCode), num);
                break;
        }
        return value;
    }

    /// <summary>
    /// Writes a guild authority change: userUid as a 64-bit zigzag varint in field 1, then
    /// authority as a 32-bit zigzag varint in field 2, both always written even when zero.
    /// </summary>
    private static void Write(Proto_UpdateGuildAuthority instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Proto_UpdateGuildAuthority))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildAuthority), instance.GetType());
        }
        long userUid = instance.userUid;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        // WriteInt64 carries the full long range of userUid; the reader must use ReadInt64 to
        // match.
        ProtoWriter.WriteInt64(userUid, dest);
        int authority = instance.authority;
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(authority, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Dispatches on field numbers 1 and 2 and sends everything else to extension data. Wire order
    /// does not matter, because each branch sets only its own member.
    /// </summary>
    private static Proto_UpdateGuildAuthority Read(Proto_UpdateGuildAuthority instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (instance == null)
                    {
                        Proto_UpdateGuildAuthority instance2 = new Proto_UpdateGuildAuthority();
                        ProtoReader.NoteObject(instance2, source);
                        instance = instance2;
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        Proto_UpdateGuildAuthority instance3 = new Proto_UpdateGuildAuthority();
                        ProtoReader.NoteObject(instance3, source);
                        instance = instance3;
                    }
                    source.Hint(WireType.SignedVariant);
                    instance.authority = source.ReadInt32();
                }
            }
            else
            {
                if (instance == null)
                {
                    Proto_UpdateGuildAuthority instance4 = new Proto_UpdateGuildAuthority();
                    ProtoReader.NoteObject(instance4, source);
                    instance = instance4;
                }
                source.Hint(WireType.SignedVariant);
                // Reads the 64-bit zigzag form to match WriteInt64 in Write.
                instance.userUid = source.ReadInt64();
            }
        }
        if (instance == null)
        {
            Proto_UpdateGuildAuthority instance5 = new Proto_UpdateGuildAuthority();
            ProtoReader.NoteObject(instance5, source);
            instance = instance5;
        }
        return instance;
    }

    /// <summary>
    /// Writes the authority result: resultCode and notifyList laid out as in the pet-set result,
    /// plus myAuthority in field 3.
    /// </summary>
    private static void Write(Proto_UpdateGuildAuthorityResult instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Proto_UpdateGuildAuthorityResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildAuthorityResult), instance.GetType());
        }
        int resultCode = instance.resultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(resultCode, dest);
        List<NotifyInfo> notifyList = instance.notifyList;
        if (notifyList != null)
        {
            List<NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                NotifyInfo notifyInfo = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(notifyInfo, dest);
                Write(notifyInfo, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        int myAuthority = instance.myAuthority;
        // Field 3 is skipped when myAuthority is 0. A reader then finds it absent and keeps the
        // instance's existing value, which for a newly created instance is the type's own initial
        // value.
        if (myAuthority != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(myAuthority, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Handles fields 1, 2 and 3. Field 3 may be absent because Write omits a zero value.
    /// </summary>
    private static Proto_UpdateGuildAuthorityResult Read(Proto_UpdateGuildAuthorityResult instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (instance == null)
                        {
                            Proto_UpdateGuildAuthorityResult instance2 = new Proto_UpdateGuildAuthorityResult();
                            ProtoReader.NoteObject(instance2, source);
                            instance = instance2;
                        }
                        source.AppendExtensionData(instance);
                    }
                    else
                    {
                        if (instance == null)
                        {
                            Proto_UpdateGuildAuthorityResult instance3 = new Proto_UpdateGuildAuthorityResult();
                            ProtoReader.NoteObject(instance3, source);
                            instance = instance3;
                        }
                        source.Hint(WireType.SignedVariant);
                        // Read as zigzag to match the writer; a value of 0 normally never arrives
                        // here, because Write skips it.
                        instance.myAuthority = source.ReadInt32();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        Proto_UpdateGuildAuthorityResult instance4 = new Proto_UpdateGuildAuthorityResult();
                        ProtoReader.NoteObject(instance4, source);
                        instance = instance4;
                    }
                    // Here too a new list is built for each run of field 2 entries, so a later run
                    // replaces an earlier one.
                    List<NotifyInfo> notifyList = new List<NotifyInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken _token = ProtoReader.StartSubItem(source);
                        NotifyInfo item = Read((NotifyInfo)null, source);
                        ProtoReader.EndSubItem(_token, source);
                        notifyList.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    instance.notifyList = notifyList;
                }
            }
            else
            {
                if (instance == null)
                {
                    Proto_UpdateGuildAuthorityResult instance5 = new Proto_UpdateGuildAuthorityResult();
                    ProtoReader.NoteObject(instance5, source);
                    instance = instance5;
                }
                source.Hint(WireType.SignedVariant);
                // Last occurrence of field 1 wins, as in the other readers.
                instance.resultCode = source.ReadInt32();
            }
        }
        if (instance == null)
        {
            Proto_UpdateGuildAuthorityResult instance6 = new Proto_UpdateGuildAuthorityResult();
            ProtoReader.NoteObject(instance6, source);
            instance = instance6;
        }
        return instance;
    }

    /// <summary>
    /// Maps authority result codes to plain varints 0 to 4 in field 1, comparing member by member.
    /// </summary>
    private static void Write(Proto_UpdateGuildAuthorityResult.ResultCode value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value == Proto_UpdateGuildAuthorityResult.ResultCode.SUCCESS)
        {
            ProtoWriter.WriteInt32(0, dest);
            return;
        }
        if (value == Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_GUILD_UID)
        {
            ProtoWriter.WriteInt32(1, dest);
            return;
        }
        if (value == Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_USER_UID)
        {
            ProtoWriter.WriteInt32(2, dest);
            return;
        }
        if (value == Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_AUTHORITY)
        {
            ProtoWriter.WriteInt32(3, dest);
            return;
        }
        // FAILURE_UNKNOWN is written as 4. Any other unmatched value throws.
        if (value != Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_UNKNOWN)
        {
            ProtoWriter.ThrowEnumException(dest, value);
            return;
        }
        ProtoWriter.WriteInt32(4, dest);
    }

    /// <summary>
    /// Numbers 0 to 4 map back to members, so 3 yields FAILURE_AUTHORITY; any other number throws
    /// in the default branch.
    /// </summary>
    private static Proto_UpdateGuildAuthorityResult.ResultCode Read(Proto_UpdateGuildAuthorityResult.ResultCode value, ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                value = Proto_UpdateGuildAuthorityResult.ResultCode.SUCCESS;
                break;
            case 1:
                value = Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_GUILD_UID;
                break;
            case 2:
                value = Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_USER_UID;
                break;
            case 3:
                value = Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_AUTHORITY;
                break;
            case 4:
                value = Proto_UpdateGuildAuthorityResult.ResultCode.FAILURE_UNKNOWN;
                break;
            default:
                source.ThrowEnumException(typeof(Proto_UpdateGuildAuthorityResult.ResultCode), num);
                break;
        }
        return value;
    }

    /// <summary>
    /// Writes the auto-join request with autoJoin as a zigzag int in field 1, always written, even
    /// when 0.
    /// </summary>
    private static void Write(Proto_UpdateGuildAutoJoin instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Proto_UpdateGuildAutoJoin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildAutoJoin), instance.GetType());
        }
        int autoJoin = instance.autoJoin;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(autoJoin, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Uses the same reader shape as the pet-set request, filling autoJoin from field 1 and keeping
    /// other numbers as extension data.
    /// </summary>
    private static Proto_UpdateGuildAutoJoin Read(Proto_UpdateGuildAutoJoin instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    Proto_UpdateGuildAutoJoin instance2 = new Proto_UpdateGuildAutoJoin();
                    ProtoReader.NoteObject(instance2, source);
                    instance = instance2;
                }
                source.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    Proto_UpdateGuildAutoJoin instance3 = new Proto_UpdateGuildAutoJoin();
                    ProtoReader.NoteObject(instance3, source);
                    instance = instance3;
                }
                source.Hint(WireType.SignedVariant);
                // No range check is made, so any int sent by the peer is stored as is.
                instance.autoJoin = source.ReadInt32();
            }
        }
        if (instance == null)
        {
            Proto_UpdateGuildAutoJoin instance4 = new Proto_UpdateGuildAutoJoin();
            ProtoReader.NoteObject(instance4, source);
            instance = instance4;
        }
        return instance;
    }

    /// <summary>
    /// Writes the auto-join result in the same layout as the authority result, with autoJoin in
    /// field 3 in place of myAuthority.
    /// </summary>
    private static void Write(Proto_UpdateGuildAutoJoinResult instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Proto_UpdateGuildAutoJoinResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildAutoJoinResult), instance.GetType());
        }
        int resultCode = instance.resultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(resultCode, dest);
        List<NotifyInfo> notifyList = instance.notifyList;
        if (notifyList != null)
        {
            List<NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                NotifyInfo notifyInfo = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(notifyInfo, dest);
                Write(notifyInfo, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        int autoJoin = instance.autoJoin;
        // Zero is omitted, so a result whose autoJoin is 0 and a result with no field 3 read back
        // the same.
        if (autoJoin != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(autoJoin, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the authority-result reader, with field 3 filling autoJoin.
    /// </summary>
    private static Proto_UpdateGuildAutoJoinResult Read(Proto_UpdateGuildAutoJoinResult instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (instance == null)
                        {
                            Proto_UpdateGuildAutoJoinResult instance2 = new Proto_UpdateGuildAutoJoinResult();
                            ProtoReader.NoteObject(instance2, source);
                            instance = instance2;
                        }
                        source.AppendExtensionData(instance);
                    }
                    else
                    {
                        if (instance == null)
                        {
                            Proto_UpdateGuildAutoJoinResult instance3 = new Proto_UpdateGuildAutoJoinResult();
                            ProtoReader.NoteObject(instance3, source);
                            instance = instance3;
                        }
                        source.Hint(WireType.SignedVariant);
                        instance.autoJoin = source.ReadInt32();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        Proto_UpdateGuildAutoJoinResult instance4 = new Proto_UpdateGuildAutoJoinResult();
                        ProtoReader.NoteObject(instance4, source);
                        instance = instance4;
                    }
                    // A fresh list per run of field 2 entries replaces any list assigned earlier
                    // in the same message.
                    List<NotifyInfo> notifyList = new List<NotifyInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken _token = ProtoReader.StartSubItem(source);
                        NotifyInfo item = Read((NotifyInfo)null, source);
                        ProtoReader.EndSubItem(_token, source);
                        notifyList.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    instance.notifyList = notifyList;
                }
            }
            else
            {
                if (instance == null)
                {
                    Proto_UpdateGuildAutoJoinResult instance5 = new Proto_UpdateGuildAutoJoinResult();
                    ProtoReader.NoteObject(instance5, source);
                    instance = instance5;
                }
                source.Hint(WireType.SignedVariant);
                instance.resultCode = source.ReadInt32();
            }
        }
        // An empty payload still returns a new default result instance.
        if (instance == null)
        {
            Proto_UpdateGuildAutoJoinResult instance6 = new Proto_UpdateGuildAutoJoinResult();
            ProtoReader.NoteObject(instance6, source);
            instance = instance6;
        }
        return instance;
    }

    /// <summary>
    /// Wire numbers 0 to 3 for the auto-join result. FAILURE_UNKNOWN is the last value and
    /// is written as 3. Any other value throws.
    /// </summary>
    private static void Write(Proto_UpdateGuildAutoJoinResult.ResultCode value, ProtoWriter dest)
    {
        // The header goes out before the value is matched, as in the other enum writers.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value == Proto_UpdateGuildAutoJoinResult.ResultCode.SUCCESS)
        {
            ProtoWriter.WriteInt32(0, dest);
            return;
        }
        if (value == Proto_UpdateGuildAutoJoinResult.ResultCode.FAILURE_GUILD_UID)
        {
            ProtoWriter.WriteInt32(1, dest);
            return;
        }
        if (value == Proto_UpdateGuildAutoJoinResult.ResultCode.FAILURE_AUTHORITY)
        {
            ProtoWriter.WriteInt32(2, dest);
            return;
        }
        if (value != Proto_UpdateGuildAutoJoinResult.ResultCode.FAILURE_UNKNOWN)
        {
            ProtoWriter.ThrowEnumException(dest, value);
            return;
        }
        ProtoWriter.WriteInt32(3, dest);
    }
}
