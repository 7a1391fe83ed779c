/*
 * Serializes a set of request and result messages with protobuf-net, with one Write and one Read
 * overload per message type and per nested ResultCode enum. Each message Write rejects derived
 * instances and emits fields in ascending field-number order. Integer fields use zigzag varints,
 * and each element of a list field becomes its own length-prefixed sub-item, written by the
 * overload for that element type. Each message Read loops over field headers until the reader
 * reports the end, creates the target object on first need and registers it with NoteObject, and
 * dispatches on the field number. Unrecognised fields are kept as extension data, and each Write
 * re-emits that data last. The ResultCode overloads translate between enum members and fixed
 * integers and throw on any other value.
 */
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel
{
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult Obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted, so a derived instance makes ThrowUnexpectedSubtype
		// throw before any bytes are written.
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult), Obj.GetType());
		}
		// resultCode is an int field written unconditionally, so even 0 reaches the wire. It is
		// not passed through the ResultCode enum overload. SignedVariant means zigzag encoding: -1
		// becomes 1 and 1 becomes 2, which keeps small negatives to one byte.
		int val = Obj.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		{
			// Each NotifyInfo is written as a separate field-2 entry. A null list and an empty
			// list both write nothing, so a reader cannot tell them apart.
			System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> list = Obj.notifyList;
			if (list != null)
			{
				foreach (net.fenreto.dreamc.proto.NotifyInfo current in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested message so the writer can
					// supply its length prefix. The two calls must pair up for every element, and
					// Write(current, writer) resolves to the NotifyInfo overload by static type.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo> buddyList = Obj.buddyList;
			if (buddyList != null)
			{
				foreach (net.fenreto.dreamc.proto.SimpleBuddyInfo current2 in buddyList)
				{
					// Buddy entries go out under field 3 after all notify entries, matching the
					// order Read expects but not required by it.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Re-emits any unknown fields that Read stored on this object, so data this code does not
		// understand survives a read-then-write cycle.
		ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
	}

	/// <summary>
	/// Obj may arrive null; it is created at the first field seen, or after the loop for an empty
	/// message, so the method never returns null. NoteObject registers each new instance with the
	/// reader right after construction.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult Read(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult Obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (Obj == null)
						{
							Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult();
							ProtoBuf.ProtoReader.NoteObject(Obj, reader);
						}
						// Any field number other than 1 to 3 is stored as extension data instead
						// of being skipped, which lets Write reproduce it later.
						reader.AppendExtensionData(Obj);
					}
					else
					{
						if (Obj == null)
						{
							Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult();
							ProtoBuf.ProtoReader.NoteObject(Obj, reader);
						}
						// A new list is built for each run of field-3 entries and then assigned to
						// buddyList, rather than being added to a list already on Obj.
						System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo> list = null;
						if (list == null)
						{
							list = new System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo>();
						}
						// The current field number is saved so the do/while can keep consuming
						// entries while consecutive headers repeat it.
						int fieldNumber = reader.FieldNumber;
						do
						{
							// StartSubItem reads the length prefix and limits reading to that
							// element. Passing null to the element Read makes it create a fresh
							// SimpleBuddyInfo.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							net.fenreto.dreamc.proto.SimpleBuddyInfo item = Read((net.fenreto.dreamc.proto.SimpleBuddyInfo)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						if (list != null)
						{
							Obj.buddyList = list;
						}
					}
				}
				else
				{
					if (Obj == null)
					{
						Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult();
						ProtoBuf.ProtoReader.NoteObject(Obj, reader);
					}
					System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
					if (notifyList == null)
					{
						notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
					}
					// Same run-collecting pattern as field 3, here filling notifyList from field-2
					// entries.
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						net.fenreto.dreamc.proto.NotifyInfo item2 = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						notifyList.Add(item2);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					if (notifyList != null)
					{
						Obj.notifyList = notifyList;
					}
				}
			}
			else
			{
				if (Obj == null)
				{
					Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult();
					ProtoBuf.ProtoReader.NoteObject(Obj, reader);
				}
				// Hint marks the field as zigzag-encoded so ReadInt32 decodes it as signed,
				// mirroring the SignedVariant used by Write.
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				Obj.resultCode = reader.ReadInt32();
			}
		}
		// Reached when the message had no fields at all. Creating the object here still yields an
		// empty instance instead of null.
		if (Obj == null)
		{
			Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult();
			ProtoBuf.ProtoReader.NoteObject(Obj, reader);
		}
		return Obj;
	}

	/// <summary>
	/// Maps enum members to fixed wire values: SUCCESS to 0 and FAILURE_UNKNOWN to 1. Any other
	/// value, such as a cast integer, makes ThrowEnumException throw after the field header has
	/// already been written. Plain Variant is used here, not zigzag.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode Obj, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (Obj == net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode.SUCCESS)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else
		{
			if (Obj != net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode.FAILURE_UNKNOWN)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, Obj);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
		}
	}

	/// <summary>
	/// Reverse of the enum Write: 0 and 1 map back to the two members, and every other integer goes
	/// to ThrowEnumException.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode Obj, ProtoBuf.ProtoReader reader)
	{
		net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode result;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			result = net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode.SUCCESS;
			break;
		case 1:
			result = net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode.FAILURE_UNKNOWN;
			break;
		default:
			reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode), value);
			// ThrowEnumException throws, so this assignment only keeps result definitely assigned
			// on that path.
			result = default(net.fenreto.dreamc.proto.Proto_GetRecommendBuddyListResult.ResultCode);
			break;
		}
		return result;
	}

	/// <summary>
	/// Request message with a single int, requestCount. It is always written as zigzag field 1,
	/// even when it is 0.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRecommendGuildList Obj, ProtoBuf.ProtoWriter writer)
	{
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRecommendGuildList))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRecommendGuildList), Obj.GetType());
		}
		int val = Obj.requestCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
	}

	/// <summary>
	/// Reads requestCount from field 1 and sends every other field number to extension data. An
	/// empty message gives a new instance with requestCount left at its initial value.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRecommendGuildList Read(net.fenreto.dreamc.proto.Proto_GetRecommendGuildList Obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (Obj == null)
				{
					Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildList();
					ProtoBuf.ProtoReader.NoteObject(Obj, reader);
				}
				reader.AppendExtensionData(Obj);
			}
			else
			{
				if (Obj == null)
				{
					Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildList();
					ProtoBuf.ProtoReader.NoteObject(Obj, reader);
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				Obj.requestCount = reader.ReadInt32();
			}
		}
		if (Obj == null)
		{
			Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildList();
			ProtoBuf.ProtoReader.NoteObject(Obj, reader);
		}
		return Obj;
	}

	/// <summary>
	/// Same layout as the buddy recommendation result, except that field 3 carries GuildSimpleInfo
	/// items taken from the member named list.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult Obj, ProtoBuf.ProtoWriter writer)
	{
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult), Obj.GetType());
		}
		int val = Obj.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		{
			System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> list = Obj.notifyList;
			if (list != null)
			{
				foreach (net.fenreto.dreamc.proto.NotifyInfo current in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			// The local is named guildList but reads Obj.list. Field 3 is written from and read
			// back into that member.
			System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSimpleInfo> guildList = Obj.list;
			if (guildList != null)
			{
				foreach (net.fenreto.dreamc.proto.GuildSimpleInfo current2 in guildList)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
	}

	/// <summary>
	/// Field 1 fills resultCode, field 2 fills notifyList, and field 3 fills list. Each run of
	/// repeated entries is gathered by the do/while before control returns to the outer loop.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult Read(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult Obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (Obj == null)
						{
							Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult();
							ProtoBuf.ProtoReader.NoteObject(Obj, reader);
						}
						reader.AppendExtensionData(Obj);
					}
					else
					{
						if (Obj == null)
						{
							Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult();
							ProtoBuf.ProtoReader.NoteObject(Obj, reader);
						}
						System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSimpleInfo> list = null;
						if (list == null)
						{
							list = new System.Collections.Generic.List<net.fenreto.dreamc.proto.GuildSimpleInfo>();
						}
						// TryReadFieldHeader(fieldNumber) keeps consuming field-3 headers only
						// while they are adjacent. A field-3 run that appears later starts a new
						// list.
						int fieldNumber = reader.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							net.fenreto.dreamc.proto.GuildSimpleInfo item = Read((net.fenreto.dreamc.proto.GuildSimpleInfo)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						if (list != null)
						{
							Obj.list = list;
						}
					}
				}
				else
				{
					if (Obj == null)
					{
						Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult();
						ProtoBuf.ProtoReader.NoteObject(Obj, reader);
					}
					System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
					if (notifyList == null)
					{
						notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						net.fenreto.dreamc.proto.NotifyInfo item2 = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						notifyList.Add(item2);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					if (notifyList != null)
					{
						Obj.notifyList = notifyList;
					}
				}
			}
			else
			{
				if (Obj == null)
				{
					Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult();
					ProtoBuf.ProtoReader.NoteObject(Obj, reader);
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				Obj.resultCode = reader.ReadInt32();
			}
		}
		if (Obj == null)
		{
			Obj = new net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult();
			ProtoBuf.ProtoReader.NoteObject(Obj, reader);
		}
		return Obj;
	}

	/// <summary>
	/// This ResultCode has only SUCCESS, written as 0. Every other value throws after the header is
	/// written.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode Obj, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (Obj != net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode.SUCCESS)
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, Obj);
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
	}

	/// <summary>
	/// Only 0 is accepted; any other integer from the stream goes to ThrowEnumException.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode Obj, ProtoBuf.ProtoReader reader)
	{
		net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode result;
		int value = reader.ReadInt32();
		if (value != 0)
		{
			reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode), value);
			result = default(net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode);
		}
		else
		{
			result = net.fenreto.dreamc.proto.Proto_GetRecommendGuildListResult.ResultCode.SUCCESS;
		}
		return result;
	}

	/// <summary>
	/// The message has no declared fields, so its wire form consists only of whatever extension
	/// data an earlier Read captured.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRequestBuddyList Obj, ProtoBuf.ProtoWriter writer)
	{
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRequestBuddyList))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRequestBuddyList), Obj.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
	}

	/// <summary>
	/// Every incoming field lands in extension data, since no field number is recognised.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRequestBuddyList Read(net.fenreto.dreamc.proto.Proto_GetRequestBuddyList Obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (Obj == null)
			{
				Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyList();
				ProtoBuf.ProtoReader.NoteObject(Obj, reader);
			}
			reader.AppendExtensionData(Obj);
		}
		if (Obj == null)
		{
			Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyList();
			ProtoBuf.ProtoReader.NoteObject(Obj, reader);
		}
		return Obj;
	}

	/// <summary>
	/// Carries two separate SimpleBuddyInfo lists on different field numbers: receiveBuddyList on 3
	/// and requestBuddyList on 4. Swapping the numbers would silently exchange the lists on the
	/// reading side.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult Obj, ProtoBuf.ProtoWriter writer)
	{
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult), Obj.GetType());
		}
		int val = Obj.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		{
			System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> list = Obj.notifyList;
			if (list != null)
			{
				foreach (net.fenreto.dreamc.proto.NotifyInfo current in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo> receiveBuddyList = Obj.receiveBuddyList;
			if (receiveBuddyList != null)
			{
				foreach (net.fenreto.dreamc.proto.SimpleBuddyInfo current2 in receiveBuddyList)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// requestBuddyList is written after receiveBuddyList, so field 4 follows field 3. A
			// null list is skipped the same way as the others.
			System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo> requestBuddyList = Obj.requestBuddyList;
			if (requestBuddyList != null)
			{
				foreach (net.fenreto.dreamc.proto.SimpleBuddyInfo current3 in requestBuddyList)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current3, writer);
					Write(current3, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Extension data is still appended last, after both lists, even though this call sits
			// inside the inner block.
			ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
		}
	}

	/// <summary>
	/// Dispatches on field numbers 1 to 4, where 3 fills receiveBuddyList and 4 fills
	/// requestBuddyList. Any other number is kept as extension data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult Read(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult Obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (Obj == null)
							{
								Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult();
								ProtoBuf.ProtoReader.NoteObject(Obj, reader);
							}
							reader.AppendExtensionData(Obj);
						}
						else
						{
							if (Obj == null)
							{
								Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult();
								ProtoBuf.ProtoReader.NoteObject(Obj, reader);
							}
							// Field-4 entries become requestBuddyList. A fresh list replaces
							// whatever the member held before.
							System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo> list = null;
							if (list == null)
							{
								list = new System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo>();
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
								net.fenreto.dreamc.proto.SimpleBuddyInfo item = Read((net.fenreto.dreamc.proto.SimpleBuddyInfo)null, reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
							if (list != null)
							{
								Obj.requestBuddyList = list;
							}
						}
					}
					else
					{
						if (Obj == null)
						{
							Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult();
							ProtoBuf.ProtoReader.NoteObject(Obj, reader);
						}
						// Field-3 entries become receiveBuddyList, read with the same
						// SimpleBuddyInfo overload and consecutive-header loop as field 4.
						System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo> receiveBuddyList = null;
						if (receiveBuddyList == null)
						{
							receiveBuddyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleBuddyInfo>();
						}
						int fieldNumber = reader.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							net.fenreto.dreamc.proto.SimpleBuddyInfo item2 = Read((net.fenreto.dreamc.proto.SimpleBuddyInfo)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							receiveBuddyList.Add(item2);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						if (receiveBuddyList != null)
						{
							Obj.receiveBuddyList = receiveBuddyList;
						}
					}
				}
				else
				{
					if (Obj == null)
					{
						Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult();
						ProtoBuf.ProtoReader.NoteObject(Obj, reader);
					}
					System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = null;
					if (notifyList == null)
					{
						notifyList = new System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						net.fenreto.dreamc.proto.NotifyInfo item3 = Read((net.fenreto.dreamc.proto.NotifyInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						notifyList.Add(item3);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					if (notifyList != null)
					{
						Obj.notifyList = notifyList;
					}
				}
			}
			else
			{
				if (Obj == null)
				{
					Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult();
					ProtoBuf.ProtoReader.NoteObject(Obj, reader);
				}
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				Obj.resultCode = reader.ReadInt32();
			}
		}
		if (Obj == null)
		{
			Obj = new net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult();
			ProtoBuf.ProtoReader.NoteObject(Obj, reader);
		}
		return Obj;
	}

	/// <summary>
	/// Only SUCCESS, written as 0, is valid here. Every other value throws.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode Obj, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (Obj != net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode.SUCCESS)
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, Obj);
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
	}

	/// <summary>
	/// Accepts only 0 and throws for anything else.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode Obj, ProtoBuf.ProtoReader reader)
	{
		net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode result;
		int value = reader.ReadInt32();
		if (value != 0)
		{
			reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode), value);
			result = default(net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode);
		}
		else
		{
			result = net.fenreto.dreamc.proto.Proto_GetRequestBuddyListResult.ResultCode.SUCCESS;
		}
		return result;
	}

	/// <summary>
	/// Another field-less request, whose serialized form is only its retained extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRewardOfDays Obj, ProtoBuf.ProtoWriter writer)
	{
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRewardOfDays))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRewardOfDays), Obj.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
	}

	/// <summary>
	/// No field numbers are recognised, so each field read is appended to extension data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_GetRewardOfDays Read(net.fenreto.dreamc.proto.Proto_GetRewardOfDays Obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (Obj == null)
			{
				Obj = new net.fenreto.dreamc.proto.Proto_GetRewardOfDays();
				ProtoBuf.ProtoReader.NoteObject(Obj, reader);
			}
			reader.AppendExtensionData(Obj);
		}
		if (Obj == null)
		{
			Obj = new net.fenreto.dreamc.proto.Proto_GetRewardOfDays();
			ProtoBuf.ProtoReader.NoteObject(Obj, reader);
		}
		return Obj;
	}

	/// <summary>
	/// Writes the result code, notifications, reward count and reward items under fields 1 to 4.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult Obj, ProtoBuf.ProtoWriter writer)
	{
		if (Obj.GetType() != typeof(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_GetRewardOfDaysResult), Obj.GetType());
		}
		int val = Obj.resultCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		{
			System.Collections.Generic.List<net.fenreto.dreamc.proto.NotifyInfo> list = Obj.notifyList;
			if (list != null)
			{
				foreach (net.fenreto.dreamc.proto.NotifyInfo current in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Unlike resultCode, rewardCount is written only when it is non-zero. A count of 0
		// produces no field-3 bytes, while 5 writes a header and the zigzag value 10.
		int rewardCount = Obj.rewardCount;
		if (rewardCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(rewardCount, writer);
		}
		{
			// Each SimpleItem goes out as a length-prefixed field-4 sub-item, using the SimpleItem
			// Write overload.
			System.Collections.Generic.List<net.fenreto.dreamc.proto.SimpleItem> itemList = Obj.itemList;
			if (itemList != null)
			{
				foreach (net.fenreto.dreamc.proto.SimpleItem current2 in itemList)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Appended last, after field 4, so any retained unknown fields follow the declared ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(Obj, writer);
	}
}
