/*
 * Serializes and deserializes a group of protobuf messages through explicit field switches on
 * protobuf-net's ProtoReader and ProtoWriter, as part of a TypeModel. Each message Write shown
 * here first rejects subclasses, then emits its known fields in field-number order, and finally
 * replays unknown fields kept from an earlier read. Each message Read loops over field headers
 * until the reader reports the end, creates the instance lazily, and routes unrecognized fields
 * into extension data. Nested messages and list items are bracketed by StartSubItem and EndSubItem
 * and passed to the Read or Write overload for their type. Separate overloads map each message's
 * ResultCode enum to and from fixed integers and throw on anything outside that mapping.
 */
using System;
using ProtoBuf.Meta;
using Serializer = ProtoBuf.Serializer;
using Extensible = ProtoBuf.Extensible;
using ProtoBuf;
using net.fenreto.dreamc.proto;


public sealed partial class GameProtocolSerializer : TypeModel {
	/// <summary>
	/// Fills instance, or a new object created on the first field seen, until ReadFieldHeader
	/// returns 0 at the end of the current message or sub-item. Pass null to get a fresh object or
	/// an existing one to merge into: fields on the wire overwrite, and absent fields keep their
	/// current values.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult Read(net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					// NoteObject registers the new object with the reader before any field is
					// stored; the guard means creation happens once, and only when a field
					// actually arrives. Every case repeats it because any field may come first.
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					// Hint marks the value as zigzag-encoded so ReadInt32 decodes it correctly:
					// wire 1 becomes -1, wire 2 becomes 1, wire 6 becomes 3. This matches the
					// SignedVariant header the writers use for field 1.
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.resultCode = source.ReadInt32();
					break;
				case 2:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					// A fresh list is built each time a run of field 2 begins and is then assigned
					// over the old one. The result therefore holds only the items of the last
					// contiguous run; items are never appended to a list the instance already had.
					var notifyList = new System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
					// The field number is saved so the loop continues only while the next header
					// has the same number. TryReadFieldHeader leaves any other header for the
					// outer loop to handle.
					int listFieldNumber = source.FieldNumber;
					do
					{
						// Each list item is its own length-delimited sub-message. The token from
						// StartSubItem must go back to EndSubItem so the reader returns to the
						// parent message's limits after the item.
						var notifyToken = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes every element a new NotifyInfo instead of merging it
						// into an earlier one.
						var notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(notifyToken, source);
						notifyList.Add(notifyInfo);
					}
					while(source.TryReadFieldHeader(listFieldNumber));
					instance.notifyList = notifyList;
					break;
				case 3:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.userUid = source.ReadInt64();
					break;
				case 4:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					var kaoNick = source.ReadString();
					// A null string leaves the current kaoNick unchanged rather than clearing it.
					if(kaoNick != null)
					{
						instance.kaoNick = kaoNick;
					}
					break;
				case 5:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					// Passing the existing leaderCharacter into Read merges the sub-message into
					// it, so repeated occurrences of field 5 build up one object instead of
					// replacing it.
					var leaderCharacter = instance.leaderCharacter;
					var subTokenValue = ProtoBuf.ProtoReader.StartSubItem(source);
					var value = Read(leaderCharacter, source);
					ProtoBuf.ProtoReader.EndSubItem(subTokenValue, source);
					// The current value is replaced only when Read hands back a non-null object.
					if(value != null)
					{
						instance.leaderCharacter = value;
					}
					break;
				case 6:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					// Follows the same run-based rules as notifyList: a new list for each
					// contiguous run of field 6, with each pet read as a fresh SimplePetInfo.
					var questPetList = new System.Collections.Generic.List<global::net.fenreto.dreamc.proto.SimplePetInfo>();
					int petFieldNumber = source.FieldNumber;
					do
					{
						var petToken = ProtoBuf.ProtoReader.StartSubItem(source);
						var petInfo = Read((net.fenreto.dreamc.proto.SimplePetInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(petToken, source);
						questPetList.Add(petInfo);
					}
					while(source.TryReadFieldHeader(petFieldNumber));
					instance.questPetList = questPetList;
					break;
			default:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
					// Unrecognized field numbers are kept, not dropped. AppendExtensionData stores
					// their raw bytes on the instance, and the Write methods in this class replay
					// them through ProtoWriter.AppendExtensionData, so unknown fields survive a
					// read-then-write round trip.
					source.AppendExtensionData(instance);
					break;
			}
		}
		// This line is reached when the message had no fields at all, such as an empty sub-item.
		// An empty instance is still created and noted, so the method never returns null.
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult(), source);
		return instance;
	}
	/// <summary>
	/// Writes the enum as field 1 with a plain varint: SUCCESS becomes 0, FAILURE_CANNOT_FOUND 1,
	/// FAILURE_CANNOT_FOUND_CHARACTER 2. Any other value throws rather than writing an unmapped number, so adding
	/// a member to the enum needs a matching case here and in the reader below.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult.ResultCode.SUCCESS:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult.ResultCode.FAILURE_CANNOT_FOUND:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult.ResultCode.FAILURE_CANNOT_FOUND_CHARACTER:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}
	/// <summary>
	/// Maps the wire integer back to the enum. The incoming value parameter is ignored, and an
	/// unknown number throws, so a reply carrying a code added after this build fails to parse
	/// instead of silently becoming SUCCESS.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetBuddyHomeUserInfoResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		// result starts at the enum default only so the variable is definitely assigned; the
		// default branch throws before that placeholder could be returned.
		Proto_GetBuddyHomeUserInfoResult.ResultCode result = default(Proto_GetBuddyHomeUserInfoResult.ResultCode);
		// ReadInt32 is called with no Hint, so the value is decoded according to whatever wire
		// type the field header announced.
		int rawValue = source.ReadInt32();
		switch(rawValue)
		{
			case 0:
				result = Proto_GetBuddyHomeUserInfoResult.ResultCode.SUCCESS;
				break;
			case 1:
				result = Proto_GetBuddyHomeUserInfoResult.ResultCode.FAILURE_CANNOT_FOUND;
				break;
			case 2:
				result = Proto_GetBuddyHomeUserInfoResult.ResultCode.FAILURE_CANNOT_FOUND_CHARACTER;
				break;
			default:
				source.ThrowEnumException(typeof(Proto_GetBuddyHomeUserInfoResult.ResultCode), rawValue);
				break;
		}
		return result;
	}

	/// <summary>
	/// The message declares no fields of its own. Writing it emits only the unknown fields stored
	/// when it was last read, so an instance with no stored extension data produces an empty
	/// message.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetEnergyMailList instance, global::ProtoBuf.ProtoWriter dest)
	{
		// Exact type check: an instance of a subclass is rejected instead of being written as the
		// base message. A null instance fails here with a NullReferenceException.
		if(instance.GetType()!=typeof(net.fenreto.dreamc.proto.Proto_GetEnergyMailList))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetEnergyMailList), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// No field numbers are known for this message, so every field goes through the default branch
	/// into extension data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetEnergyMailList Read(net.fenreto.dreamc.proto.Proto_GetEnergyMailList instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				default:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailList(), source);
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailList(), source);
		return instance;
	}

	/// <summary>
	/// Writes field 1 unconditionally, then one length-delimited entry per item for fields 2 and 3,
	/// then the stored unknown fields.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult), instance.GetType());
		}
		// resultCode is written even when it is 0, unlike the optional int fields further down, so
		// a reader always sees field 1. SignedVariant applies zigzag encoding: 0 stays 0, -1
		// becomes 1, 3 becomes 6.
		int fieldValue = instance.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(fieldValue, dest);
		var notifyList = instance.notifyList;
		// A null list and an empty list both write nothing. After a round trip the reader never
		// assigns the property, so it keeps whatever the new instance held rather than an empty
		// list.
		if(notifyList != null)
		{
			foreach(net.fenreto.dreamc.proto.NotifyInfo item in notifyList)
			{
				// Packed encoding is not used: every item repeats its own field-2 header with the
				// length-delimited String wire type.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the item so that its byte length becomes the
				// prefix the reader relies on. The token pairs the two calls.
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		var energyMailList = instance.energyMailList;
		if(energyMailList != null)
		{
			// Energy mail entries use the same per-item layout under field 3.
			foreach(net.fenreto.dreamc.proto.EnergyMailInfo item2 in energyMailList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Stored unknown fields are appended after the known ones, so the field order in the
		// output can differ from the order that was read.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Uses the same scheme as the buddy home reader: lazy creation, a zigzag field 1, and
	/// run-based lists for fields 2 and 3.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult Read(net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.resultCode = source.ReadInt32();
					break;
				case 2:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult(), source);
					var notifyList = new System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
					int listFieldNumber = source.FieldNumber;
					do
					{
						var notifyToken = ProtoBuf.ProtoReader.StartSubItem(source);
						var notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(notifyToken, source);
						notifyList.Add(notifyInfo);
					}
					while(source.TryReadFieldHeader(listFieldNumber));
					instance.notifyList = notifyList;
					break;
				case 3:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult(), source);
					// Each contiguous run of field 3 replaces energyMailList with a new list, and
					// every item is read into a fresh EnergyMailInfo.
					var energyMailList = new System.Collections.Generic.List<global::net.fenreto.dreamc.proto.EnergyMailInfo>();
					int mailFieldNumber = source.FieldNumber;
					do
					{
						var mailToken = ProtoBuf.ProtoReader.StartSubItem(source);
						var mailInfo = Read((net.fenreto.dreamc.proto.EnergyMailInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(mailToken, source);
						energyMailList.Add(mailInfo);
					}
					while(source.TryReadFieldHeader(mailFieldNumber));
					instance.energyMailList = energyMailList;
					break;
			default:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult(), source);
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult(), source);
		return instance;
	}
	/// <summary>
	/// Only SUCCESS (written as 0) is known for this message. Every other value throws.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult.ResultCode.SUCCESS:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}
	/// <summary>
	/// The value parameter is not consulted; the result depends only on the wire integer. Anything
	/// other than 0 throws, so this decoder accepts exactly one value.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetEnergyMailListResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		Proto_GetEnergyMailListResult.ResultCode result = default(Proto_GetEnergyMailListResult.ResultCode);
		int rawValue = source.ReadInt32();
		switch(rawValue)
		{
			case 0:
				result = Proto_GetEnergyMailListResult.ResultCode.SUCCESS;
				break;
			default:
				source.ThrowEnumException(typeof(Proto_GetEnergyMailListResult.ResultCode), rawValue);
				break;
		}
		return result;
	}

	/// <summary>
	/// Like Proto_GetEnergyMailList, this message has no declared fields, so only replayed
	/// extension data is written.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetEventBuff instance, global::ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(net.fenreto.dreamc.proto.Proto_GetEventBuff))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetEventBuff), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field lands in extension data. Input with no fields still yields a non-null, empty
	/// instance.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetEventBuff Read(net.fenreto.dreamc.proto.Proto_GetEventBuff instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				default:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuff(), source);
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuff(), source);
		return instance;
	}

	private static void Write(net.fenreto.dreamc.proto.Proto_GetEventBuffResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(net.fenreto.dreamc.proto.Proto_GetEventBuffResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetEventBuffResult), instance.GetType());
		}
		int fieldValue = instance.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(fieldValue, dest);
		var notifyList = instance.notifyList;
		if(notifyList != null)
		{
			foreach(net.fenreto.dreamc.proto.NotifyInfo item in notifyList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// buffIndex is written only when it is non-zero, so the reader cannot tell a 0 from an
		// absent field. Example: buffIndex 5 writes a field-3 header and then the zigzag value 10,
		// while buffIndex 0 writes nothing.
		if(instance.buffIndex != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(instance.buffIndex, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static net.fenreto.dreamc.proto.Proto_GetEventBuffResult Read(net.fenreto.dreamc.proto.Proto_GetEventBuffResult instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuffResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.resultCode = source.ReadInt32();
					break;
				case 2:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuffResult(), source);
					var notifyList = new System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
					int listFieldNumber = source.FieldNumber;
					do
					{
						var notifyToken = ProtoBuf.ProtoReader.StartSubItem(source);
						var notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(notifyToken, source);
						notifyList.Add(notifyInfo);
					}
					while(source.TryReadFieldHeader(listFieldNumber));
					instance.notifyList = notifyList;
					break;
				case 3:
					// When field 3 is absent, the instance keeps its previous buffIndex. For a
					// fresh instance that is whatever the constructor set, so a sent 0 and a
					// missing field read the same way.
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuffResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.buffIndex = source.ReadInt32();
					break;
			default:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuffResult(), source);
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetEventBuffResult(), source);
		return instance;
	}
	/// <summary>
	/// Wire values: SUCCESS is 0, FAILURE_COOLTIME 1, FAILURE_BUFFINOF 2, FAILURE_UNKNOWN
	/// 3. The reader below must use the same numbers.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode.SUCCESS:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode.FAILURE_COOLTIME:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode.FAILURE_BUFFINOF:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode.FAILURE_UNKNOWN:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}
	/// <summary>
	/// This is the inverse of the writer above. The value parameter is ignored, and numbers outside
	/// 0 to 3 throw instead of being cast through.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetEventBuffResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		Proto_GetEventBuffResult.ResultCode result = default(Proto_GetEventBuffResult.ResultCode);
		int rawValue = source.ReadInt32();
		switch(rawValue)
		{
			case 0:
				result = Proto_GetEventBuffResult.ResultCode.SUCCESS;
				break;
			case 1:
				result = Proto_GetEventBuffResult.ResultCode.FAILURE_COOLTIME;
				break;
			case 2:
				result = Proto_GetEventBuffResult.ResultCode.FAILURE_BUFFINOF;
				break;
			case 3:
				result = Proto_GetEventBuffResult.ResultCode.FAILURE_UNKNOWN;
				break;
			default:
				source.ThrowEnumException(typeof(Proto_GetEventBuffResult.ResultCode), rawValue);
				break;
		}
		return result;
	}

	/// <summary>
	/// Writes field 1 always, the notifyList items as field 2, the two counts as fields 3 and 4
	/// only when they are non-zero, and then the extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetExistMailResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(net.fenreto.dreamc.proto.Proto_GetExistMailResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetExistMailResult), instance.GetType());
		}
		int fieldValue = instance.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(fieldValue, dest);
		var notifyList = instance.notifyList;
		if(notifyList != null)
		{
			foreach(net.fenreto.dreamc.proto.NotifyInfo item in notifyList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Example: mailCount 2 with energyMailCount 0 writes field 3 with the zigzag value 4 and
		// leaves out field 4 entirely.
		if(instance.mailCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(instance.mailCount, dest);
		}
		if(instance.energyMailCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(instance.energyMailCount, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Counts that never reach the wire keep the value the instance already had. When merging into
	/// an existing object, a count that is 0 on the sending side therefore does not reset a
	/// non-zero count here.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetExistMailResult Read(net.fenreto.dreamc.proto.Proto_GetExistMailResult instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetExistMailResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.resultCode = source.ReadInt32();
					break;
				case 2:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetExistMailResult(), source);
					var notifyList = new System.Collections.Generic.List<global::net.fenreto.dreamc.proto.NotifyInfo>();
					int listFieldNumber = source.FieldNumber;
					do
					{
						var notifyToken = ProtoBuf.ProtoReader.StartSubItem(source);
						var notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(notifyToken, source);
						notifyList.Add(notifyInfo);
					}
					while(source.TryReadFieldHeader(listFieldNumber));
					instance.notifyList = notifyList;
					break;
				case 3:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetExistMailResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.mailCount = source.ReadInt32();
					break;
				case 4:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetExistMailResult(), source);
					source.Hint(ProtoBuf.WireType.SignedVariant);
					// The SignedVariant hint matches the writer's header, so negative counts
					// decode correctly too.
					instance.energyMailCount = source.ReadInt32();
					break;
			default:
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetExistMailResult(), source);
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_GetExistMailResult(), source);
		return instance;
	}
	/// <summary>
	/// Only SUCCESS (0) is mapped. Any other value throws on write.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetExistMailResult.ResultCode value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case net.fenreto.dreamc.proto.Proto_GetExistMailResult.ResultCode.SUCCESS:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}
	/// <summary>
	/// Any wire value other than 0 throws, so the default SUCCESS is returned only for an actual 0.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_GetExistMailResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetExistMailResult.ResultCode value, global::ProtoBuf.ProtoReader source)
	{
		// The passed-in value is never read; result changes from its placeholder only in case 0.
		Proto_GetExistMailResult.ResultCode result = default(Proto_GetExistMailResult.ResultCode);
		int rawValue = source.ReadInt32();
		switch(rawValue)
		{
			case 0:
				result = Proto_GetExistMailResult.ResultCode.SUCCESS;
				break;
			default:
				source.ThrowEnumException(typeof(Proto_GetExistMailResult.ResultCode), rawValue);
				break;
		}
		return result;
	}
}
