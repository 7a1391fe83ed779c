/*
 * Converts several game protocol messages to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter directly. Each Write method emits fields in ascending
 * field-number order and nests child messages by calling the matching Write overload between
 * StartSubItem and EndSubItem. Each Read method loops over field headers, creates the target
 * object lazily on the first field or at the end, and routes child messages to the matching Read
 * overload. Field numbers the code does not recognise are kept as extension data on the object,
 * and Write appends that data back after the known fields. ResultCode enums are mapped one by one
 * to fixed integers, and any other value goes to the library's enum exception path.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : TypeModel
{
	/// <summary>
	/// Fills a Proto_GetPetPvpTotalRankingResult from the reader. Field 1 is the signed result
	/// code, field 2 is repeated NotifyInfo, field 3 is repeated RankerInfo, and any other field is
	/// stored as extension data. If instance is non-null, fields are read into that object;
	/// otherwise one is created on demand.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult Read(net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Positive values are field numbers, dispatched by the if/else chain below.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num == 2)
				{
					// Every branch repeats this create-if-null step, so the object exists before
					// its first field is assigned. NoteObject registers the new object with the
					// reader before any of its fields are filled.
					if (instance == null)
					{
						net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult proto_GetPetPvpTotalRankingResult = new net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult();
						global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetPvpTotalRankingResult, source);
						instance = proto_GetPetPvpTotalRankingResult;
					}
					// The list is replaced, not appended to, each time a run of field 2 begins. A
					// later run of field 2 that is separated from this one by another field
					// therefore replaces the items read here.
					instance.notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
					int fieldNumber = source.FieldNumber;
					// The do/while reads the first item under the header already consumed, then
					// uses TryReadFieldHeader to keep going only while the next header has the
					// same field number. For example, headers 2,2,3 give two NotifyInfo items,
					// then the outer loop handles field 3.
					do
					{
						global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null instance tells the NotifyInfo Read to create a new item. The
						// StartSubItem token limits that read to the item's length-prefixed bytes,
						// and EndSubItem moves past them.
						net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						notifyList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Field numbers other than 1, 2 and 3 fall through to AppendExtensionData,
					// which stores the raw field on the object. The continue skips the rest of the
					// loop body.
					if (num != 3)
					{
						if (instance == null)
						{
							net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult proto_GetPetPvpTotalRankingResult3 = new net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult();
							global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetPvpTotalRankingResult3, source);
							instance = proto_GetPetPvpTotalRankingResult3;
						}
						source.AppendExtensionData(instance);
						continue;
					}
					if (instance == null)
					{
						net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult proto_GetPetPvpTotalRankingResult4 = new net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult();
						global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetPvpTotalRankingResult4, source);
						instance = proto_GetPetPvpTotalRankingResult4;
					}
					// Same replace-then-fill pattern as notifyList, but for field 3 and RankerInfo
					// items.
					instance.rankerList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.RankerInfo>();
					int fieldNumber = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<net.fenreto.dreamc.proto.RankerInfo> rankerList = instance.rankerList;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.fenreto.dreamc.proto.RankerInfo item = Read((net.fenreto.dreamc.proto.RankerInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						rankerList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (instance == null)
				{
					net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult proto_GetPetPvpTotalRankingResult2 = new net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetPvpTotalRankingResult2, source);
					instance = proto_GetPetPvpTotalRankingResult2;
				}
				// The hint makes ReadInt32 decode a zigzag value. For example, the wire value 1
				// becomes -1 and 2 becomes 1, so small negative codes stay short.
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				instance.resultCode = source.ReadInt32();
			}
		}
		// If the message had no fields at all, the loop never ran and instance may still be null.
		// Creating it here means an empty message reads as an object with default field values,
		// never as null.
		if (instance == null)
		{
			net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult proto_GetPetPvpTotalRankingResult5 = new net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult();
			global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetPvpTotalRankingResult5, source);
			instance = proto_GetPetPvpTotalRankingResult5;
		}
		return instance;
	}

	/// <summary>
	/// Writes a Proto_GetPetPvpTotalRankingResult.ResultCode as field 1 with the plain Variant wire
	/// type. SUCCESS is written as 0 and DATABASE_ERROR as 1.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (value == net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode.SUCCESS)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else
		{
			if (value == net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode.DATABASE_ERROR)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				return;
			}
			// Any other enum value, such as one cast from an out-of-range int, is passed to
			// ThrowEnumException instead of being written.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
		}
	}

	/// <summary>
	/// Reverse of the enum Write above: reads a plain int and maps 0 and 1 back to SUCCESS and
	/// DATABASE_ERROR. Any other number goes to ThrowEnumException. The value parameter is returned
	/// only if that call returns.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		if (num == 0)
		{
			return net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode.SUCCESS;
		}
		if (num == 1)
		{
			return net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode.DATABASE_ERROR;
		}
		source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetPetPvpTotalRankingResult.ResultCode), num);
		return value;
	}

	/// <summary>
	/// Proto_GetPetSetReward has no known fields, so the only output is whatever extension data the
	/// object holds.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetSetReward instance, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of a derived type is sent to
		// ThrowUnexpectedSubtype, because this writer knows only this type's layout.
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetSetReward))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetSetReward), instance.GetType());
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every field in a Proto_GetPetSetReward is unknown to this reader, so each one is stored as
	/// extension data. That lets the matching Write reproduce those fields unchanged.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetSetReward Read(net.fenreto.dreamc.proto.Proto_GetPetSetReward instance, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				net.fenreto.dreamc.proto.Proto_GetPetSetReward proto_GetPetSetReward = new net.fenreto.dreamc.proto.Proto_GetPetSetReward();
				global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetReward, reader);
				instance = proto_GetPetSetReward;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			net.fenreto.dreamc.proto.Proto_GetPetSetReward proto_GetPetSetReward2 = new net.fenreto.dreamc.proto.Proto_GetPetSetReward();
			global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetReward2, reader);
			instance = proto_GetPetSetReward2;
		}
		return instance;
	}

	/// <summary>
	/// Writes Proto_GetPetSetRewardResult as field 1 (result code), then each NotifyInfo as field
	/// 2, then the optional petSetReward as field 3, then any extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult instance, global::ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult), instance.GetType());
		}
		// resultCode is written on every call, even when it is 0, so field 1 is always present in
		// the output. It uses zigzag encoding to match the Read side's SignedVariant hint.
		int num = instance.resultCode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
		// A null list writes nothing. An empty list also writes nothing, so on reading, both cases
		// leave notifyList unassigned.
		if (notifyList != null)
		{
			global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				net.fenreto.dreamc.proto.NotifyInfo notifyInfo = enumerator.Current;
				// Each list item gets its own field-2 header with the String (length-delimited)
				// wire type, which is how a nested message is framed.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem wrap the nested Write so the item's bytes are
				// preceded by their length. Every Start call must be matched by its End call on
				// the same token.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
				Write(notifyInfo, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// petSetReward is optional. When it is null, field 3 is left out entirely.
		net.fenreto.dreamc.proto.UserInfoPetSetReward petSetReward = instance.petSetReward;
		if (petSetReward != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(petSetReward, writer);
			Write(petSetReward, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Extension data captured on read is appended after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads Proto_GetPetSetRewardResult using the same field layout as the matching Write. Fields
	/// 1 and 2 follow the same pattern as the PvP ranking result above.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult Read(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult instance, global::ProtoBuf.ProtoReader source)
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
						net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult proto_GetPetSetRewardResult = new net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult();
						global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetRewardResult, source);
						instance = proto_GetPetSetRewardResult;
					}
					instance.notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
					int fieldNumber = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						notifyList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					if (num != 3)
					{
						if (instance == null)
						{
							net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult proto_GetPetSetRewardResult4 = new net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult();
							global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetRewardResult4, source);
							instance = proto_GetPetSetRewardResult4;
						}
						source.AppendExtensionData(instance);
						continue;
					}
					if (instance == null)
					{
						net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult proto_GetPetSetRewardResult3 = new net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult();
						global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetRewardResult3, source);
						instance = proto_GetPetSetRewardResult3;
					}
					// The current petSetReward is passed into the nested Read, not null.
					net.fenreto.dreamc.proto.UserInfoPetSetReward petSetReward = instance.petSetReward;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					net.fenreto.dreamc.proto.UserInfoPetSetReward userInfoPetSetReward = Read(petSetReward, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					// The nested result is assigned only when it is non-null, so a null return
					// keeps the value the field already held.
					if (userInfoPetSetReward != null)
					{
						instance.petSetReward = userInfoPetSetReward;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult proto_GetPetSetRewardResult2 = new net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetRewardResult2, source);
					instance = proto_GetPetSetRewardResult2;
				}
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				instance.resultCode = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult proto_GetPetSetRewardResult5 = new net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult();
			global::ProtoBuf.ProtoReader.NoteObject(proto_GetPetSetRewardResult5, source);
			instance = proto_GetPetSetRewardResult5;
		}
		return instance;
	}

	/// <summary>
	/// Maps Result_Success to 0 and Result_Fail to 1 under a field-1 Variant header. Other values
	/// go to ThrowEnumException.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (value == net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode.Result_Success)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else
		{
			if (value == net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode.Result_Fail)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				return;
			}
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
		}
	}

	/// <summary>
	/// Reads a plain int and maps 0 to Result_Success and 1 to Result_Fail. Any other number goes
	/// to ThrowEnumException.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		if (num == 0)
		{
			return net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode.Result_Success;
		}
		if (num == 1)
		{
			return net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode.Result_Fail;
		}
		source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetPetSetRewardResult.ResultCode), num);
		return value;
	}

	/// <summary>
	/// Writes Proto_GetPurchaseCount as a repeated field 1 of zigzag ints, followed by extension
	/// data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPurchaseCount instance, global::ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPurchaseCount))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPurchaseCount), instance.GetType());
		}
		global::System.Collections.Generic.List<int> itemID = instance.ItemID;
		if (itemID != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator = itemID.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int num = enumerator.Current;
				// Each ID is written with its own header, in unpacked form. For example, IDs [5,
				// -2] produce two field-1 entries with wire values 10 and 3.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads Proto_GetPurchaseCount. Field 1 fills ItemID, and any other field goes to extension
	/// data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPurchaseCount Read(net.fenreto.dreamc.proto.Proto_GetPurchaseCount instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					net.fenreto.dreamc.proto.Proto_GetPurchaseCount proto_GetPurchaseCount = new net.fenreto.dreamc.proto.Proto_GetPurchaseCount();
					global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCount, source);
					instance = proto_GetPurchaseCount;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					net.fenreto.dreamc.proto.Proto_GetPurchaseCount proto_GetPurchaseCount4 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCount();
					global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCount4, source);
					instance = proto_GetPurchaseCount4;
				}
				// ItemID is replaced at the start of each field-1 run. A later run separated by
				// another field therefore replaces what was read earlier.
				instance.ItemID = new global::System.Collections.Generic.List<int>();
				// Accepts both encodings of a repeated int. Unpacked values arrive as one header
				// per value, while the packed form arrives as a single String-wire-type field
				// holding all the values back to back.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						source.Hint(global::ProtoBuf.WireType.SignedVariant);
						instance.ItemID.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// In packed form, the sub-item token limits reading to the field's byte
					// length. HasSubValue returns false once that length is used up, and
					// EndSubItem then returns the reader to the outer message.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
					{
						source.Hint(global::ProtoBuf.WireType.SignedVariant);
						instance.ItemID.Add(source.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			}
		}
		if (instance == null)
		{
			net.fenreto.dreamc.proto.Proto_GetPurchaseCount proto_GetPurchaseCount5 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCount();
			global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCount5, source);
			instance = proto_GetPurchaseCount5;
		}
		return instance;
	}

	/// <summary>
	/// Writes Proto_GetPurchaseCountResult in this order: field 1 result code, field 2 NotifyInfo
	/// items, field 3 item IDs, field 4 item counts, then extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult instance, global::ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult), instance.GetType());
		}
		int num = instance.resultCode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
		if (notifyList != null)
		{
			global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				net.fenreto.dreamc.proto.NotifyInfo notifyInfo = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
				Write(notifyInfo, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// ItemID and itemCount are written as two separate unpacked lists. Nothing here checks
		// that the two lists have the same length.
		global::System.Collections.Generic.List<int> itemID = instance.ItemID;
		if (itemID != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator2 = itemID.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				int id = enumerator2.Current;
				// Every ID gets its own field-3 header with a zigzag int, matching the reader's
				// handling of the unpacked form.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			}
		}
		global::System.Collections.Generic.List<int> itemCount = instance.itemCount;
		if (itemCount != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator3 = itemCount.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				int count = enumerator3.Current;
				// Counts follow the same unpacked zigzag form, under field 4.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads Proto_GetPurchaseCountResult. Fields 3 and 4 each accept packed or unpacked ints, and
	/// each field replaces its own list at the start of a run.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult Read(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult instance, global::ProtoBuf.ProtoReader source)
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
						net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult proto_GetPurchaseCountResult = new net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult();
						global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCountResult, source);
						instance = proto_GetPurchaseCountResult;
					}
					instance.notifyList = new global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
					int fieldNumber = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						notifyList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Unknown fields go to extension data only after 1, 2, 3 and 4 have all failed
					// to match.
					if (num != 3)
					{
						if (num != 4)
						{
							if (instance == null)
							{
								net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult proto_GetPurchaseCountResult5 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult();
								global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCountResult5, source);
								instance = proto_GetPurchaseCountResult5;
							}
							source.AppendExtensionData(instance);
							continue;
						}
						if (instance == null)
						{
							net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult proto_GetPurchaseCountResult4 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult();
							global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCountResult4, source);
							instance = proto_GetPurchaseCountResult4;
						}
						// itemCount is reset at the start of each field-4 run, just as ItemID is
						// reset for field 3 below.
						instance.itemCount = new global::System.Collections.Generic.List<int>();
						if (source.WireType != global::ProtoBuf.WireType.String)
						{
							int fieldNumber = source.FieldNumber;
							do
							{
								source.Hint(global::ProtoBuf.WireType.SignedVariant);
								instance.itemCount.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							// Packed field 4: the values are read until the sub-item's length runs
							// out.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
							{
								source.Hint(global::ProtoBuf.WireType.SignedVariant);
								instance.itemCount.Add(source.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						}
					}
					else
					{
						if (instance == null)
						{
							net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult proto_GetPurchaseCountResult3 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult();
							global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCountResult3, source);
							instance = proto_GetPurchaseCountResult3;
						}
						// Field 3 fills ItemID with the same two-form logic used by
						// Proto_GetPurchaseCount's field 1.
						instance.ItemID = new global::System.Collections.Generic.List<int>();
						if (source.WireType != global::ProtoBuf.WireType.String)
						{
							int fieldNumber = source.FieldNumber;
							do
							{
								source.Hint(global::ProtoBuf.WireType.SignedVariant);
								instance.ItemID.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
							{
								source.Hint(global::ProtoBuf.WireType.SignedVariant);
								instance.ItemID.Add(source.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						}
					}
				}
			}
			else
			{
				if (instance == null)
				{
					net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult proto_GetPurchaseCountResult2 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCountResult2, source);
					instance = proto_GetPurchaseCountResult2;
				}
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				instance.resultCode = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult proto_GetPurchaseCountResult6 = new net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult();
			global::ProtoBuf.ProtoReader.NoteObject(proto_GetPurchaseCountResult6, source);
			instance = proto_GetPurchaseCountResult6;
		}
		return instance;
	}

	/// <summary>
	/// Maps the four result codes to 0 through 3, in the order Success, Fail, NotExist,
	/// OutOfLimitCount. Each is written under a field-1 Variant header.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (value == net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_Success)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else
		{
			if (value == net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_Fail)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			}
			else
			{
				if (value == net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_NotExist)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					return;
				}
				if (value == net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_OutOfLimitCount)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
					return;
				}
				// Values other than those four go to ThrowEnumException.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			}
		}
	}

	/// <summary>
	/// Reverse mapping of the enum Write above: 0 through 3 become Success, Fail, NotExist and
	/// OutOfLimitCount. Any other number goes to ThrowEnumException.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		if (num == 0)
		{
			return net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_Success;
		}
		if (num == 1)
		{
			return net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_Fail;
		}
		if (num == 2)
		{
			return net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_NotExist;
		}
		if (num == 3)
		{
			return net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode.Result_OutOfLimitCount;
		}
		source.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetPurchaseCountResult.ResultCode), num);
		return value;
	}

	/// <summary>
	/// Writes Proto_GetPvpBattleListResult in this order: field 1 result code, field 2 NotifyInfo
	/// items, optional field 3 battleInfo, then extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetPvpBattleListResult instance, global::ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetPvpBattleListResult))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetPvpBattleListResult), instance.GetType());
		}
		// As in the other result messages, the result code is written every time, zigzag-encoded.
		int num = instance.resultCode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
		if (notifyList != null)
		{
			global::System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				net.fenreto.dreamc.proto.NotifyInfo notifyInfo = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(notifyInfo, writer);
				Write(notifyInfo, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// battleInfo is a single optional nested message. When it is null, no field-3 header is
		// written.
		net.fenreto.dreamc.proto.PvpBattleInfo battleInfo = instance.battleInfo;
		if (battleInfo != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(battleInfo, writer);
			Write(battleInfo, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Unknown fields kept from an earlier read are written last, after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
}
