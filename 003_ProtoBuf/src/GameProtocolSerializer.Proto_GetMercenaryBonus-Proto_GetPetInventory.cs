using System.Collections.Generic;

public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// This message declares no fields, so every field that arrives is kept as extension data and
	/// nothing is dropped or rejected.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetMercenaryBonus Read(net.fenreto.dreamc.proto.Proto_GetMercenaryBonus a, ProtoBuf.ProtoReader b) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		while ((num = b.ReadFieldHeader()) > 0) {
			// The instance is created only once a field arrives. NoteObject registers it with the
			// reader before it is filled, so reference tracking sees it at the right position.
			if (a == null) {
				net.fenreto.dreamc.proto.Proto_GetMercenaryBonus proto_GetMercenaryBonus = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonus();
				ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonus, b);
				a = proto_GetMercenaryBonus;
			}
			b.AppendExtensionData(a);
		}
		// An empty payload still yields a fresh instance, so callers never get null back from a
		// zero-length message.
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetMercenaryBonus proto_GetMercenaryBonus2 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonus();
			ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonus2, b);
			a = proto_GetMercenaryBonus2;
		}
		return a;
	}

	/// <summary>
	/// Writes a mercenary-bonus reply. Field 1 is always written, even when zero. Fields 2 and 3
	/// are written only when present or non-zero, so a default heart of 0 takes no bytes.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult a, ProtoBuf.ProtoWriter b) {
		// Only the exact type is accepted. A derived instance throws here, because its extra
		// members would have no field numbers in this layout.
		if (a.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult), a.GetType());
		}
		int resultCode = a.resultCode;
		// SignedVariant is zigzag encoding, which keeps small negative codes short. For example, 0
		// encodes as 0, -1 as 1, 1 as 2 and -2 as 3. The reader must use the same wire type, which
		// it does through Hint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, b);
		ProtoBuf.ProtoWriter.WriteInt32(resultCode, b);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = a.notifyList;
		// A null list and an empty list both write nothing, so the reader cannot tell them apart.
		// After reading, notifyList keeps whatever value the instance was created with.
		if (notifyList != null) {
			List<net.fenreto.dreamc.proto.NotifyInfo> list = notifyList;
			foreach (net.fenreto.dreamc.proto.NotifyInfo item in list) {
				// The list is not packed. Each element gets its own field-2 header and a
				// length-prefixed body, so the header must be written again for every item.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				// StartSubItem and EndSubItem must pair up around the nested write, because the
				// token carries the length prefix for that item.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				GameProtocolSerializer.Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		int heart = a.heart;
		if (heart != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt32(heart, b);
		}
		// Unknown fields captured while reading are written back at the end, so a round trip keeps
		// fields this model does not declare.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult Read(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult, b);
					a = proto_GetMercenaryBonusResult;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.resultCode = b.ReadInt32();
				continue;
			case 2:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult2 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult2, b);
					a = proto_GetMercenaryBonusResult2;
				}
				// A new list is built each time a field-2 run begins, and it replaces notifyList
				// outright. If field-2 items are split by other fields, only the last contiguous
				// run is kept.
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null) {
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				// The current field number is saved so that TryReadFieldHeader keeps consuming
				// items only while the next header is still field 2. Any other header is left for
				// the outer loop.
				num = b.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					// Passing null makes the nested reader create a new NotifyInfo for every
					// element instead of merging into an existing one.
					net.fenreto.dreamc.proto.NotifyInfo item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					list.Add(item);
				} while (b.TryReadFieldHeader(num));
				list = list;
				if (list != null) {
					a.notifyList = list;
				}
				continue;
			case 3:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult3 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult3, b);
					a = proto_GetMercenaryBonusResult3;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.heart = b.ReadInt32();
				continue;
			}
			// Any field number not handled above falls through to here and is stored as extension
			// data rather than skipped.
			if (a == null) {
				net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult4 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
				ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult4, b);
				a = proto_GetMercenaryBonusResult4;
			}
			b.AppendExtensionData(a);
		}
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult proto_GetMercenaryBonusResult5 = new net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult();
			ProtoBuf.ProtoReader.NoteObject(proto_GetMercenaryBonusResult5, b);
			a = proto_GetMercenaryBonusResult5;
		}
		return a;
	}

	/// <summary>
	/// The enum is written as a plain varint (Variant), not zigzag, under field 1. Only the two
	/// named members map to 0 and 1. Any other value throws instead of writing an unknown number.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode a, ProtoBuf.ProtoWriter b) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a) {
		case net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.FAILURE_UNKNOWN:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}

	/// <summary>
	/// The incoming parameter is ignored, and the value comes only from the wire. Any number other
	/// than 0 or 1 throws, so adding a result code means extending both this switch and the writer.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode a, ProtoBuf.ProtoReader b) {
		net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode);
		int num = b.ReadInt32();
		switch (num) {
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode.FAILURE_UNKNOWN;
			break;
		default:
			b.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetMercenaryBonusResult.ResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Field 1 is always written, so a guildUid of 0 is still sent explicitly. A 64-bit value is
	/// zigzag-encoded the same way: -1 becomes 1.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetNotifyNew a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNew)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNew), a.GetType());
		}
		long guildUid = a.guildUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, b);
		ProtoBuf.ProtoWriter.WriteInt64(guildUid, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static net.fenreto.dreamc.proto.Proto_GetNotifyNew Read(net.fenreto.dreamc.proto.Proto_GetNotifyNew a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			// Field 1 is the only known field. Everything else is kept as extension data.
			if (num != 1) {
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNew proto_GetNotifyNew = new net.fenreto.dreamc.proto.Proto_GetNotifyNew();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNew, b);
					a = proto_GetNotifyNew;
				}
				b.AppendExtensionData(a);
			} else {
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNew proto_GetNotifyNew2 = new net.fenreto.dreamc.proto.Proto_GetNotifyNew();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNew2, b);
					a = proto_GetNotifyNew2;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.guildUid = b.ReadInt64();
			}
		}
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetNotifyNew proto_GetNotifyNew3 = new net.fenreto.dreamc.proto.Proto_GetNotifyNew();
			ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNew3, b);
			a = proto_GetNotifyNew3;
		}
		return a;
	}

	/// <summary>
	/// Writes the new-notification counts. Apart from resultCode, every field is skipped at its
	/// default value, which is 0, 0L or false. A reader therefore sees a missing field and a zero
	/// value the same way.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult), a.GetType());
		}
		int resultCode = a.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, b);
		ProtoBuf.ProtoWriter.WriteInt32(resultCode, b);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = a.notifyList;
		if (notifyList != null) {
			List<net.fenreto.dreamc.proto.NotifyInfo> list = notifyList;
			foreach (net.fenreto.dreamc.proto.NotifyInfo item in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				GameProtocolSerializer.Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		int mailCount = a.mailCount;
		if (mailCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt32(mailCount, b);
		}
		int energyMailCount = a.energyMailCount;
		if (energyMailCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt32(energyMailCount, b);
		}
		long memberUpdateTime = a.memberUpdateTime;
		if (memberUpdateTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt64(memberUpdateTime, b);
		}
		long noticeUpdateTime = a.noticeUpdateTime;
		if (noticeUpdateTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt64(noticeUpdateTime, b);
		}
		bool isExistGuildJoin = a.isExistGuildJoin;
		// The boolean is written only when true, as a plain varint 1, so false never appears on
		// the wire.
		if (isExistGuildJoin) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(isExistGuildJoin, b);
		}
		int buddyCount = a.buddyCount;
		if (buddyCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt32(buddyCount, b);
		}
		long buddyUpdateTime = a.buddyUpdateTime;
		if (buddyUpdateTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, b);
			ProtoBuf.ProtoWriter.WriteInt64(buddyUpdateTime, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static net.fenreto.dreamc.proto.Proto_GetNotifyNewResult Read(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult, b);
					a = proto_GetNotifyNewResult;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.resultCode = b.ReadInt32();
				continue;
			case 2:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult2 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult2, b);
					a = proto_GetNotifyNewResult2;
				}
				// This follows the same rule as the other readers: each contiguous run of field 2
				// replaces notifyList with a new list.
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null) {
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				num = b.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					net.fenreto.dreamc.proto.NotifyInfo item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					list.Add(item);
				} while (b.TryReadFieldHeader(num));
				list = list;
				if (list != null) {
					a.notifyList = list;
				}
				continue;
			case 3:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult3 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult3, b);
					a = proto_GetNotifyNewResult3;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.mailCount = b.ReadInt32();
				continue;
			case 4:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult4 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult4, b);
					a = proto_GetNotifyNewResult4;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.energyMailCount = b.ReadInt32();
				continue;
			case 5:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult5 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult5, b);
					a = proto_GetNotifyNewResult5;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.memberUpdateTime = b.ReadInt64();
				continue;
			case 6:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult6 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult6, b);
					a = proto_GetNotifyNewResult6;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.noticeUpdateTime = b.ReadInt64();
				continue;
			case 7:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult7 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult7, b);
					a = proto_GetNotifyNewResult7;
				}
				// Booleans use the plain varint wire type, so no Hint is needed here, unlike the
				// zigzag fields.
				a.isExistGuildJoin = b.ReadBoolean();
				continue;
			case 8:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult8 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult8, b);
					a = proto_GetNotifyNewResult8;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.buddyCount = b.ReadInt32();
				continue;
			case 9:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult9 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult9, b);
					a = proto_GetNotifyNewResult9;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.buddyUpdateTime = b.ReadInt64();
				continue;
			}
			if (a == null) {
				net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult10 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
				ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult10, b);
				a = proto_GetNotifyNewResult10;
			}
			b.AppendExtensionData(a);
		}
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetNotifyNewResult proto_GetNotifyNewResult11 = new net.fenreto.dreamc.proto.Proto_GetNotifyNewResult();
			ProtoBuf.ProtoReader.NoteObject(proto_GetNotifyNewResult11, b);
			a = proto_GetNotifyNewResult11;
		}
		return a;
	}

	/// <summary>
	/// The enum mapping is the same as the other result codes: SUCCESS is 0 and FAIL is 1, and
	/// anything else throws.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode a, ProtoBuf.ProtoWriter b) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a) {
		case net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}

	/// <summary>
	/// Values outside 0 and 1 throw rather than being cast through, which keeps unknown codes from
	/// reaching game logic.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode a, ProtoBuf.ProtoReader b) {
		net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode);
		int num = b.ReadInt32();
		switch (num) {
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode.FAIL;
			break;
		default:
			b.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetNotifyNewResult.ResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// The pet-book request carries only userUid, and it is always written, even when 0.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetBook a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetBook)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetBook), a.GetType());
		}
		long userUid = a.userUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, b);
		ProtoBuf.ProtoWriter.WriteInt64(userUid, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static net.fenreto.dreamc.proto.Proto_GetPetBook Read(net.fenreto.dreamc.proto.Proto_GetPetBook a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBook proto_GetPetBook = new net.fenreto.dreamc.proto.Proto_GetPetBook();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBook, b);
					a = proto_GetPetBook;
				}
				b.AppendExtensionData(a);
			} else {
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBook proto_GetPetBook2 = new net.fenreto.dreamc.proto.Proto_GetPetBook();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBook2, b);
					a = proto_GetPetBook2;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.userUid = b.ReadInt64();
			}
		}
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetPetBook proto_GetPetBook3 = new net.fenreto.dreamc.proto.Proto_GetPetBook();
			ProtoBuf.ProtoReader.NoteObject(proto_GetPetBook3, b);
			a = proto_GetPetBook3;
		}
		return a;
	}

	/// <summary>
	/// The nested petBook is written only when it is non-null, as a length-delimited sub-message
	/// under field 3.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetBookResult a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetBookResult)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetBookResult), a.GetType());
		}
		int resultCode = a.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, b);
		ProtoBuf.ProtoWriter.WriteInt32(resultCode, b);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = a.notifyList;
		if (notifyList != null) {
			List<net.fenreto.dreamc.proto.NotifyInfo> list = notifyList;
			foreach (net.fenreto.dreamc.proto.NotifyInfo item in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				GameProtocolSerializer.Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		net.fenreto.dreamc.proto.UserInfoPetBook petBook = a.petBook;
		if (petBook != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(petBook, b);
			GameProtocolSerializer.Write(petBook, b);
			ProtoBuf.ProtoWriter.EndSubItem(token2, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static net.fenreto.dreamc.proto.Proto_GetPetBookResult Read(net.fenreto.dreamc.proto.Proto_GetPetBookResult a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult, b);
					a = proto_GetPetBookResult;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.resultCode = b.ReadInt32();
				continue;
			case 2:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult2 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult2, b);
					a = proto_GetPetBookResult2;
				}
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null) {
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				num = b.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					net.fenreto.dreamc.proto.NotifyInfo item = GameProtocolSerializer.Read((net.fenreto.dreamc.proto.NotifyInfo)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					list.Add(item);
				} while (b.TryReadFieldHeader(num));
				list = list;
				if (list != null) {
					a.notifyList = list;
				}
				continue;
			case 3:
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult3 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult3, b);
					a = proto_GetPetBookResult3;
				}
				// The existing petBook is passed in, so a later field-3 occurrence merges into the
				// object already read instead of replacing it, as protocol buffers expect for
				// embedded messages.
				net.fenreto.dreamc.proto.UserInfoPetBook obj = a.petBook;
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
				net.fenreto.dreamc.proto.UserInfoPetBook obj2 = GameProtocolSerializer.Read(obj, b);
				ProtoBuf.ProtoReader.EndSubItem(token2, b);
				// Assigned only on a non-null result, so a previous petBook is never cleared by
				// this path.
				if (obj2 != null) {
					a.petBook = obj2;
				}
				continue;
			}
			if (a == null) {
				net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult4 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
				ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult4, b);
				a = proto_GetPetBookResult4;
			}
			b.AppendExtensionData(a);
		}
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetPetBookResult proto_GetPetBookResult5 = new net.fenreto.dreamc.proto.Proto_GetPetBookResult();
			ProtoBuf.ProtoReader.NoteObject(proto_GetPetBookResult5, b);
			a = proto_GetPetBookResult5;
		}
		return a;
	}

	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode a, ProtoBuf.ProtoWriter b) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a) {
		case net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}

	/// <summary>
	/// The same strict mapping applies here: unknown numbers throw.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode a, ProtoBuf.ProtoReader b) {
		net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode);
		int num = b.ReadInt32();
		switch (num) {
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode.FAIL;
			break;
		default:
			b.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetPetBookResult.ResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// The pet-inventory request has the same shape as the pet-book request. userUid under field 1
	/// is always written and zigzag-encoded.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetInventory a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetInventory)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetInventory), a.GetType());
		}
		long userUid = a.userUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, b);
		ProtoBuf.ProtoWriter.WriteInt64(userUid, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static net.fenreto.dreamc.proto.Proto_GetPetInventory Read(net.fenreto.dreamc.proto.Proto_GetPetInventory a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			// Unknown fields are preserved, so newer senders can add fields without breaking this
			// reader.
			if (num != 1) {
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetInventory proto_GetPetInventory = new net.fenreto.dreamc.proto.Proto_GetPetInventory();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetInventory, b);
					a = proto_GetPetInventory;
				}
				b.AppendExtensionData(a);
			} else {
				if (a == null) {
					net.fenreto.dreamc.proto.Proto_GetPetInventory proto_GetPetInventory2 = new net.fenreto.dreamc.proto.Proto_GetPetInventory();
					ProtoBuf.ProtoReader.NoteObject(proto_GetPetInventory2, b);
					a = proto_GetPetInventory2;
				}
				b.Hint(ProtoBuf.WireType.SignedVariant);
				a.userUid = b.ReadInt64();
			}
		}
		if (a == null) {
			net.fenreto.dreamc.proto.Proto_GetPetInventory proto_GetPetInventory3 = new net.fenreto.dreamc.proto.Proto_GetPetInventory();
			ProtoBuf.ProtoReader.NoteObject(proto_GetPetInventory3, b);
			a = proto_GetPetInventory3;
		}
		return a;
	}
}
