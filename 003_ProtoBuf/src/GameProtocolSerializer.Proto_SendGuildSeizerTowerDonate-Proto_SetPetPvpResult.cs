/*
 * Serializes and deserializes several request and result messages and their nested ResultCode
 * enums over protobuf-net's ProtoWriter and ProtoReader, with one static Write and Read overload
 * per type. Message writers emit their fields in ascending field-number order and then append any
 * stored unknown fields. Message readers loop over field headers, create the object on the first
 * field if none was passed in, and return a new instance even for an empty message. Integer fields
 * use zigzag signed varints, but enum writers send plain varints. Nested messages are framed as
 * length-delimited sub-items and handed to the overload for their type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : TypeModel
{
    /// <summary>
    /// Writes a result code as field 1 with a plain varint, so the number sent is the raw member
    /// value, for example FAILURE_MAX_MAIL is sent as the single byte 2. Any value outside SUCCESS through
    /// FAILURE_UNKNOWN throws instead of reaching the stream.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode value, ProtoWriter dest)
    {
        // The field header goes out before the value switch, so a value that is not mapped throws
        // after header 1 has already been written to dest.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            // A value with no matching case, such as (ResultCode)7 cast from an int, reaches
            // ThrowEnumException and nothing follows the header.
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
            case net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.SUCCESS:
                { ProtoWriter.WriteInt32(0, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_ALREADY_SEND:
                { ProtoWriter.WriteInt32(1, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_MAX_MAIL:
                { ProtoWriter.WriteInt32(2, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_INVALID_UID:
                { ProtoWriter.WriteInt32(3, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_UNKNOWN:
                { ProtoWriter.WriteInt32(4, dest); break; }
        }
    }
    /// <summary>
    /// The varint is decoded as sent, with no Hint, so wire value 2 maps to FAILURE_MAX_MAIL, the
    /// same number the writer above produces.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode value, ProtoReader source)
    {
        net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode obj = default(net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode);
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            // Numbers outside 0 to 4, for example 5 or -1, throw here rather than producing an
            // enum value with no named member.
            default:
                source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode), fieldNumber);
                break;
            case 0:
                { obj = net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.SUCCESS; break; }
            case 1:
                { obj = net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_ALREADY_SEND; break; }
            case 2:
                { obj = net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_MAX_MAIL; break; }
            case 3:
                { obj = net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_INVALID_UID; break; }
            case 4:
                { obj = net.fenreto.dreamc.proto.Proto_SendEnergyMailResult.ResultCode.FAILURE_UNKNOWN; break; }
        }
        return obj;
    }
    /// <summary>
    /// obj must not be null, because GetType is called on it first, and it must be exactly this
    /// type, since a derived instance throws before any byte is written.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate), obj.GetType());
        }
        // Both a null and an empty list write nothing for field 1, so a reader cannot tell them
        // apart.
        System.Collections.Generic.List<long> tmpDonateUserId = obj.donateUserId;
        if (tmpDonateUserId != null)
        {
            System.Collections.Generic.List<long>.Enumerator enumerator = tmpDonateUserId.GetEnumerator();
            while (enumerator.MoveNext())
            {
                long valueInList = enumerator.Current;
                // Each element gets its own header (unpacked) with zigzag encoding. For [5, -3]
                // the output is header 1 then 10, then header 1 then 5, because zigzag maps 5 to
                // 10 and -3 to 5.
                ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt64(valueInList, dest);
            }
        }
        // Unknown fields captured by an earlier Read are written back last, so they survive a read
        // and write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A non-null obj is filled in place. With null, the instance is created only when the first
    /// field header is seen.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate Read(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Any field number other than 1 is stored on obj as extension data instead of
                // being dropped, so the writer's AppendExtensionData can emit it again.
                default:
                    { if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate(); ProtoReader.NoteObject(tmp, source); obj = tmp; } source.AppendExtensionData(obj); }
                    break;
                case 1:
                    {
                        // The instance is created and passed to NoteObject before any of its
                        // content is read.
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        System.Collections.Generic.List<long> list = null;
                        if (list == null) { list = new System.Collections.Generic.List<long>(); }
                        // Both encodings of a repeated long are accepted: separate varint entries,
                        // as this file's writer produces, or a single packed length-delimited
                        // block.
                        if (source.WireType != WireType.String)
                        {
                            int arrayFieldNum = source.FieldNumber;
                            // A do-while is used because the first value's header has already been
                            // consumed. TryReadFieldHeader moves on only if the next header is
                            // also field 1 and otherwise leaves it for the outer loop.
                            do
                            {
                                // The hint makes the reader undo the zigzag encoding, so wire 10
                                // becomes 5 and wire 5 becomes -3, matching the writer.
                                source.Hint(WireType.SignedVariant);
                                list.Add(source.ReadInt64());
                            } while (source.TryReadFieldHeader(arrayFieldNum));
                        }
                        else
                        {
                            // In the packed form, values are read back to back until the
                            // sub-item's byte length is used up.
                            SubItemToken range = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.SignedVariant, source))
                            {
                                source.Hint(WireType.SignedVariant);
                                list.Add(source.ReadInt64());
                            }
                            // EndSubItem returns the reader to the outer message so the next field
                            // header can be read.
                            ProtoReader.EndSubItem(range, source);
                        }
                        if (list != null) { obj.donateUserId = list; }
                        break;
                    }
            }
        }
        // A message with no fields at all still returns a new, registered instance rather than
        // null.
        if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// The same exact-type rule as the other writers applies, and obj must not be null.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult), obj.GetType());
        }
        // resultCode is written even when it is 0. It goes out as a zigzag int, so a code of 2 is
        // sent as 4, while the ResultCode enum writer in this file would send 2.
        int tmpResultCode = obj.resultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(tmpResultCode, dest);
        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> tmpNotifyList = obj.notifyList;
        if (tmpNotifyList != null)
        {
            System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = tmpNotifyList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                net.fenreto.dreamc.proto.NotifyInfo valueInList = enumerator.Current;
                // Each NotifyInfo becomes its own length-delimited field 2. StartSubItem opens the
                // frame and EndSubItem closes it once the element's bytes are known.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valueInList, dest);
                // The call resolves to the Write overload for NotifyInfo by static type, nesting
                // that message's fields inside the frame.
                Write(valueInList, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> tmpDonateMemberInfo = obj.donateMemberInfo;
        if (tmpDonateMemberInfo != null)
        {
            System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember>.Enumerator enumerator = tmpDonateMemberInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember valueInList = enumerator.Current;
                // Member entries use the same framing as notifications but under field number 3,
                // and are written after all of field 2.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valueInList, dest);
                Write(valueInList, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Stored unknown fields follow the three known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fields may arrive in any order. Each case creates obj on demand, so whichever field comes
    /// first makes the instance.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult Read(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    { if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; } source.AppendExtensionData(obj); }
                    break;
                case 1:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        // The zigzag hint matches the writer: wire value 4 decodes to 2 and wire
                        // value 3 decodes to -2.
                        source.Hint(WireType.SignedVariant);
                        { int tmpResultCode = source.ReadInt32(); obj.resultCode = tmpResultCode; }
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
                        if (list == null) { list = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>(); }
                        // Nested messages cannot be packed, so there is no length-delimited branch
                        // here. Consecutive field 2 entries are gathered by the do-while.
                        int arrayFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken tmpSubItemToken = ProtoReader.StartSubItem(source);
                            // Passing null makes the NotifyInfo reader build a new object for
                            // every element, so list entries are never shared.
                            net.fenreto.dreamc.proto.NotifyInfo valueTypeInList = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
                            ProtoReader.EndSubItem(tmpSubItemToken, source);
                            list.Add(valueTypeInList);
                        } while (source.TryReadFieldHeader(arrayFieldNum));
                        if (list != null) { obj.notifyList = list; }
                        break;
                    }
                case 3:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> list = null;
                        if (list == null) { list = new System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember>(); }
                        int arrayFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken tmpSubItemToken = ProtoReader.StartSubItem(source);
                            // Each member entry is read inside its own sub-item frame, so the
                            // member reader stops at its frame's end.
                            net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember valueTypeInList = Read((net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember)null, source);
                            ProtoReader.EndSubItem(tmpSubItemToken, source);
                            list.Add(valueTypeInList);
                        } while (source.TryReadFieldHeader(arrayFieldNum));
                        if (list != null) { obj.donateMemberInfo = list; }
                        break;
                    }
            }
        }
        // An empty result message still yields a non-null instance with unset fields.
        if (obj == null) { net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult tmp = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
        return obj;
    }
    private static void Write(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode value, ProtoWriter dest)
    {
        // Codes map to 0 through 6 in declaration order. For example, FAILURE_NOT_ENOUGH_HEART is
        // sent as the single byte 5.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            // Any value outside the seven named members throws after the header has been written.
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.SUCCESS:
                { ProtoWriter.WriteInt32(0, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_NOT_JOIN_GUILD:
                { ProtoWriter.WriteInt32(1, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_NOT_FOUND_DONATE_USER:
                { ProtoWriter.WriteInt32(2, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_FINISH_UPGRADE_TOWER:
                { ProtoWriter.WriteInt32(3, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_ALREADY_DONATE:
                { ProtoWriter.WriteInt32(4, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_NOT_ENOUGH_HEART:
                { ProtoWriter.WriteInt32(5, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_UNKNOWN:
                { ProtoWriter.WriteInt32(6, dest); break; }
        }
    }
    private static net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode value, ProtoReader source)
    {
        net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode obj = default(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode);
        // The raw varint is mapped back, so 3 gives FAILURE_FINISH_UPGRADE_TOWER, while 7 or any
        // negative number throws.
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            default:
                source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode), fieldNumber);
                break;
            case 0:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.SUCCESS; break; }
            case 1:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_NOT_JOIN_GUILD; break; }
            case 2:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_NOT_FOUND_DONATE_USER; break; }
            case 3:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_FINISH_UPGRADE_TOWER; break; }
            case 4:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_ALREADY_DONATE; break; }
            case 5:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_NOT_ENOUGH_HEART; break; }
            case 6:
                { obj = net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult.ResultCode.FAILURE_UNKNOWN; break; }
        }
        return obj;
    }
    /// <summary>
    /// obj must be non-null and exactly Proto_SetMemo, or the writer throws before writing any
    /// field.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetMemo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SetMemo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SetMemo), obj.GetType());
        }
        string tmpMemo = obj.memo;
        // Only a null memo is skipped. An empty string is still sent as header 1 with length 0, so
        // the reader sets memo to "".
        if (tmpMemo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(tmpMemo, dest);
        }
        // Unknown fields kept from a previous read are written after the memo.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A repeated field 1 overwrites memo, so the last occurrence wins.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetMemo Read(net.fenreto.dreamc.proto.Proto_SetMemo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    { if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemo tmp = new net.fenreto.dreamc.proto.Proto_SetMemo(); ProtoReader.NoteObject(tmp, source); obj = tmp; } source.AppendExtensionData(obj); }
                    break;
                case 1:
                    {
                        // The object exists before the string is read, so an empty message and one
                        // with only a memo both return an instance.
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemo tmp = new net.fenreto.dreamc.proto.Proto_SetMemo(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        { string tmpMemo = source.ReadString(); if (tmpMemo != null) { obj.memo = tmpMemo; } }
                        break;
                    }
            }
        }
        // With no fields present, memo keeps whatever value the new instance starts with.
        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemo tmp = new net.fenreto.dreamc.proto.Proto_SetMemo(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
        return obj;
    }
    private static void Write(net.fenreto.dreamc.proto.Proto_SetMemoResult obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SetMemoResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SetMemoResult), obj.GetType());
        }
        // The result code is sent unconditionally as a zigzag int, so a code of 1 becomes wire
        // value 2.
        int tmpResultCode = obj.resultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(tmpResultCode, dest);
        // A null or empty notifyList writes no field 2 entries.
        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> tmpNotifyList = obj.notifyList;
        if (tmpNotifyList != null)
        {
            System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = tmpNotifyList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                net.fenreto.dreamc.proto.NotifyInfo valueInList = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valueInList, dest);
                Write(valueInList, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 1 is zigzag-decoded and field 2 is collected as a run of framed NotifyInfo messages.
    /// Any other number goes to extension data.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetMemoResult Read(net.fenreto.dreamc.proto.Proto_SetMemoResult obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    { if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemoResult tmp = new net.fenreto.dreamc.proto.Proto_SetMemoResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; } source.AppendExtensionData(obj); }
                    break;
                case 1:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemoResult tmp = new net.fenreto.dreamc.proto.Proto_SetMemoResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        // The hint keeps decoding symmetric with the writer's SignedVariant for
                        // field 1.
                        source.Hint(WireType.SignedVariant);
                        { int tmpResultCode = source.ReadInt32(); obj.resultCode = tmpResultCode; }
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemoResult tmp = new net.fenreto.dreamc.proto.Proto_SetMemoResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
                        if (list == null) { list = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>(); }
                        // Only consecutive field 2 headers are pulled in by this loop, and the
                        // first header was already read by the outer loop.
                        int arrayFieldNum = source.FieldNumber;
                        do
                        {
                            SubItemToken tmpSubItemToken = ProtoReader.StartSubItem(source);
                            net.fenreto.dreamc.proto.NotifyInfo valueTypeInList = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
                            ProtoReader.EndSubItem(tmpSubItemToken, source);
                            list.Add(valueTypeInList);
                        } while (source.TryReadFieldHeader(arrayFieldNum));
                        if (list != null) { obj.notifyList = list; }
                        break;
                    }
            }
        }
        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetMemoResult tmp = new net.fenreto.dreamc.proto.Proto_SetMemoResult(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Only SUCCESS, FAILURE_CONFIRM_ERROR and FAILURE_UNKNOWN (0 to 2) can be written. Any other value throws.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
            case net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode.SUCCESS:
                { ProtoWriter.WriteInt32(0, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode.FAILURE_CONFIRM_ERROR:
                { ProtoWriter.WriteInt32(1, dest); break; }
            case net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode.FAILURE_UNKNOWN:
                { ProtoWriter.WriteInt32(2, dest); break; }
        }
    }
    /// <summary>
    /// Wire values 0 to 2 map to the three members. Any other number, for example 3, throws.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode value, ProtoReader source)
    {
        net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode obj = default(net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode);
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            default:
                source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode), fieldNumber);
                break;
            case 0:
                { obj = net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode.SUCCESS; break; }
            case 1:
                { obj = net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode.FAILURE_CONFIRM_ERROR; break; }
            case 2:
                { obj = net.fenreto.dreamc.proto.Proto_SetMemoResult.ResultCode.FAILURE_UNKNOWN; break; }
        }
        return obj;
    }
    /// <summary>
    /// obj must be non-null and exactly Proto_SetPetPvp.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetPetPvp obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SetPetPvp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SetPetPvp), obj.GetType());
        }
        // Both fields are written even when zero. An arrayIndex of 0 still costs header 1 plus a 0
        // byte, and -1 is sent as 1 under zigzag.
        int tmpArrayIndex = obj.arrayIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(tmpArrayIndex, dest);
        // petUid is a 64-bit zigzag varint, so any long value is encoded without a sign-extension
        // blowup.
        long tmpPetUid = obj.petUid;
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt64(tmpPetUid, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Each known field is a single value, so if a field repeats, the later value overwrites the
    /// earlier one.
    /// </summary>
    private static net.fenreto.dreamc.proto.Proto_SetPetPvp Read(net.fenreto.dreamc.proto.Proto_SetPetPvp obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    { if (obj == null) { net.fenreto.dreamc.proto.Proto_SetPetPvp tmp = new net.fenreto.dreamc.proto.Proto_SetPetPvp(); ProtoReader.NoteObject(tmp, source); obj = tmp; } source.AppendExtensionData(obj); }
                    break;
                case 1:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetPetPvp tmp = new net.fenreto.dreamc.proto.Proto_SetPetPvp(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        // Without this hint a zigzag value would be read as its raw varint, for
                        // example 2 instead of 1.
                        source.Hint(WireType.SignedVariant);
                        { int tmpArrayIndex = source.ReadInt32(); obj.arrayIndex = tmpArrayIndex; }
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetPetPvp tmp = new net.fenreto.dreamc.proto.Proto_SetPetPvp(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
                        // Field 2 is read with the same zigzag hint as field 1, but into a long.
                        source.Hint(WireType.SignedVariant);
                        { long tmpPetUid = source.ReadInt64(); obj.petUid = tmpPetUid; }
                        break;
                    }
            }
        }
        // An empty message yields a new instance whose arrayIndex and petUid keep their starting
        // values.
        if (obj == null) { net.fenreto.dreamc.proto.Proto_SetPetPvp tmp = new net.fenreto.dreamc.proto.Proto_SetPetPvp(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// obj must be non-null and exactly Proto_SetPetPvpResult.
    /// </summary>
    private static void Write(net.fenreto.dreamc.proto.Proto_SetPetPvpResult obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_SetPetPvpResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_SetPetPvpResult), obj.GetType());
        }
        // resultCode is always written, unlike fields 3 to 5 below.
        int tmpResultCode = obj.resultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(tmpResultCode, dest);
        // Notifications are framed and nested exactly as in the other result writers.
        System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> tmpNotifyList = obj.notifyList;
        if (tmpNotifyList != null)
        {
            System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = tmpNotifyList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                net.fenreto.dreamc.proto.NotifyInfo valueInList = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valueInList, dest);
                Write(valueInList, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unlike the request writer, zero values are left out here. A reader therefore sees no
        // field 3 for an arrayIndex of 0 and keeps its own starting value.
        int tmpArrayIndex = obj.arrayIndex;
        if (tmpArrayIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(tmpArrayIndex, dest);
        }
        long tmpPetUid = obj.petUid;
        // petUid 0 is skipped, and any non-zero value, including a negative one, is written as a
        // zigzag varint under field 4.
        if (tmpPetUid != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt64(tmpPetUid, dest);
        }
        // Field 5 follows the same skip-on-zero rule as fields 3 and 4.
        long tmpPetPvpHeaderPetUid = obj.petPvpHeaderPetUid;
        if (tmpPetPvpHeaderPetUid != 0L)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt64(tmpPetPvpHeaderPetUid, dest);
        }
        // Stored unknown fields are appended after field 5.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
