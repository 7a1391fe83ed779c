/*
 * Converts game message objects to and from the protobuf wire format using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each Write overload checks the exact runtime type, then
 * emits the fields in ascending tag order and finishes by appending any captured extension data.
 * Each Read overload loops over field headers until the reader reports zero, creates the target
 * object only when it is first needed, and routes unknown tags into extension data. Nested
 * messages connect the overloads: a parent's Write or Read calls the overload for the child's type
 * between a StartSubItem and EndSubItem pair, which scopes the child to its own length-delimited
 * region.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : TypeModel
{

	/// <summary>
	/// Decodes a GuildSimpleInfo, merging into the caller's instance when one is passed and
	/// creating one otherwise. Each tag overwrites only its own member, so members whose tags are
	/// absent keep their earlier values. A repeated tag simply overwrites with the later value,
	/// which matches protobuf's last-one-wins rule for scalars.
	/// </summary>
	private static net.fenreto.dreamc.proto.GuildSimpleInfo Read(net.fenreto.dreamc.proto.GuildSimpleInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, so this
		// loop ends exactly at the message's boundary. Inside a nested read, that boundary is the
		// one set by StartSubItem.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						// The object is created lazily inside every case, so a caller-supplied
						// instance is reused, and a fresh one is built only when the first field
						// arrives. NoteObject is called straight after construction so the reader
						// knows about the instance before any further data is read into it.
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// The hint must match the writer's SignedVariant, which is zigzag
						// encoding. Zigzag maps 0, -1, 1, -2 to 0, 1, 2, 3, so the byte 0x01
						// decodes to -1 here; without the hint the same byte would be read as +1.
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.guildUid = source.ReadInt64();
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.masterUserUid = source.ReadInt64();
						break;
					}
				case 3:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Strings are length-prefixed UTF-8 on the wire, so no hint is needed.
						string guildName = source.ReadString();
						// A null result leaves the member's current value in place instead of
						// clearing it.
						if (guildName != null)
						{
							value.guildName = guildName;
						}
						break;
					}
				case 4:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.guildMark = source.ReadInt32();
						break;
					}
				case 5:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.memberCount = source.ReadInt32();
						break;
					}
				case 6:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.autoJoin = source.ReadInt32();
						break;
					}
				// Tags this method does not know are not skipped. They are stored on the object so
				// that a later Write can emit them again unchanged.
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		// Handles a message with no fields at all, for example a zero-length sub-item. The result
		// is still a new default object, so this method never returns null.
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.GuildSimpleInfo();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes every scalar member on every call, zero values included, so an Item always produces
	/// five field headers. With the zigzag hint, itemUid = -1 becomes the bytes 08 01: header (1
	/// &lt;&lt; 3 | 0) followed by zigzag(-1) = 1.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Item value, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact declared type is accepted. A derived instance throws here rather than
		// silently losing its extra members. The value must not be null, because GetType
		// dereferences it; the nested-message writers below check for null before they call in.
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.Item))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Item), value.GetType());
		}

		long itemUid = value.itemUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(itemUid, dest);
		int index = value.index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(index, dest);
		int enchantPoint = value.enchantPoint;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(enchantPoint, dest);
		int option1 = value.option1;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(option1, dest);
		int option2 = value.option2;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(option2, dest);
		// Unknown fields captured by Read are written back after the known ones, which preserves
		// data from newer senders across a read-modify-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Follows the same merge-or-create pattern as the GuildSimpleInfo reader. Tags 1 to 5 match
	/// the order Write uses, and every numeric tag uses the zigzag hint so that negative values
	/// decode correctly.
	/// </summary>
	private static net.fenreto.dreamc.proto.Item Read(net.fenreto.dreamc.proto.Item value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// The switch does not depend on the order of the tags. Fields may arrive in any order, and
		// each field is handled on its own.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.Item();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.itemUid = source.ReadInt64();
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.Item();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.index = source.ReadInt32();
						break;
					}
				case 3:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.Item();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.enchantPoint = source.ReadInt32();
						break;
					}
				case 4:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.Item();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.option1 = source.ReadInt32();
						break;
					}
				case 5:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.Item();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.option2 = source.ReadInt32();
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.Item();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Any tag other than 1 to 5 ends up here, including a tag that a newer schema
					// added to Item.
					source.AppendExtensionData(value);
					break;
			}

		}
		// Reached only when the message carried no fields, so an empty Item still comes back as a
		// real object with default members.
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.Item();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the eight MailInfo members in tag order. fromName is the only member that can be left
	/// out: it is skipped when null, and every number is always written.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.MailInfo value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.MailInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.MailInfo), value.GetType());
		}

		long mailIdx = value.mailIdx;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(mailIdx, dest);
		long fromUUID = value.fromUUID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(fromUUID, dest);
		string fromName = value.fromName;
		// A null string gets no header at all. A reader therefore leaves its own fromName as it
		// was, instead of receiving an empty string.
		if (fromName != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fromName, dest);
		}

		// sendPassSec is written as a 64-bit zigzag value, so it takes the same number of bytes as
		// a 32-bit field for small magnitudes and grows only for large ones.
		long sendPassSec = value.sendPassSec;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(sendPassSec, dest);
		int index = value.index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(index, dest);
		int count = value.count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		int mailType = value.mailType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(mailType, dest);
		int expireMin = value.expireMin;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(expireMin, dest);
		// Extension data goes last, after tag 8, which keeps the known fields in ascending order.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Mirrors the MailInfo writer tag for tag. The 64-bit members (1, 2 and 4) use ReadInt64, the
	/// 32-bit ones use ReadInt32, and both kinds need the zigzag hint that matches the writer.
	/// </summary>
	private static net.fenreto.dreamc.proto.MailInfo Read(net.fenreto.dreamc.proto.MailInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.mailIdx = source.ReadInt64();
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.fromUUID = source.ReadInt64();
						break;
					}
				case 3:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// When fromName was omitted on the wire this case never runs, so an
						// existing instance keeps its previous name.
						string fromName = source.ReadString();
						if (fromName != null)
						{
							value.fromName = fromName;
						}
						break;
					}
				case 4:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.sendPassSec = source.ReadInt64();
						break;
					}
				case 5:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.index = source.ReadInt32();
						break;
					}
				case 6:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.count = source.ReadInt32();
						break;
					}
				case 7:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.mailType = source.ReadInt32();
						break;
					}
				case 8:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MailInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.expireMin = source.ReadInt32();
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.MailInfo();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Keeps unrecognised tags so that the MailInfo writer can emit them again
					// through AppendExtensionData.
					source.AppendExtensionData(value);
					break;
			}

		}
		// An empty MailInfo message still produces a new default MailInfo.
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.MailInfo();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// A two-field message in which both members are always written. For example, index = 3 and
	/// count = 1 encode as 08 06 10 02, because each value is zigzagged: 3 becomes 6 and 1 becomes
	/// 2.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.MaterialItem value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.MaterialItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.MaterialItem), value.GetType());
		}

		int index = value.index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(index, dest);
		int count = value.count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		// Round-trips any unknown tags that the MaterialItem reader stored.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads tags 1 and 2 back with the zigzag hint, so the bytes 08 06 10 02 give index = 3 and
	/// count = 1.
	/// </summary>
	private static net.fenreto.dreamc.proto.MaterialItem Read(net.fenreto.dreamc.proto.MaterialItem value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MaterialItem();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.index = source.ReadInt32();
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.MaterialItem();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.count = source.ReadInt32();
						break;
					}
				// Tags above 2 are not dropped. They go into extension data.
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.MaterialItem();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.MaterialItem();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Same shape as the MaterialItem writer: tags 1 and 2 always go out as zigzag varints,
	/// followed by extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.NotifyAddAchieve value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.NotifyAddAchieve))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyAddAchieve), value.GetType());
		}

		int achieveId = value.achieveId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(achieveId, dest);
		int count = value.count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes achieveId and count. Absent tags leave an existing instance's members as they were.
	/// </summary>
	private static net.fenreto.dreamc.proto.NotifyAddAchieve Read(net.fenreto.dreamc.proto.NotifyAddAchieve value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.NotifyAddAchieve();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.achieveId = source.ReadInt32();
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.NotifyAddAchieve();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.Hint(ProtoBuf.WireType.SignedVariant);
						value.count = source.ReadInt32();
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.NotifyAddAchieve();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.NotifyAddAchieve();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// The single child message is optional. When buddy is null, nothing is written except the
	/// extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.NotifyAddBuddy value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.NotifyAddBuddy))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyAddBuddy), value.GetType());
		}

		net.fenreto.dreamc.proto.BuddyInfo buddy = value.buddy;
		// The child overload is called only for a non-null child, which meets the non-null
		// precondition of the child's Write.
		if (buddy != null)
		{
			// WireType.String here means length-delimited, the protobuf wire type shared by
			// strings and embedded messages, not text.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			// The token marks where the child's bytes begin, so that EndSubItem can record their
			// length. Because this overload passes the child object, the writer can also track it
			// for recursion.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(buddy, dest);
			Write(buddy, dest);
			// Must pair with the StartSubItem above before any more of the parent's fields are
			// written. Without it the length prefix is never completed and the parent's later
			// fields would be read as part of the child.
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}

		// The parent's own unknown tags are appended after the child.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an optional embedded BuddyInfo. If tag 1 appears more than once, the later occurrences
	/// merge into the same child object.
	/// </summary>
	private static net.fenreto.dreamc.proto.NotifyAddBuddy Read(net.fenreto.dreamc.proto.NotifyAddBuddy value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.NotifyAddBuddy();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{

							// Passing the current child lets the nested Read merge into it instead
							// of replacing it. On the first occurrence the child is null and the
							// nested Read creates one.
							net.fenreto.dreamc.proto.BuddyInfo existing = value.buddy;
							// Limits reading to the child's length prefix, so the nested Read's
							// field loop stops at the child's end rather than consuming the
							// parent's remaining fields.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							net.fenreto.dreamc.proto.BuddyInfo read = Read(existing, source);
							// Restores the parent's boundary. Calling it before the nested Read
							// has finished would leave the reader positioned inside the child.
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							// The nested Read shown in this class always returns an object, so
							// this check only keeps the member from being set to null.
							if (read != null)
							{
								value.buddy = read;
							}

						}
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.NotifyAddBuddy();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.NotifyAddBuddy();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the optional SeizerTower child as tag 1 in a length-delimited block. A null towerInfo
	/// produces only extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo), value.GetType());
		}

		net.fenreto.dreamc.proto.SeizerTower towerInfo = value.towerInfo;
		if (towerInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(towerInfo, dest);
			Write(towerInfo, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads the SeizerTower child within its sub-item bounds and merges repeated tag-1 blocks into
	/// the one existing child.
	/// </summary>
	private static net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo Read(net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{

							// Reusing the current towerInfo means a caller-supplied instance is
							// updated in place by the nested Read.
							net.fenreto.dreamc.proto.SeizerTower existing = value.towerInfo;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							net.fenreto.dreamc.proto.SeizerTower read = Read(existing, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							if (read != null)
							{
								value.towerInfo = read;
							}

						}
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.NotifyAddSeizerTowerInfo();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Same nested pattern for UserInfoBuff: the header and sub-item are written only when buffInfo
	/// is non-null.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.NotifyBuffInfo value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.NotifyBuffInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyBuffInfo), value.GetType());
		}

		net.fenreto.dreamc.proto.UserInfoBuff buffInfo = value.buffInfo;
		if (buffInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(buffInfo, dest);
			Write(buffInfo, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads the optional buffInfo child and scopes it with StartSubItem and EndSubItem so the
	/// parent's loop resumes after the child.
	/// </summary>
	private static net.fenreto.dreamc.proto.NotifyBuffInfo Read(net.fenreto.dreamc.proto.NotifyBuffInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.NotifyBuffInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{

							net.fenreto.dreamc.proto.UserInfoBuff existing = value.buffInfo;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							net.fenreto.dreamc.proto.UserInfoBuff read = Read(existing, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							if (read != null)
							{
								value.buffInfo = read;
							}

						}
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.NotifyBuffInfo();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.NotifyBuffInfo();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the CharacterInfo child as tag 1 inside a length-delimited block. The child's bytes
	/// come from its own Write overload, chosen by the static type of characterInfo.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.NotifyCharacterInfo value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.NotifyCharacterInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyCharacterInfo), value.GetType());
		}

		net.fenreto.dreamc.proto.CharacterInfo characterInfo = value.characterInfo;
		if (characterInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(characterInfo, dest);
			Write(characterInfo, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads characterInfo. Any other tag goes into this message's extension data, not into the
	/// child's.
	/// </summary>
	private static net.fenreto.dreamc.proto.NotifyCharacterInfo Read(net.fenreto.dreamc.proto.NotifyCharacterInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{

			switch (fieldNumber)
			{
				case 1:
					{
						if (value == null)
						{
							value = new net.fenreto.dreamc.proto.NotifyCharacterInfo();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						{

							net.fenreto.dreamc.proto.CharacterInfo existing = value.characterInfo;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							net.fenreto.dreamc.proto.CharacterInfo read = Read(existing, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							if (read != null)
							{
								value.characterInfo = read;
							}

						}
						break;
					}
				default:
					if (value == null)
					{
						value = new net.fenreto.dreamc.proto.NotifyCharacterInfo();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					break;
			}

		}
		if (value == null)
		{
			value = new net.fenreto.dreamc.proto.NotifyCharacterInfo();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Mixes a scalar and a child: uid is always written as tag 2's predecessor, tag 1, while the
	/// Item child at tag 2 is written only when present.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.NotifyEquipItem value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(net.fenreto.dreamc.proto.NotifyEquipItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.NotifyEquipItem), value.GetType());
		}

		// uid is written even when it is zero, so tag 1 is always present in the output.
		long uid = value.uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(uid, dest);
		// When iteminfo is null, tag 2 is omitted and a reader leaves its own iteminfo unchanged.
		// When it is present, the Item writer above supplies its five fields inside the sub-item.
		net.fenreto.dreamc.proto.Item iteminfo = value.iteminfo;
		if (iteminfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iteminfo, dest);
			Write(iteminfo, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}

		// Called last so that unknown tags follow both the uid field and the nested Item block.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

}
