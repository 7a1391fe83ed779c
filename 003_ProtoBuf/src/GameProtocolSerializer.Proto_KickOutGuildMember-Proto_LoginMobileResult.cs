/*
 * Converts game protocol messages to and from the protobuf wire format through hand-written
 * protobuf-net reader and writer overloads, chosen by C# overload resolution on the message or
 * enum type. Each Read pulls field headers until the reader reports 0 and dispatches on the field
 * number. It creates the message lazily on its first field and hands unrecognised fields to
 * extension data. Each Write emits known fields in field-number order and then re-emits that
 * stored extension data, so unknown fields survive a read/write round trip. Repeated NotifyInfo
 * entries travel as length-prefixed sub-messages through the NotifyInfo overloads, and result-code
 * enums map to fixed wire numbers that both directions must agree on.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolSerializer : TypeModel
{
	/// <summary>
	/// Reads one kick request: field 1 is the zigzag-encoded user uid, and anything else is kept as
	/// extension data. A non-null obj is filled in place, so a caller can merge into an existing
	/// instance.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_KickOutGuildMember Read(net.fenreto.dreamc.proto.Proto_KickOutGuildMember obj, ProtoReader reader)
	{
		int tag;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; a positive value is the field number.
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					// The instance is created before anything is stored on it and is registered
					// with the reader through NoteObject at the moment it is built.
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMember(), reader);
					// AppendExtensionData needs a live object to hold the unrecognised field,
					// which is why obj is created first even for fields this type does not know.
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMember(), reader);
					// The hint makes ReadInt64 undo zigzag encoding, matching a writer that uses
					// WireType.SignedVariant: wire value 3 decodes to -2 and wire value 4 decodes
					// to 2.
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					long val = reader.ReadInt64();
					obj.userUid = val;
					break;
			}
		// A message with no fields at all, such as a zero-length sub-item, still yields a new
		// empty instance rather than null.
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMember(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes a kick result in this order: resultCode always, then each NotifyInfo as field 2, then
	/// userUid only when it is non-zero, then stored extension data.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult obj, ProtoWriter dest)
	{
		// Only the exact type is accepted; a subclass instance throws, since this writer knows
		// only the fields declared here.
		if (obj.GetType() != typeof (net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult)) TypeModel.ThrowUnexpectedSubtype(typeof (net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult), obj.GetType());
		int value = obj.resultCode;
		// resultCode is an int here and is written zigzag-encoded even when 0: a code of 2 goes on
		// the wire as 4, and -1 goes as 1.
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value, dest);
		var list = obj.notifyList;
		// A null list writes nothing, and so does an empty one; a reader then leaves notifyList
		// untouched.
		if (list != null)
			foreach (var item in list)
			{
				// Each element gets its own field-2 header. StartSubItem reserves the length
				// prefix, and EndSubItem with the same token fills it in after the nested Write
				// has emitted the NotifyInfo fields, so the two calls must stay paired around that
				// Write.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		long val = obj.userUid;
		// A zero uid is skipped entirely, so on read the field keeps whatever value the instance
		// already had.
		if (val != default (long))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(val, dest);
		}
		// Extension data is appended last, after all known fields.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a kick result. Fields may arrive in any order, and a repeated scalar field number
	/// overwrites the earlier value.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult Read(net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult obj, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int code = reader.ReadInt32();
					obj.resultCode = code;
					break;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult(), reader);
					// A fresh list is built each time this case is entered. As a result, a later
					// run of field-2 entries separated from the first by other fields replaces
					// notifyList rather than adding to it.
					List<net.fenreto.dreamc.proto.NotifyInfo> items = null;
					if (items == null)
					{
						items = new List<net.fenreto.dreamc.proto.NotifyInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					// The loop reads one length-delimited NotifyInfo per pass and keeps going
					// while the next header is again this field number. Three consecutive field-2
					// entries therefore become a list of three within a single pass of the outer
					// switch.
					do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo) null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); items.Add(item); } while (reader.TryReadFieldHeader(fieldNumber));
					if (items != null)
						obj.notifyList = items;
					break;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					long val = reader.ReadInt64();
					obj.userUid = val;
					break;
			}
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
		
	private static void Write(net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode value, ProtoWriter dest)
	{
		// Enum values are written as plain Variant, not zigzag, so 5 goes on the wire as the
		// single byte 5. This writer and the Read below must keep the same number for each member:
		// SUCCESS 0 through FAILURE_UNKNOWN 5.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.SUCCESS)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_GUILD_UID)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_USER_UID)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_AUTHORITY)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_MEMBER_COUNT)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_UNKNOWN)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else
		{
			// Any value outside the six named members, such as one cast from an out-of-range int,
			// throws instead of writing a number the reader could not map back.
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}

	/// <summary>
	/// Reads a plain varint with no zigzag hint and maps it back to the member; the incoming value
	/// parameter is overwritten for every accepted number.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode value, ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 0: value = net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.SUCCESS; break;
		case 1: value = net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_GUILD_UID; break;
		case 2: value = net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_USER_UID; break;
		case 3: value = net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_AUTHORITY; break;
		case 4: value = net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_MEMBER_COUNT; break;
		case 5: value = net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode.FAILURE_UNKNOWN; break;
		// A number with no member, such as 6 or -1, throws rather than returning the value passed
		// in.
		default: source.ThrowEnumException(typeof (net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult.ResultCode), num); break;
		}
		return value;
	}

		
	/// <summary>
	/// Proto_LeaveGuild has no known fields, so only stored extension data is written; an instance
	/// with none produces zero bytes.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_LeaveGuild obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof (net.fenreto.dreamc.proto.Proto_LeaveGuild)) TypeModel.ThrowUnexpectedSubtype(typeof (net.fenreto.dreamc.proto.Proto_LeaveGuild), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field goes to extension data, since the switch has only the default branch.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_LeaveGuild Read(net.fenreto.dreamc.proto.Proto_LeaveGuild obj, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LeaveGuild(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_LeaveGuild(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
		
	/// <summary>
	/// Uses the same layout as the kick result without the uid: resultCode always, then any
	/// NotifyInfo entries as field 2.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_LeaveGuildResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof (net.fenreto.dreamc.proto.Proto_LeaveGuildResult)) TypeModel.ThrowUnexpectedSubtype(typeof (net.fenreto.dreamc.proto.Proto_LeaveGuildResult), obj.GetType());
		int value = obj.resultCode;
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value, dest);
		var list = obj.notifyList;
		if (list != null)
			foreach (var item in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the Write above: fields 1 and 2 are decoded, and the rest are kept as extension
	/// data.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_LeaveGuildResult Read(net.fenreto.dreamc.proto.Proto_LeaveGuildResult obj, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LeaveGuildResult(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LeaveGuildResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int code = reader.ReadInt32();
					obj.resultCode = code;
					break;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LeaveGuildResult(), reader);
					List<net.fenreto.dreamc.proto.NotifyInfo> items = null;
					if (items == null)
					{
						items = new List<net.fenreto.dreamc.proto.NotifyInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo) null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); items.Add(item); } while (reader.TryReadFieldHeader(fieldNumber));
					if (items != null)
						obj.notifyList = items;
					break;
			}
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_LeaveGuildResult(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
		
	/// <summary>
	/// Same contract as the kick result codes, with the range 0..3. SUCCESS 0, FAILURE_GUILD_UID 1,
	/// FAILURE_MEMBER_COUNT 2, FAILURE_UNKNOWN 3.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.SUCCESS)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.FAILURE_GUILD_UID)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.FAILURE_MEMBER_COUNT)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if (value == net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.FAILURE_UNKNOWN)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else
		{
			// Any value that is not one of the four members throws here.
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}

	/// <summary>
	/// Accepts wire numbers 0 to 3 only; any other number throws through ThrowEnumException.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode value, ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 0: value = net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.SUCCESS; break;
		case 1: value = net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.FAILURE_GUILD_UID; break;
		case 2: value = net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.FAILURE_MEMBER_COUNT; break;
		case 3: value = net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode.FAILURE_UNKNOWN; break;
		default: source.ThrowEnumException(typeof (net.fenreto.dreamc.proto.Proto_LeaveGuildResult.ResultCode), num); break;
		}
		return value;
	}

		
	/// <summary>
	/// All three fields are written even when 0, each zigzag-encoded. A version of 0 still costs
	/// two bytes, one for the field header and one for the value.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_Login obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof (net.fenreto.dreamc.proto.Proto_Login)) TypeModel.ThrowUnexpectedSubtype(typeof (net.fenreto.dreamc.proto.Proto_Login), obj.GetType());
		long userId = obj.userID;
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt64(userId, dest);
		int version = obj.version;
		ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(version, dest);
		int withDraw = obj.isWithDraw;
		ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(withDraw, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a login. Fields 1 to 3 are zigzag-decoded, with userID read as 64-bit and version and
	/// isWithDraw as 32-bit.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_Login Read(net.fenreto.dreamc.proto.Proto_Login obj, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_Login(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_Login(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					long userId = reader.ReadInt64();
					obj.userID = userId;
					break;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_Login(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int version = reader.ReadInt32();
					obj.version = version;
					break;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_Login(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int withDraw = reader.ReadInt32();
					obj.isWithDraw = withDraw;
					break;
			}
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_Login(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
		
	/// <summary>
	/// The two strings are written only when non-null. An empty string still goes out as a header
	/// plus a zero length, while null leaves the field absent. version and isWithDraw are always
	/// written after them.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_LoginMobile obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof (net.fenreto.dreamc.proto.Proto_LoginMobile)) TypeModel.ThrowUnexpectedSubtype(typeof (net.fenreto.dreamc.proto.Proto_LoginMobile), obj.GetType());
		string value = obj.playerKey;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		string playerToken = obj.playerToken;
		if (playerToken != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(playerToken, dest);
		}
		int version = obj.version;
		ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(version, dest);
		int withDraw = obj.isWithDraw;
		ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(withDraw, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A string field that arrives empty sets the property to an empty string, while an absent
	/// field leaves the property as it was.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_LoginMobile Read(net.fenreto.dreamc.proto.Proto_LoginMobile obj, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobile(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobile(), reader);
					string val = reader.ReadString();
					if (val != null)
						obj.playerKey = val;
					break;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobile(), reader);
					string playerToken = reader.ReadString();
					if (playerToken != null)
						obj.playerToken = playerToken;
					break;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobile(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int version = reader.ReadInt32();
					obj.version = version;
					break;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobile(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int withDraw = reader.ReadInt32();
					obj.isWithDraw = withDraw;
					break;
			}
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_LoginMobile(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
		
	/// <summary>
	/// Writes a login result. Beyond resultCode and the NotifyInfo entries, fields 3 to 6 are each
	/// skipped when they hold their default, so a result with only a code carries just field 1 plus
	/// any notifications.
	/// </summary>
	private static void Write(net.fenreto.dreamc.proto.Proto_LoginMobileResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof (net.fenreto.dreamc.proto.Proto_LoginMobileResult)) TypeModel.ThrowUnexpectedSubtype(typeof (net.fenreto.dreamc.proto.Proto_LoginMobileResult), obj.GetType());
		int value = obj.resultCode;
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value, dest);
		var list = obj.notifyList;
		if (list != null)
			foreach (var item in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		long userUid = obj.userUID;
		if (userUid != default (long))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(userUid, dest);
		}
		string nickName = obj.nickName;
		// Unlike the strings in Proto_LoginMobile, an empty nickname is omitted here as well as a
		// null one.
		if (nickName != null && nickName != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(nickName, dest);
		}
		int authority = obj.authority;
		if (authority != default (int))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(authority, dest);
		}
		long remainWithDraw = obj.remainWithDraw;
		if (remainWithDraw != default (long))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(remainWithDraw, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a login result. The 64-bit userUID and remainWithDraw and the 32-bit resultCode and
	/// authority are all zigzag-decoded, matching the writer.
	/// </summary>
	private static net.fenreto.dreamc.proto.Proto_LoginMobileResult Read(net.fenreto.dreamc.proto.Proto_LoginMobileResult obj, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int code = reader.ReadInt32();
					obj.resultCode = code;
					break;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					List<net.fenreto.dreamc.proto.NotifyInfo> items = null;
					if (items == null)
					{
						items = new List<net.fenreto.dreamc.proto.NotifyInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); net.fenreto.dreamc.proto.NotifyInfo item = Read((net.fenreto.dreamc.proto.NotifyInfo) null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); items.Add(item); } while (reader.TryReadFieldHeader(fieldNumber));
					if (items != null)
						obj.notifyList = items;
					break;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					long userUid = reader.ReadInt64();
					obj.userUID = userUid;
					break;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					// String fields use WireType.String and need no hint.
					string val = reader.ReadString();
					if (val != null)
						obj.nickName = val;
					break;
				case 5:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					int authority = reader.ReadInt32();
					obj.authority = authority;
					break;
				case 6:
					if (obj == null)
						ProtoReader.NoteObject(obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(), reader);
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					long remainWithDraw = reader.ReadInt64();
					obj.remainWithDraw = remainWithDraw;
					break;
			}
		// obj is still null here only when no header was read at all.
		if (obj == null) { obj = new net.fenreto.dreamc.proto.Proto_LoginMobileResult(); ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
}
