/*
 * Converts a set of request and result messages to and from the protobuf wire format, as static
 * Write/Read overload pairs on the serializer's TypeModel, using the protobuf-net reader and
 * writer. Each Write checks that the object is exactly the expected type, writes its fields in
 * field-number order with zigzag encoding for integers, nests NotifyInfo and UserInfoPetBook as
 * length-prefixed sub-items through the class's other overloads, and then appends any stored
 * extension data. Each Read loops over field headers until the reader reports the end, creates the
 * message the first time it needs one, registers it with NoteObject, and keeps unrecognised fields
 * as extension data; it never returns null. The ResultCode overloads map SUCCESS to 0 and the
 * second member to 1, and raise an enum error for any other value.
 */
using System.Collections.Generic;

public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Proto_GetMercenaryBonus declares no known fields here, so every field that arrives is stored
	/// as extension data on the message. A passed-in instance is filled in place; with null, an
	/// instance is created on the first field, or after the loop if the payload is empty.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetMercenaryBonus Read(net.fenreto.dreamc.proto.Proto_GetMercenaryBonus value, ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns the next field number, or 0 at the end of the current message or
		// sub-item, which ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (value == null) {
				net.fenreto.dreamc.proto.Proto_GetMercenaryBonus proto_GetMercenaryBonus = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonus();
				// The new instance is registered with the reader before any field data goes into
				// it; every creation site in this class follows the same order.
				ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonus, reader);
				value = proto_GetMercenaryBonus;
			}
			// This consumes the field's payload and keeps it on the object, so Write can emit it
			// again through AppendExtensionData.
			reader.AppendExtensionData(value);
		}
		// Reached with null only when the payload had no fields at all; an empty message still
		// yields a registered, non-null object.
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetMercenaryBonus proto_GetMercenaryBonus2 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonus();
			ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonus2, reader);
			value = proto_GetMercenaryBonus2;
		}
		return value;
	}

	/// <summary>
	/// Writes resultCode, the notification list and heart as fields 1 to 3, followed by any
	/// extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult value, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted; a subclass raises the library's unexpected-subtype
		// error instead of being written with only these three fields.
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult), value.GetType());
		}
		int resultCode = value.resultCode;
		// Field 1 is written even when it is 0, unlike heart. SignedVariant is zigzag encoding, so
		// 0 becomes 0, -1 becomes 1 and 1 becomes 2 before the varint is written.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = value.notifyList;
		// A null list and an empty list both write nothing for field 2. Otherwise each element
		// gets its own header, so three items produce three separate field-2 entries.
		if (notifyList != null) {
			foreach (net.fenreto.dreamc.proto.NotifyInfo item in notifyList) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// StartSubItem begins a length-prefixed block for the nested message, and
				// EndSubItem must get the same token to finish it after the nested Write.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				GameProtocolSerializer.Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		int heart = value.heart;
		// A zero heart is left out of the output; the reader then keeps whatever value the new
		// object starts with.
		if (heart != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(heart, writer);
		}
		// Extension data goes after all known fields, so fields kept by Read are sent on
		// unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads fields 1 to 3 into a Proto_GetMercenaryBonusResult, creating it on the first field of
	/// any number. Unknown fields fall through the switch to the extension-data branch below it.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult Read(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult value, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult, reader);
					value = proto_GetMercenaryBonusResult;
				}
				// If field 1 arrives as a plain varint, the hint makes the reader decode it as
				// zigzag, matching the SignedVariant encoding that Write uses.
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.resultCode = reader.ReadInt32();
				continue;
			case 2:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult2 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult2, reader);
					value = proto_GetMercenaryBonusResult2;
				}
				// A new list is built each time a run of field-2 entries starts, and FieldNumber
				// records 2 so that later headers can be checked against it.
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null) {
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				num = reader.FieldNumber;
				// The outer loop has already consumed the first header, so the loop body runs at
				// least once. TryReadFieldHeader(2) consumes the next header only if it is field 2
				// as well. For fields 2, 2, 3 it reads two items and leaves 3 for the outer loop.
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the NotifyInfo overload create a fresh element for each
					// entry.
					net.fenreto.dreamc.proto.NotifyInfo item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while (reader.TryReadFieldHeader(num));
				// The list is assigned rather than merged. Any list already on the value is
				// replaced, and a later run of field 2 after a different field replaces the list
				// from the earlier run.
				if (list != null) {
					value.notifyList = list;
				}
				continue;
			case 3:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult3 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult3, reader);
					value = proto_GetMercenaryBonusResult3;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.heart = reader.ReadInt32();
				continue;
			}
			// Field numbers outside 1 to 3 are kept as extension data.
			if (value == null) {
				net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult4 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
				ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult4, reader);
				value = proto_GetMercenaryBonusResult4;
			}
			reader.AppendExtensionData(value);
		}
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult5 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
			ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult5, reader);
			value = proto_GetMercenaryBonusResult5;
		}
		return value;
	}

	/// <summary>
	/// Writes its own field-1 header as a plain varint, with no zigzag, and maps SUCCESS to 0 and
	/// FAILURE_UNKNOWN to 1.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode value, ProtoBuf.ProtoWriter writer) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (value) {
		case net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.FAILURE_UNKNOWN:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		default:
			// Any other numeric value, such as one cast from 5, raises the writer's enum error, so
			// nothing beyond the header is written for it.
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Reads only the value. The caller must already have consumed the field header, because no
	/// header loop runs here. The value parameter is not read.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode value, ProtoBuf.ProtoReader reader) {
		net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode);
		// A 0 maps to SUCCESS and a 1 to FAILURE_UNKNOWN. Any other number, such as 2, goes to
		// ThrowEnumException along with the enum type.
		int num = reader.ReadInt32();
		switch (num) {
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.FAILURE_UNKNOWN;
			break;
		default:
			reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// The request carries only guildUid, which is always written as field 1, zero included, as a
	/// zigzag int64, followed by extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetNotifyNew value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNew)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNew), value.GetType());
		}
		long guildUid = value.guildUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(guildUid, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 sets guildUid and any other field becomes extension data. If field 1 repeats, the
	/// last value read wins.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetNotifyNew Read(net.fenreto.dreamc.proto.Proto_GetNotifyNew value, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNew proto_GetNotifyNew = new net.fenreto.dreamc.proto.Proto_GetNotifyNew();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNew, reader);
					value = proto_GetNotifyNew;
				}
				reader.AppendExtensionData(value);
			} else {
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNew proto_GetNotifyNew2 = new net.fenreto.dreamc.proto.Proto_GetNotifyNew();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNew2, reader);
					value = proto_GetNotifyNew2;
				}
				// Interprets a plain varint as zigzag so that it matches Write.
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.guildUid = reader.ReadInt64();
			}
		}
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetNotifyNew proto_GetNotifyNew3 = new net.fenreto.dreamc.proto.Proto_GetNotifyNew();
			ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNew3, reader);
			value = proto_GetNotifyNew3;
		}
		return value;
	}

	/// <summary>
	/// Writes up to nine fields. resultCode is always written. The list is written per element, and
	/// fields 3 to 9 are left out when they are 0, or false for the boolean.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult), value.GetType());
		}
		int resultCode = value.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = value.notifyList;
		if (notifyList != null) {
			foreach (net.fenreto.dreamc.proto.NotifyInfo item in notifyList) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				GameProtocolSerializer.Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		int mailCount = value.mailCount;
		if (mailCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mailCount, writer);
		}
		int energyMailCount = value.energyMailCount;
		if (energyMailCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(energyMailCount, writer);
		}
		long memberUpdateTime = value.memberUpdateTime;
		// The two update times are 64-bit and are zigzag-encoded like the counts; 0 counts as
		// absent and is not written.
		if (memberUpdateTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(memberUpdateTime, writer);
		}
		long noticeUpdateTime = value.noticeUpdateTime;
		if (noticeUpdateTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(noticeUpdateTime, writer);
		}
		bool isExistGuildJoin = value.isExistGuildJoin;
		// The flag is written only when true, as a plain varint, since booleans are not
		// zigzag-encoded.
		if (isExistGuildJoin) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isExistGuildJoin, writer);
		}
		int buddyCount = value.buddyCount;
		if (buddyCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(buddyCount, writer);
		}
		long buddyUpdateTime = value.buddyUpdateTime;
		if (buddyUpdateTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(buddyUpdateTime, writer);
		}
		// Extension data is appended last, after field 9.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Each known field number from 1 to 9 has its own case, and each case creates the result on
	/// demand before it assigns the field. Fields that are missing from the stream keep the values
	/// the new object starts with.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetNotifyNewResult Read(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult value, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult, reader);
					value = proto_GetNotifyNewResult;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.resultCode = reader.ReadInt32();
				continue;
			case 2:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult2 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult2, reader);
					value = proto_GetNotifyNewResult2;
				}
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null) {
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				// The same run-based list reading as in the bonus result: consecutive field-2
				// entries are collected, and the finished list replaces notifyList.
				num = reader.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					net.fenreto.dreamc.proto.NotifyInfo item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while (reader.TryReadFieldHeader(num));
				if (list != null) {
					value.notifyList = list;
				}
				continue;
			case 3:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult3 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult3, reader);
					value = proto_GetNotifyNewResult3;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.mailCount = reader.ReadInt32();
				continue;
			case 4:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult4 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult4, reader);
					value = proto_GetNotifyNewResult4;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.energyMailCount = reader.ReadInt32();
				continue;
			case 5:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult5 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult5, reader);
					value = proto_GetNotifyNewResult5;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.memberUpdateTime = reader.ReadInt64();
				continue;
			case 6:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult6 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult6, reader);
					value = proto_GetNotifyNewResult6;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.noticeUpdateTime = reader.ReadInt64();
				continue;
			case 7:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult7 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult7, reader);
					value = proto_GetNotifyNewResult7;
				}
				// No hint is given here because Write sends the flag as a plain varint;
				// ReadBoolean turns the varint into a bool.
				value.isExistGuildJoin = reader.ReadBoolean();
				continue;
			case 8:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult8 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult8, reader);
					value = proto_GetNotifyNewResult8;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				// buddyCount and buddyUpdateTime are read with the zigzag hint to match how Write
				// encodes them.
				value.buddyCount = reader.ReadInt32();
				continue;
			case 9:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult9 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult9, reader);
					value = proto_GetNotifyNewResult9;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.buddyUpdateTime = reader.ReadInt64();
				continue;
			}
			// Unknown field numbers, such as 10, are kept as extension data so they are not lost.
			if (value == null) {
				net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult10 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
				ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult10, reader);
				value = proto_GetNotifyNewResult10;
			}
			reader.AppendExtensionData(value);
		}
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult11 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
			ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult11, reader);
			value = proto_GetNotifyNewResult11;
		}
		return value;
	}

	/// <summary>
	/// Writes field 1 as a plain varint, with SUCCESS as 0 and FAIL as 1; any other value raises
	/// the writer's enum error.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode value, ProtoBuf.ProtoWriter writer) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (value) {
		case net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Maps 0 to SUCCESS and 1 to FAIL and raises an enum error for any other number. The caller
	/// must already have read the header.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode value, ProtoBuf.ProtoReader reader) {
		net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode);
		int num = reader.ReadInt32();
		switch (num) {
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.FAIL;
			break;
		default:
			reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes userUid as field 1 unconditionally, zigzag int64, then any extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetBook value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetBook)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetBook), value.GetType());
		}
		long userUid = value.userUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userUid, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 sets userUid and everything else is kept as extension data; an empty payload still
	/// yields a new instance.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetBook Read(net.fenreto.dreamc.proto.Proto_GetPetBook value, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBook proto_GetPetBook = new net.fenreto.dreamc.proto.Proto_GetPetBook();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBook, reader);
					value = proto_GetPetBook;
				}
				reader.AppendExtensionData(value);
			} else {
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBook proto_GetPetBook2 = new net.fenreto.dreamc.proto.Proto_GetPetBook();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBook2, reader);
					value = proto_GetPetBook2;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.userUid = reader.ReadInt64();
			}
		}
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetPetBook proto_GetPetBook3 = new net.fenreto.dreamc.proto.Proto_GetPetBook();
			ProtoBuf.ProtoReader.NoteObject(proto_GetPetBook3, reader);
			value = proto_GetPetBook3;
		}
		return value;
	}

	/// <summary>
	/// Writes resultCode, the notification list, and the nested pet book as field 3 only when it is
	/// not null, then extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetBookResult value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetBookResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetBookResult), value.GetType());
		}
		int resultCode = value.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = value.notifyList;
		if (notifyList != null) {
			foreach (net.fenreto.dreamc.proto.NotifyInfo item in notifyList) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				GameProtocolSerializer.Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		net.fenreto.dreamc.proto.UserInfoPetBook petBook = value.petBook;
		if (petBook != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			// The pet book is written as a length-prefixed sub-item, and the token from
			// StartSubItem closes it after the UserInfoPetBook overload has written its fields.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(petBook, writer);
			GameProtocolSerializer.Write(petBook, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads resultCode, notifications and the nested pet book. Unknown fields are kept as
	/// extension data, and the result is created the first time any field is seen.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetBookResult Read(net.fenreto.dreamc.proto.Proto_GetPetBookResult value, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult, reader);
					value = proto_GetPetBookResult;
				}
				// Decodes resultCode as zigzag, matching the SignedVariant header written by
				// Write.
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.resultCode = reader.ReadInt32();
				continue;
			case 2:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult2 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult2, reader);
					value = proto_GetPetBookResult2;
				}
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null) {
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				// Same repeated-field handling as the other results: one list per consecutive run
				// of field 2.
				num = reader.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					net.fenreto.dreamc.proto.NotifyInfo item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while (reader.TryReadFieldHeader(num));
				if (list != null) {
					value.notifyList = list;
				}
				continue;
			case 3:
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult3 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult3, reader);
					value = proto_GetPetBookResult3;
				}
				// The current petBook, which may be null, is handed to the nested Read. A second
				// field-3 entry is therefore read into the existing object instead of into a new
				// one.
				net.fenreto.dreamc.proto.UserInfoPetBook petBook = value.petBook;
				ProtoBuf.SubItemToken petBookToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				net.fenreto.dreamc.proto.UserInfoPetBook petBook2 = GameProtocolSerializer.Read(petBook, reader);
				ProtoBuf.ProtoReader.EndSubItem(petBookToken, reader);
				// The field is set only when the nested Read returned an object, so an existing
				// petBook is never overwritten with null.
				if (petBook2 != null) {
					value.petBook = petBook2;
				}
				continue;
			}
			// Field numbers other than 1 to 3 are stored as extension data.
			if (value == null) {
				net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult4 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
				ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult4, reader);
				value = proto_GetPetBookResult4;
			}
			reader.AppendExtensionData(value);
		}
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult5 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
			ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult5, reader);
			value = proto_GetPetBookResult5;
		}
		return value;
	}

	/// <summary>
	/// Plain-varint field 1 with SUCCESS as 0 and FAIL as 1; other values raise the writer's enum
	/// error.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode value, ProtoBuf.ProtoWriter writer) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (value) {
		case net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Maps 0 and 1 back to SUCCESS and FAIL and raises an enum error for any other number, with
	/// the header already consumed by the caller.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode value, ProtoBuf.ProtoReader reader) {
		net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode);
		int num = reader.ReadInt32();
		switch (num) {
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.FAIL;
			break;
		default:
			reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Same layout as the pet-book request: userUid is always written as zigzag field 1, followed
	/// by extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetInventory value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetInventory)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetInventory), value.GetType());
		}
		long userUid = value.userUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userUid, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 becomes userUid, with the last occurrence winning, and other fields are kept as
	/// extension data. An empty payload still yields a registered instance.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetInventory Read(net.fenreto.dreamc.proto.Proto_GetPetInventory value, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetInventory proto_GetPetInventory = new net.fenreto.dreamc.proto.Proto_GetPetInventory();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetInventory, reader);
					value = proto_GetPetInventory;
				}
				reader.AppendExtensionData(value);
			} else {
				if (value == null) {
					net.fenreto.dreamc.proto.Proto_GetPetInventory proto_GetPetInventory2 = new net.fenreto.dreamc.proto.Proto_GetPetInventory();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetInventory2, reader);
					value = proto_GetPetInventory2;
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				value.userUid = reader.ReadInt64();
			}
		}
		if (value == null) {
			net.fenreto.dreamc.proto.Proto_GetPetInventory proto_GetPetInventory3 = new net.fenreto.dreamc.proto.Proto_GetPetInventory();
			ProtoBuf.ProtoReader.NoteObject(proto_GetPetInventory3, reader);
			value = proto_GetPetInventory3;
		}
		return value;
	}
}
