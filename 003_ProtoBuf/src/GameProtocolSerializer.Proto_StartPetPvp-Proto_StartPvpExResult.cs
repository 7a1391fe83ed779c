/*
 * Converts a set of game protocol messages and their result-code enums to and from the protobuf
 * wire format through protobuf-net's ProtoWriter and ProtoReader, as part of a TypeModel subclass.
 * Each message Write checks the exact runtime type, emits its fields in field-number order, wraps
 * nested messages in StartSubItem/EndSubItem tokens and ends with any retained extension data.
 * Each message Read loops over field headers until the reader returns zero, creates the target
 * object on the first field when none was passed in, and returns a fresh empty object for an empty
 * message. Nested NotifyInfo, PetPvpInfo, Pet and PvpInfo messages go through same-named overloads
 * chosen by argument type. Enum helpers map each member to a fixed wire number and back, sending
 * unknown values to ThrowEnumException.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : TypeModel
{
	/// <summary>
	/// Maps a result number, with the reader already positioned on the value, to the battle seizer
	/// ResultCode, covering 0 through 10 in declaration order; the unused first parameter only
	/// selects this overload by type. Example: a wire value of 6 yields FAIL_INVALID_BATTLE_ID and
	/// 9 yields FAIL_OVER_GET_COUNT.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode _, global::ProtoBuf.ProtoReader proto)
	{
		// Starts at SUCCESS, the same member the 0 branch picks, so the variable is definitely
		// assigned before the chain of tests.
		net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.SUCCESS;
		// Reads a plain int32 with no field header, so the caller must already have consumed the
		// header for this value.
		int num = proto.ReadInt32();
		if (num == 0)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.SUCCESS;
		}
		else if (num == 1)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_NOT_ACCEPT_USER;
		}
		else if (num == 2)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INTERNAL;
		}
		else if (num == 3)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_PARTY;
		}
		else if (num == 4)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_ENEMY_INFO;
		}
		else if (num == 5)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_TODAY_BATTLE_COUNT;
		}
		else if (num == 6)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_INVALID_BATTLE_ID;
		}
		else if (num == 7)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_OBJECT_CRYSTAL;
		}
		else if (num == 8)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_ALREADY_PLAYING;
		}
		else if (num == 9)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_OVER_GET_COUNT;
		}
		else if (num == 10)
		{
			result = net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode.FAIL_WRONG_KEY_INFO;
		}
		else
		{
			// Any number outside 0 to 10, such as 11 or -1, is handed to ThrowEnumException
			// together with the enum type.
			proto.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_StartBattleSeizerResult.ResultCode), num);
		}
		return result;
	}

	/// <summary>
	/// Serializes the pet PvP start request: a single bool in field 1, followed by whatever
	/// extension data the object carries.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPetPvp instance, global::ProtoBuf.ProtoWriter proto)
	{
		// An exact type match is required; a subclass instance goes to ThrowUnexpectedSubtype
		// instead of being written with only the base fields.
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartPetPvp))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartPetPvp), instance.GetType());
		}
		bool isUseGem = instance.isUseGem;
		// Written even when false, so field 1 is always present; a bool goes out as a varint 0 or
		// 1 after the header byte 0x08 (field 1, varint wire type).
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, proto);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isUseGem, proto);
		// Re-emits unknown fields that Read captured through AppendExtensionData, so they survive
		// a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, proto);
	}

	/// <summary>
	/// Reads field headers until ReadFieldHeader returns 0 at the end of the message; value is
	/// either an existing object to fill in or null, in which case one is created.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPetPvp Read(net.fenreto.dreamc.proto.Proto_StartPetPvp value, global::ProtoBuf.ProtoReader proto)
	{
		int num;
		while ((num = proto.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The object is built only once a field arrives, and NoteObject registers it with
				// the reader right after construction and before any field is assigned.
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvp proto_StartPetPvp = new net.fenreto.dreamc.proto.Proto_StartPetPvp();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvp, proto);
					value = proto_StartPetPvp;
				}
				// ReadBoolean consumes the plain varint written by Write; no Hint is needed
				// because the bool is not zigzag encoded.
				bool isUseGem = proto.ReadBoolean();
				value.isUseGem = isUseGem;
			}
			else
			{
				// Every field number other than 1 is stored as extension data on the object, so
				// the object has to exist first.
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvp proto_StartPetPvp2 = new net.fenreto.dreamc.proto.Proto_StartPetPvp();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvp2, proto);
					value = proto_StartPetPvp2;
				}
				proto.AppendExtensionData(value);
			}
		}
		// An empty message produces no field headers, so this still hands the caller a new
		// instance rather than null.
		if (value == null)
		{
			net.fenreto.dreamc.proto.Proto_StartPetPvp proto_StartPetPvp3 = new net.fenreto.dreamc.proto.Proto_StartPetPvp();
			global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvp3, proto);
			value = proto_StartPetPvp3;
		}
		return value;
	}

	/// <summary>
	/// Serializes the pet PvP start result: resultCode, the notify list, token and opponent in
	/// field order 1 to 4, then extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPetPvpResult instance, global::ProtoBuf.ProtoWriter proto)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartPetPvpResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartPetPvpResult), instance.GetType());
		}
		int resultCode = instance.resultCode;
		// SignedVariant applies zigzag encoding, so negative codes stay short: -1 becomes 1 and 2
		// becomes 4 before the varint is written; Read must Hint the same wire type to get the
		// original number back.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, proto);
		global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, proto);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
		// A null list writes nothing, and so does an empty list because the loop body never runs;
		// the reader then never reaches its field 2 branch.
		if (notifyList != null)
		{
			foreach (net.fenreto.dreamc.proto.NotifyInfo instance2 in notifyList)
			{
				// Each element is its own length-prefixed field 2 record (wire type String, header
				// byte 0x12); elements are not packed together.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, proto);
				// StartSubItem and EndSubItem must bracket the nested Write so the writer can
				// record the byte length of that element.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance2, proto);
				Write(instance2, proto);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, proto);
			}
		}
		long num = instance.token;
		// Zero is skipped, so a token of 0 never appears on the wire and Read leaves token at
		// whatever the new or passed object already holds.
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, proto);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, proto);
		}
		net.fenreto.dreamc.proto.PetPvpInfo opponent = instance.opponent;
		// The opponent sub-message, field 4 with header byte 0x22, is emitted only when the
		// reference is set.
		if (opponent != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, proto);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(opponent, proto);
			Write(opponent, proto);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, proto);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, proto);
	}

	/// <summary>
	/// Field numbers mirror Write: 1 resultCode, 2 notify entries, 3 token, 4 opponent; any other
	/// number becomes extension data on the object.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPetPvpResult Read(net.fenreto.dreamc.proto.Proto_StartPetPvpResult value, global::ProtoBuf.ProtoReader proto)
	{
		int num;
		while ((num = proto.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvpResult proto_StartPetPvpResult = new net.fenreto.dreamc.proto.Proto_StartPetPvpResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvpResult, proto);
					value = proto_StartPetPvpResult;
				}
				// Hint makes the reader undo the zigzag encoding that Write applied; without it a
				// stored 4 would come back as 4 instead of 2.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				int resultCode = proto.ReadInt32();
				value.resultCode = resultCode;
			}
			else if (num == 2)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvpResult proto_StartPetPvpResult2 = new net.fenreto.dreamc.proto.Proto_StartPetPvpResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvpResult2, proto);
					value = proto_StartPetPvpResult2;
				}
				// A fresh list is built on each entry to this branch and assigned to notifyList at
				// the end, so it replaces whatever list the object held.
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null)
				{
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				// Keeps the current field number so the loop below can go on consuming
				// back-to-back field 2 records as one batch.
				int fieldNumber = proto.FieldNumber;
				do
				{
					// Each element's bytes are bounded by StartSubItem/EndSubItem, so the nested
					// Read stops at the element's length rather than at the end of the outer
					// message.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(proto);
					// Passing null makes the nested Read create a new NotifyInfo for every
					// element.
					net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, proto);
					global::ProtoBuf.ProtoReader.EndSubItem(token, proto);
					list.Add(item);
				}
				while (proto.TryReadFieldHeader(fieldNumber));
				if (list != null)
				{
					value.notifyList = list;
				}
			}
			else if (num == 3)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvpResult proto_StartPetPvpResult3 = new net.fenreto.dreamc.proto.Proto_StartPetPvpResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvpResult3, proto);
					value = proto_StartPetPvpResult3;
				}
				// The Hint matches the zigzag SignedVariant that Write uses for the field 3 token.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				long token = proto.ReadInt64();
				value.token = token;
			}
			else if (num == 4)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvpResult proto_StartPetPvpResult4 = new net.fenreto.dreamc.proto.Proto_StartPetPvpResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvpResult4, proto);
					value = proto_StartPetPvpResult4;
				}
				// The current opponent is passed to the nested Read as its starting value, and the
				// returned object is stored only when it is not null.
				net.fenreto.dreamc.proto.PetPvpInfo opponent = value.opponent;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(proto);
				net.fenreto.dreamc.proto.PetPvpInfo petPvpInfo = Read(opponent, proto);
				global::ProtoBuf.ProtoReader.EndSubItem(token, proto);
				if (petPvpInfo != null)
				{
					value.opponent = petPvpInfo;
				}
			}
			else
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPetPvpResult proto_StartPetPvpResult5 = new net.fenreto.dreamc.proto.Proto_StartPetPvpResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvpResult5, proto);
					value = proto_StartPetPvpResult5;
				}
				// Unknown field numbers are kept as extension data so Write can emit them again.
				proto.AppendExtensionData(value);
			}
		}
		// A result message with no fields still comes back as a new empty object, never null.
		if (value == null)
		{
			net.fenreto.dreamc.proto.Proto_StartPetPvpResult proto_StartPetPvpResult6 = new net.fenreto.dreamc.proto.Proto_StartPetPvpResult();
			global::ProtoBuf.ProtoReader.NoteObject(proto_StartPetPvpResult6, proto);
			value = proto_StartPetPvpResult6;
		}
		return value;
	}

	/// <summary>
	/// Writes the pet PvP result enum as an explicit number: SUCCESS=0 through
	/// FAILURE_UNKNOWN=5. The numbers come from these branches, not from the enum's
	/// underlying values. This writer uses a plain varint, not zigzag.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode instance, global::ProtoBuf.ProtoWriter proto)
	{
		// The enum value is wrapped as field 1 with the plain varint wire type.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, proto);
		if (instance == net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.SUCCESS)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_ALREADY_BEFORE_START_INFO)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_NOT_FOUND)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_NOT_ENOUGH_CHALLENGE_COUNT)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(3, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_CONFIRM_ERROR)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(4, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_UNKNOWN)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(5, proto);
		}
		else
		{
			// Any member other than the six listed goes to ThrowEnumException with the writer and
			// the value.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(proto, instance);
		}
	}

	/// <summary>
	/// Inverse of the Write above: wire numbers 0 to 5 map back to the same members, so 3 returns
	/// FAILURE_NOT_ENOUGH_CHALLENGE_COUNT; like the battle seizer decoder it reads the number
	/// without a header.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode _, global::ProtoBuf.ProtoReader proto)
	{
		// Starts at SUCCESS, matching the 0 branch, so the variable is assigned on every path.
		net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.SUCCESS;
		int num = proto.ReadInt32();
		if (num == 0)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.SUCCESS;
		}
		else if (num == 1)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_ALREADY_BEFORE_START_INFO;
		}
		else if (num == 2)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_NOT_FOUND;
		}
		else if (num == 3)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_NOT_ENOUGH_CHALLENGE_COUNT;
		}
		else if (num == 4)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_CONFIRM_ERROR;
		}
		else if (num == 5)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode.FAILURE_UNKNOWN;
		}
		else
		{
			// Numbers outside 0 to 5, such as 6, go to ThrowEnumException with the enum type.
			proto.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_StartPetPvpResult.ResultCode), num);
		}
		return result;
	}

	/// <summary>
	/// Serializes the plunder seizer start request: token, party and dummyUseSec in fields 1 to 3,
	/// each zigzag encoded and each written even when zero.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPlunderSeizer instance, global::ProtoBuf.ProtoWriter proto)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartPlunderSeizer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartPlunderSeizer), instance.GetType());
		}
		long token = instance.token;
		// With zigzag a token of 5 goes out as 10 and -5 as 9, so Read must apply the matching
		// Hint.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, proto);
		global::ProtoBuf.ProtoWriter.WriteInt64(token, proto);
		long party = instance.party;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, proto);
		global::ProtoBuf.ProtoWriter.WriteInt64(party, proto);
		int dummyUseSec = instance.dummyUseSec;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, proto);
		global::ProtoBuf.ProtoWriter.WriteInt32(dummyUseSec, proto);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, proto);
	}

	/// <summary>
	/// Reads the three request fields back, each with a SignedVariant Hint; a field missing from
	/// the message leaves the object's existing value untouched.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPlunderSeizer Read(net.fenreto.dreamc.proto.Proto_StartPlunderSeizer value, global::ProtoBuf.ProtoReader proto)
	{
		int num;
		while ((num = proto.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizer proto_StartPlunderSeizer = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizer();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizer, proto);
					value = proto_StartPlunderSeizer;
				}
				// The Hint undoes the zigzag applied to the field 1 token by Write.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				long token = proto.ReadInt64();
				value.token = token;
			}
			else if (num == 2)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizer proto_StartPlunderSeizer2 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizer();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizer2, proto);
					value = proto_StartPlunderSeizer2;
				}
				// Same zigzag decoding for the field 2 party value.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				long party = proto.ReadInt64();
				value.party = party;
			}
			else if (num == 3)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizer proto_StartPlunderSeizer3 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizer();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizer3, proto);
					value = proto_StartPlunderSeizer3;
				}
				// Same zigzag decoding for the field 3 int32 dummyUseSec.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				int dummyUseSec = proto.ReadInt32();
				value.dummyUseSec = dummyUseSec;
			}
			else
			{
				// Any other field number is kept as extension data, which needs the object to
				// exist first.
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizer proto_StartPlunderSeizer4 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizer();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizer4, proto);
					value = proto_StartPlunderSeizer4;
				}
				proto.AppendExtensionData(value);
			}
		}
		// An empty request still yields a new instance instead of null.
		if (value == null)
		{
			net.fenreto.dreamc.proto.Proto_StartPlunderSeizer proto_StartPlunderSeizer5 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizer();
			global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizer5, proto);
			value = proto_StartPlunderSeizer5;
		}
		return value;
	}

	/// <summary>
	/// Same layout as the pet PvP result, except field 4 carries a Pet held in partyPet.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult instance, global::ProtoBuf.ProtoWriter proto)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult), instance.GetType());
		}
		int resultCode = instance.resultCode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, proto);
		// The code is zigzag encoded, so 1 goes out as 2 and -1 as 1.
		global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, proto);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
		// A null or empty notify list writes no field 2 records.
		if (notifyList != null)
		{
			foreach (net.fenreto.dreamc.proto.NotifyInfo instance2 in notifyList)
			{
				// Each NotifyInfo becomes its own length-prefixed field 2 record.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, proto);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance2, proto);
				Write(instance2, proto);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, proto);
			}
		}
		long num = instance.token;
		// A token of 0 is skipped and so is absent from the output.
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, proto);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, proto);
		}
		net.fenreto.dreamc.proto.Pet partyPet = instance.partyPet;
		// partyPet is written as a field 4 sub-message only when set.
		if (partyPet != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, proto);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(partyPet, proto);
			Write(partyPet, proto);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, proto);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, proto);
	}

	/// <summary>
	/// Mirrors the plunder seizer result Write: fields 1 to 4, others kept as extension data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult Read(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult value, global::ProtoBuf.ProtoReader proto)
	{
		int num;
		while ((num = proto.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult proto_StartPlunderSeizerResult = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizerResult, proto);
					value = proto_StartPlunderSeizerResult;
				}
				// Hint for the zigzag-encoded result code in field 1.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				int resultCode = proto.ReadInt32();
				value.resultCode = resultCode;
			}
			else if (num == 2)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult proto_StartPlunderSeizerResult2 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizerResult2, proto);
					value = proto_StartPlunderSeizerResult2;
				}
				// Each pass through this branch builds a new list and assigns it to notifyList,
				// replacing the previous one.
				List<net.fenreto.dreamc.proto.NotifyInfo> list = null;
				if (list == null)
				{
					list = new List<net.fenreto.dreamc.proto.NotifyInfo>();
				}
				// Stores the field number so consecutive field 2 records are collected together by
				// TryReadFieldHeader.
				int fieldNumber = proto.FieldNumber;
				do
				{
					// Bounds the nested Read to this element's length prefix.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(proto);
					net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo)null, proto);
					global::ProtoBuf.ProtoReader.EndSubItem(token, proto);
					list.Add(item);
				}
				while (proto.TryReadFieldHeader(fieldNumber));
				if (list != null)
				{
					value.notifyList = list;
				}
			}
			else if (num == 3)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult proto_StartPlunderSeizerResult3 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizerResult3, proto);
					value = proto_StartPlunderSeizerResult3;
				}
				// Hint for the zigzag-encoded token in field 3.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				long token = proto.ReadInt64();
				value.token = token;
			}
			else if (num == 4)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult proto_StartPlunderSeizerResult4 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizerResult4, proto);
					value = proto_StartPlunderSeizerResult4;
				}
				// The existing partyPet is handed to the nested Read as its starting value, and
				// the result replaces it only when not null.
				net.fenreto.dreamc.proto.Pet partyPet = value.partyPet;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(proto);
				net.fenreto.dreamc.proto.Pet pet = Read(partyPet, proto);
				global::ProtoBuf.ProtoReader.EndSubItem(token, proto);
				if (pet != null)
				{
					value.partyPet = pet;
				}
			}
			else
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult proto_StartPlunderSeizerResult5 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizerResult5, proto);
					value = proto_StartPlunderSeizerResult5;
				}
				// Unknown field numbers become extension data for a later Write.
				proto.AppendExtensionData(value);
			}
		}
		// An empty result message still returns a new object.
		if (value == null)
		{
			net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult proto_StartPlunderSeizerResult6 = new net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult();
			global::ProtoBuf.ProtoReader.NoteObject(proto_StartPlunderSeizerResult6, proto);
			value = proto_StartPlunderSeizerResult6;
		}
		return value;
	}

	/// <summary>
	/// Writes the plunder seizer result code as a plain varint in field 1, SUCCESS=0 through
	/// FAIL_WRONG_KEY_INFO=6, with the numbers fixed by these branches; for example FAIL_PARTY_MAX
	/// is sent as 3.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode instance, global::ProtoBuf.ProtoWriter proto)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, proto);
		if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.SUCCESS)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_NOT_FOUND_PARTY)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_PARTY_EMPTY)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_PARTY_MAX)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(3, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_LIMIT_BATTLE_COUNT)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(4, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_ALREADY_PLAYING)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(5, proto);
		}
		else if (instance == net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_WRONG_KEY_INFO)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(6, proto);
		}
		else
		{
			// Any member not among the seven listed goes to ThrowEnumException.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(proto, instance);
		}
	}

	/// <summary>
	/// Inverse of the Write above: 0 to 6 map back to the same members, so 5 returns
	/// FAIL_ALREADY_PLAYING.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode _, global::ProtoBuf.ProtoReader proto)
	{
		// Starts at SUCCESS, matching the 0 branch, so every path has an assigned result.
		net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.SUCCESS;
		int num = proto.ReadInt32();
		if (num == 0)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.SUCCESS;
		}
		else if (num == 1)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_NOT_FOUND_PARTY;
		}
		else if (num == 2)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_PARTY_EMPTY;
		}
		else if (num == 3)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_PARTY_MAX;
		}
		else if (num == 4)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_LIMIT_BATTLE_COUNT;
		}
		else if (num == 5)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_ALREADY_PLAYING;
		}
		else if (num == 6)
		{
			result = net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode.FAIL_WRONG_KEY_INFO;
		}
		else
		{
			// Numbers outside 0 to 6 go to ThrowEnumException with the enum type.
			proto.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_StartPlunderSeizerResult.ResultCode), num);
		}
		return result;
	}

	/// <summary>
	/// Serializes the extended PvP start request: isUseGem as a plain bool varint in field 1 and
	/// opponentUserId zigzag encoded in field 2, both written even when false or zero.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPvpEx instance, global::ProtoBuf.ProtoWriter proto)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartPvpEx))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartPvpEx), instance.GetType());
		}
		bool isUseGem = instance.isUseGem;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, proto);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isUseGem, proto);
		long opponentUserId = instance.opponentUserId;
		// Zigzag doubles non-negative values, so a user id of 123 goes out as 246; Read applies
		// the matching Hint.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, proto);
		global::ProtoBuf.ProtoWriter.WriteInt64(opponentUserId, proto);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, proto);
	}

	/// <summary>
	/// Reads fields 1 and 2 back and keeps any other field as extension data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_StartPvpEx Read(net.fenreto.dreamc.proto.Proto_StartPvpEx value, global::ProtoBuf.ProtoReader proto)
	{
		int num;
		while ((num = proto.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPvpEx proto_StartPvpEx = new net.fenreto.dreamc.proto.Proto_StartPvpEx();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPvpEx, proto);
					value = proto_StartPvpEx;
				}
				// No Hint here, because the bool was written as a plain varint.
				bool isUseGem = proto.ReadBoolean();
				value.isUseGem = isUseGem;
			}
			else if (num == 2)
			{
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPvpEx proto_StartPvpEx2 = new net.fenreto.dreamc.proto.Proto_StartPvpEx();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPvpEx2, proto);
					value = proto_StartPvpEx2;
				}
				// The Hint undoes the zigzag encoding of opponentUserId.
				proto.Hint(global::ProtoBuf.WireType.SignedVariant);
				long opponentUserId = proto.ReadInt64();
				value.opponentUserId = opponentUserId;
			}
			else
			{
				// Unknown fields are stored on the object, so it is created first if needed.
				if (value == null)
				{
					net.fenreto.dreamc.proto.Proto_StartPvpEx proto_StartPvpEx3 = new net.fenreto.dreamc.proto.Proto_StartPvpEx();
					global::ProtoBuf.ProtoReader.NoteObject(proto_StartPvpEx3, proto);
					value = proto_StartPvpEx3;
				}
				proto.AppendExtensionData(value);
			}
		}
		// An empty message still yields a new request object rather than null.
		if (value == null)
		{
			net.fenreto.dreamc.proto.Proto_StartPvpEx proto_StartPvpEx4 = new net.fenreto.dreamc.proto.Proto_StartPvpEx();
			global::ProtoBuf.ProtoReader.NoteObject(proto_StartPvpEx4, proto);
			value = proto_StartPvpEx4;
		}
		return value;
	}

	/// <summary>
	/// Same layout as the other result messages, with a PvpInfo opponent in field 4.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_StartPvpExResult instance, global::ProtoBuf.ProtoWriter proto)
	{
		if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_StartPvpExResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_StartPvpExResult), instance.GetType());
		}
		int resultCode = instance.resultCode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, proto);
		// The result code is zigzag encoded like in the other result writers.
		global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, proto);
		List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
		// A null or empty list produces no field 2 records.
		if (notifyList != null)
		{
			foreach (net.fenreto.dreamc.proto.NotifyInfo instance2 in notifyList)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, proto);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance2, proto);
				Write(instance2, proto);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, proto);
			}
		}
		long num = instance.token;
		// A zero token is skipped and is absent from the output.
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, proto);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, proto);
		}
		net.fenreto.dreamc.proto.PvpInfo opponent = instance.opponent;
		// The opponent sub-message is written only when set, bracketed by sub-item tokens so its
		// length can be recorded.
		if (opponent != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, proto);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(opponent, proto);
			Write(opponent, proto);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, proto);
		}
		// Extension data is appended after all known fields so unknown fields survive a round
		// trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, proto);
	}
}
