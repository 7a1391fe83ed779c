/*
 * Encodes and decodes several protobuf messages one field at a time with protobuf-net's reader and
 * writer, as private static Read and Write overloads on a partial type model, picked by parameter
 * type. Each Write first rejects subclasses, then emits each scalar field with its number and wire
 * type, gives every list element its own header, and wraps nested messages in length-prefixed
 * sub-items. It ends by replaying any stored unknown fields. Each Read loops over field headers
 * until the reader returns zero, creates the target on first need and registers it with the
 * reader, assigns the fields it recognises and stores the rest as extension data. Nested elements
 * are handled by other overloads of the same class, and both directions must agree on field
 * numbers and wire types.
 */
using System;
using System.Collections.Generic;

public  sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Knows no fields at all, so every field found is kept as extension data and can be written
	/// back unchanged. When a caller passes null and the message has no fields, the check after the
	/// loop still returns a new, empty instance.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_UserWithdraw Read(global::net.fenreto.dreamc.proto.Proto_UserWithdraw obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			// The object is created lazily, inside the loop, so an existing instance passed by the
			// caller is filled in rather than replaced. NoteObject registers the new instance with
			// the reader.
			if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Proto_UserWithdraw(), reader); }
			reader.AppendExtensionData(obj);
		}
		// Reached when the input held no fields and no object was passed in, so callers never get
		// null back.
		if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Proto_UserWithdraw(), reader); }
		return obj;
	}
	private static void Write(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult obj, ProtoBuf.ProtoWriter writer) {
		// Subclass instances are refused because the field layout below covers only this exact
		// type.
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult), obj.GetType());
		// resultCode is written even when it is zero, as a zigzag varint: 0 encodes as 0, -1 as 1,
		// and 2 as 4.
		int val = obj.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val, writer);

		// A null list writes nothing. Each element gets its own field-2 header, so an empty list
		// and a null list produce the same bytes.
		List<global::net.fenreto.dreamc.proto.NotifyInfo> list = obj.notifyList;
		if(list != null) {
			List<global::net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = list.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// StartSubItem reserves the length prefix for the nested message and EndSubItem
				// fills it in. The nested Write must therefore run between the two calls, with the
				// token passed back unchanged.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
				Write(enumerator.Current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields captured during an earlier Read are re-emitted after the known ones, so a
		// round trip keeps them.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult Read(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			// Field numbers this method does not know land in default and are stored as extension
			// data rather than dropped.
			switch(fieldNumber) {
				default:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult(), reader); }
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult(), reader); }
					// The hint makes the reader decode a zigzag varint, matching how Write emits
					// field 1.
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					int val = reader.ReadInt32();
					obj.resultCode = val;
					break;
				case 2:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult(), reader); }
					// A new list is built for this run of field-2 entries and then assigned to
					// notifyList, replacing whatever list the object held before.
					List<global::net.fenreto.dreamc.proto.NotifyInfo> list = null;
					if(list == null) { list = new List<global::net.fenreto.dreamc.proto.NotifyInfo>(); }
					// The current field number is saved so that TryReadFieldHeader continues the
					// loop only while the next header is field 2 again. Any other header is left
					// for the outer loop to read.
					fieldNumber = reader.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the element reader create a fresh NotifyInfo for each
						// entry, between the StartSubItem and EndSubItem bounds of its length
						// prefix.
						global::net.fenreto.dreamc.proto.NotifyInfo value = Read((global::net.fenreto.dreamc.proto.NotifyInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(value);
					} while(reader.TryReadFieldHeader(fieldNumber));
					if(list != null) { obj.notifyList = list; }
					break;
			}
		}
		if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult(), reader); }
		return obj;
	}
	/// <summary>
	/// Writes the enum as field 1 with a plain, non-zigzag varint, mapping SUCCESS, FAIL and
	/// NOT_ENOUGH_RESOURCE to 0, 1 and 2. Any other value goes to ThrowEnumException.
	/// </summary>
	private static void Write(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode obj, ProtoBuf.ProtoWriter writer) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(obj) {
			case global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.SUCCESS:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.FAIL:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.NOT_ENOUGH_RESOURCE:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
				break;
		}
	}
	/// <summary>
	/// Reads a plain int and compares it with the members' own numeric values, whereas Write emits
	/// the literal numbers 0, 1 and 2. The two directions therefore agree only while the members
	/// keep exactly those values.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode obj, ProtoBuf.ProtoReader reader) {
		int token = reader.ReadInt32();
		switch(token) {
			case (int)global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.SUCCESS:
				return global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.SUCCESS;
			case (int)global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.FAIL:
				return global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.FAIL;
			case (int)global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.NOT_ENOUGH_RESOURCE:
				return global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode.NOT_ENOUGH_RESOURCE;
			default:
				// A number that matches no member is reported through ThrowEnumException. The
				// default return below exists only so that every path returns a value.
				reader.ThrowEnumException(typeof(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode), token);
				return default(global::net.fenreto.dreamc.proto.Proto_UserWithdrawResult.ResultCode);
		}
	}
	/// <summary>
	/// The five strings are independent optional fields 1 to 5. Each one is written only when it is
	/// non-null, so a null field is simply absent from the output, while an empty string is still
	/// written with a zero length.
	/// </summary>
	private static void Write(global::net.fenreto.dreamc.proto.Purchase obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.Purchase)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Purchase), obj.GetType());
		string str;
		str = obj.transactionId;
		if(str != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str, writer);
		}
		str = obj.purchaseData;
		if(str != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str, writer);
		}
		str = obj.signature;
		if(str != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str, writer);
		}
		str = obj.receiptData;
		if(str != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str, writer);
		}
		str = obj.marketTID;
		if(str != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Every known field is a string. Field order in the input does not matter, and a field that
	/// appears twice keeps the value read last.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Purchase Read(global::net.fenreto.dreamc.proto.Purchase obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			string tmp;
			switch(fieldNumber) {
				default:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
					tmp = reader.ReadString();
					// A null from ReadString is not assigned, so the value already on a passed-in
					// object is kept.
					if(tmp != null) { obj.transactionId = tmp; }
					break;
				case 2:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
					tmp = reader.ReadString();
					if(tmp != null) { obj.purchaseData = tmp; }
					break;
				case 3:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
					tmp = reader.ReadString();
					if(tmp != null) { obj.signature = tmp; }
					break;
				case 4:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
					tmp = reader.ReadString();
					if(tmp != null) { obj.receiptData = tmp; }
					break;
				case 5:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
					tmp = reader.ReadString();
					if(tmp != null) { obj.marketTID = tmp; }
					break;
			}
		}
		if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.Purchase(), reader); }
		return obj;
	}
	private static void Write(global::net.fenreto.dreamc.proto.PvpBattleInfo obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.PvpBattleInfo)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.PvpBattleInfo), obj.GetType());
		// userUID is a 64-bit zigzag varint and is written even when it is zero. For example, a
		// uid of 5 encodes as 10.
		long userUID = obj.userUID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userUID, writer);

		string nickName;
		nickName = obj.nickName;
		// A null nickName is skipped, so field 2 is absent and reads back as the property's
		// default.
		if(nickName != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nickName, writer);
		}
		// winningStreak uses the 32-bit writer under field 3. A value outside the int range cannot
		// reach this point because the property is already an int.
		int winningStreak = obj.winningStreak;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(winningStreak, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::net.fenreto.dreamc.proto.PvpBattleInfo Read(global::net.fenreto.dreamc.proto.PvpBattleInfo obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				default:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpBattleInfo(), reader); }
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpBattleInfo(), reader); }
					// The hints for fields 1 and 3 must stay SignedVariant to match Write. A plain
					// varint read of zigzag data would turn 10 into 10 instead of 5.
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					long userUID = reader.ReadInt64();
					obj.userUID = userUID;
					break;
				case 2:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpBattleInfo(), reader); }
					string nickName = reader.ReadString();
					if(nickName != null) { obj.nickName = nickName; }
					break;
				case 3:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpBattleInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					int winningStreak = reader.ReadInt32();
					obj.winningStreak = winningStreak;
					break;
			}
		}
		if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpBattleInfo(), reader); }
		return obj;
	}
	private static void Write(global::net.fenreto.dreamc.proto.PvpInfo obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.PvpInfo)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.PvpInfo), obj.GetType());
		// Fields 1 and 3 are written unconditionally, field 2 only when name is non-null.
		long userUID = obj.userUID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userUID, writer);

		string name;
		name = obj.name;
		if(name != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		int index = obj.index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(index, writer);

		// equipItems is written unpacked, one field-4 header per value. For example, [3, 7]
		// becomes two field-4 entries carrying the zigzag values 6 and 14.
		List<int> equipItems = obj.equipItems;
		if(equipItems != null) {
			List<int>.Enumerator enumerator = equipItems.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
			}
		}

		// Each pet becomes a separate length-prefixed field-5 entry, written by the Pet overload
		// of Write between StartSubItem and EndSubItem.
		List<global::net.fenreto.dreamc.proto.Pet> petInfo = obj.petInfo;
		if(petInfo != null) {
			List<global::net.fenreto.dreamc.proto.Pet>.Enumerator enumerator = petInfo.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
				Write(enumerator.Current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::net.fenreto.dreamc.proto.PvpInfo Read(global::net.fenreto.dreamc.proto.PvpInfo obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				default:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					long userUID = reader.ReadInt64();
					obj.userUID = userUID;
					break;
				case 2:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
					string name = reader.ReadString();
					if(name != null) { obj.name = name; }
					break;
				case 3:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					int index = reader.ReadInt32();
					obj.index = index;
					break;
				case 4:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
					// A new list is started for each occurrence of field 4 and then assigned to
					// equipItems, replacing the object's previous list.
					List<int> equipItems = null;
					if(equipItems == null) { equipItems = new List<int>(); }
					// Field 4 accepts both layouts. A varint wire type means one value per header,
					// repeated while the next header is again field 4. A String wire type means a
					// packed block: one length prefix followed by a run of varints.
					if(reader.WireType != ProtoBuf.WireType.String) {
						fieldNumber = reader.FieldNumber;
						do {
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            equipItems.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(fieldNumber));
					}
					else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Inside the packed block, HasSubValue keeps returning true until the
						// block's declared length is used up. EndSubItem then checks that the
						// reader ended exactly at that length.
						while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.SignedVariant, reader)) {
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            equipItems.Add(reader.ReadInt32());
                        }
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					if(equipItems != null) { obj.equipItems = equipItems; }
					break;
				case 5:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
					List<global::net.fenreto.dreamc.proto.Pet> petInfo = null;
					if(petInfo == null) { petInfo = new List<global::net.fenreto.dreamc.proto.Pet>(); }
					// As with notifyList, the loop gathers consecutive field-5 entries and stops
					// at the first header with a different number.
					fieldNumber = reader.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each pet is read into a new instance because null is passed, then
						// appended in wire order.
						global::net.fenreto.dreamc.proto.Pet value = Read((global::net.fenreto.dreamc.proto.Pet)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						petInfo.Add(value);
					} while(reader.TryReadFieldHeader(fieldNumber));
					if(petInfo != null) { obj.petInfo = petInfo; }
					break;
			}
		}
		if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.PvpInfo(), reader); }
		return obj;
	}
	private static void Write(global::net.fenreto.dreamc.proto.RankerInfo obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.RankerInfo)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.RankerInfo), obj.GetType());
		// Every field except nick is written even when it is zero. userId and rankTime are 64-bit
		// values, rank and point are 32-bit, and all four use zigzag varints.
		long val = obj.userId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(val, writer);

		string str;
		// nick is skipped when null, which leaves field 2 absent.
		str = obj.nick;
		if(str != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str, writer);
		}
		int num = obj.rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);

		int point = obj.point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(point, writer);

		long rankTime = obj.rankTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(rankTime, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static global::net.fenreto.dreamc.proto.RankerInfo Read(global::net.fenreto.dreamc.proto.RankerInfo obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		// Each known case hints SignedVariant before reading, so fields 1, 3, 4 and 5 must be read
		// with the same width and encoding Write uses: 64-bit for 1 and 5, 32-bit for 3 and 4.
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				default:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					long userId = reader.ReadInt64();
					obj.userId = userId;
					break;
				case 2:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
					string nick = reader.ReadString();
					if(nick != null) { obj.nick = nick; }
					break;
				case 3:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					int rank = reader.ReadInt32();
					obj.rank = rank;
					break;
				case 4:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					int point = reader.ReadInt32();
					obj.point = point;
					break;
				case 5:
					if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					long rankTime = reader.ReadInt64();
					obj.rankTime = rankTime;
					break;
			}
		}
		if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::net.fenreto.dreamc.proto.RankerInfo(), reader); }
		return obj;
	}
	private static void Write(global::net.fenreto.dreamc.proto.SeizerBattleLog obj, ProtoBuf.ProtoWriter writer) {
		// Only exact SeizerBattleLog instances are accepted. Fields then follow in ascending
		// numeric order from 1 to 20.
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.SeizerBattleLog)) ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.SeizerBattleLog), obj.GetType());
		// logIndex and battleDate are 64-bit zigzag varints. Like the other scalars here, they are
		// written even when they are zero.
		long logIndex = obj.logIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(logIndex, writer);

		long battleDate = obj.battleDate;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(battleDate, writer);

		int towerId = obj.towerId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(towerId, writer);

		int towerLevel = obj.towerLevel;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(towerLevel, writer);

		int battleState = obj.battleState;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(battleState, writer);

		// resourceId, mithril, resource and trophy are plain ints under fields 6 to 9. A negative
		// amount such as -3 still encodes compactly, as 5, because zigzag is used.
		int resourceId = obj.resourceId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(resourceId, writer);

		int mithril = obj.mithril;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(mithril, writer);

		int resource = obj.resource;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(resource, writer);

		int trophy = obj.trophy;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(trophy, writer);

		// fromUid under field 10 is 64-bit, matching the width of toUserUid under field 16.
		long fromUid = obj.fromUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(fromUid, writer);

		int fromMarkGrade = obj.fromMarkGrade;
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(fromMarkGrade, writer);

		string fromKaoNick;
		fromKaoNick = obj.fromKaoNick;
		// fromKaoNick is the only string in this message and the only scalar that can be absent,
		// when it is null.
		if(fromKaoNick != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(fromKaoNick, writer);
		}
		int fromCharacterIndex = obj.fromCharacterIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(fromCharacterIndex, writer);

		// fromPetId and fromPetState are written as separate repeated fields, 14 and 15, one
		// header per element. Their lengths are not compared, so the lists may differ in size on
		// the wire.
		List<int> fromPetId = obj.fromPetId;
		if(fromPetId != null) {
			List<int>.Enumerator enumerator = fromPetId.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.SignedVariant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
			}
		}

		List<int> fromPetState = obj.fromPetState;
		if(fromPetState != null) {
			List<int>.Enumerator enumerator = fromPetState.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.SignedVariant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
			}
		}

		// toUserUid sits between the two list groups so that fields stay in ascending number
		// order: the from-lists use 14 and 15, and the to-lists use 17 and 18.
		long toUserUid = obj.toUserUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(toUserUid, writer);

		// toPetId and toPetState mirror the from-side lists under fields 17 and 18. A null list is
		// skipped entirely.
		List<int> toPetId = obj.toPetId;
		if(toPetId != null) {
			List<int>.Enumerator enumerator = toPetId.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.SignedVariant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
			}
		}

		List<int> toPetState = obj.toPetState;
		if(toPetState != null) {
			List<int>.Enumerator enumerator = toPetState.GetEnumerator();
			while(enumerator.MoveNext()) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.SignedVariant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
			}
		}
		// isUseTowerGuard and isRevenge are stored as ints rather than booleans and are written as
		// zigzag varints, so 1 encodes as 2 and 0 as 0.
		int isUseTowerGuard = obj.isUseTowerGuard;
		ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(isUseTowerGuard, writer);

		int isRevenge = obj.isRevenge;
		ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(isRevenge, writer);
		// Any unknown fields held by the object are appended after field 20.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
