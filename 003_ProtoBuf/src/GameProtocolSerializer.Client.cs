/*
 * Encodes and decodes protobuf messages by hand with protobuf-net's ProtoWriter and ProtoReader
 * inside a TypeModel subclass. Helpers at the top pair a field header with its value, frame nested
 * messages as length-prefixed sub-items and gather repeated entries; every message overload builds
 * on them. Each Write rejects subclasses, emits fields in ascending number order and ends by
 * re-emitting stored extension data. Each Read creates the object when given null, switches on
 * field numbers until the reader reports the end, and keeps unknown numbers as extension data.
 * Nested messages reach the right overload through delegates picked by the element type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using net.fenreto.dreamc.proto;

// Read/Write for the messages that the other pieces call or the client uses but no piece holds. Each pair
// follows the field numbers and formats of its class in 002, or those of its other half where one exists.
public sealed partial class GameProtocolSerializer : TypeModel
{
	// Field helpers shared by the pairs below: a header and its value, sub-messages and repeated fields.
	private static void WriteField(int field, int value, WireType wire, ProtoWriter dest)
	{
		// The header fixes the wire type that WriteInt32 then follows. With SignedVariant, -3 is
		// zigzag-mapped to 5 and takes one byte; with plain Variant the same -3 would take ten
		// bytes.
		ProtoWriter.WriteFieldHeader(field, wire, dest);
		ProtoWriter.WriteInt32(value, dest);
	}

	/// <summary>
	/// 64-bit counterpart with the same header-then-value order. Under SignedVariant, 150 becomes
	/// 300 after zigzag and fits in two bytes; values from -64 to 63 fit in one.
	/// </summary>
	private static void WriteField(int field, long value, WireType wire, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(field, wire, dest);
		ProtoWriter.WriteInt64(value, dest);
	}

	/// <summary>
	/// Booleans always go as a plain varint, 1 for true and 0 for false. False is still written
	/// here, so callers that want to omit it must test the value before calling.
	/// </summary>
	private static void WriteField(int field, bool value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(value, dest);
	}

	/// <summary>
	/// A null string writes nothing at all, not even the header, so the reader leaves that property
	/// at whatever its constructor set. An empty string is still sent as a zero-length field.
	/// </summary>
	private static void WriteField(int field, string value, ProtoWriter dest)
	{
		if (value == null) return;
		ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
		ProtoWriter.WriteString(value, dest);
	}

	/// <summary>
	/// Byte arrays follow the same rule: null is skipped, while anything else, including an empty
	/// array, goes out as one length-prefixed field.
	/// </summary>
	private static void WriteField(int field, byte[] value, ProtoWriter dest)
	{
		if (value == null) return;
		ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
		ProtoWriter.WriteBytes(value, dest);
	}

	/// <summary>
	/// Writes a nested message as a length-delimited field. StartSubItem opens the frame, the
	/// delegate writes only the inner fields, and EndSubItem completes the frame with the length
	/// once it is known. The token must go back to the same writer that issued it. A null value
	/// emits no header.
	/// </summary>
	private static void WriteField<T>(int field, T value, ProtoWriter dest, Action<T, ProtoWriter> write) where T : class
	{
		if (value == null) return;
		ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
		SubItemToken token = ProtoWriter.StartSubItem(value, dest);
		write(value, dest);
		ProtoWriter.EndSubItem(token, dest);
	}

	/// <summary>
	/// Repeated numbers are written unpacked, one header per element, so [4, 4] produces two
	/// separate field entries. A null list and an empty list both produce nothing, so the reader
	/// cannot tell them apart.
	/// </summary>
	private static void WriteList(int field, List<int> values, WireType wire, ProtoWriter dest)
	{
		if (values != null) foreach (int value in values) WriteField(field, value, wire, dest);
	}

	/// <summary>
	/// 64-bit list variant with the same one-header-per-element layout and the same null handling.
	/// </summary>
	private static void WriteList(int field, List<long> values, WireType wire, ProtoWriter dest)
	{
		if (values != null) foreach (long value in values) WriteField(field, value, wire, dest);
	}

	/// <summary>
	/// Null entries are sent as empty strings so the element count survives: ["a", null] goes out
	/// as two entries, "a" and "". Without the substitution, the null-skipping string overload
	/// would drop the second entry.
	/// </summary>
	private static void WriteList(int field, List<string> values, ProtoWriter dest)
	{
		if (values != null) foreach (string value in values) WriteField(field, value ?? "", dest);
	}

	/// <summary>
	/// Unlike the string list, a null element reaches the sub-message writer, which skips it. [x,
	/// null, y] therefore goes out as two entries and reads back as a two-element list.
	/// </summary>
	private static void WriteList<T>(int field, List<T> values, ProtoWriter dest, Action<T, ProtoWriter> write) where T : class
	{
		if (values != null) foreach (T value in values) WriteField(field, value, dest, write);
	}

	/// <summary>
	/// The header already read gives only the raw wire type. Hint turns a plain Variant into
	/// SignedVariant so ReadInt32 undoes the zigzag mapping: the byte 5 reads back as -3.
	/// </summary>
	private static int ReadInt32(ProtoReader source, WireType wire)
	{
		source.Hint(wire);
		return source.ReadInt32();
	}

	/// <summary>
	/// 64-bit counterpart. Without the hint, a zigzag value of 300 would come back as 300 instead
	/// of 150.
	/// </summary>
	private static long ReadInt64(ProtoReader source, WireType wire)
	{
		source.Hint(wire);
		return source.ReadInt64();
	}

	/// <summary>
	/// StartSubItem reads the length prefix and bounds the reader to it, so the nested Read loop
	/// stops at the end of the sub-message rather than the end of the stream; EndSubItem closes
	/// that bound and restores the outer one. The existing value is passed through, so a second
	/// occurrence of the same field merges into the first object instead of replacing it.
	/// </summary>
	private static T ReadField<T>(T value, ProtoReader source, Func<T, ProtoReader, T> read) where T : class
	{
		SubItemToken token = ProtoReader.StartSubItem(source);
		value = read(value, source);
		ProtoReader.EndSubItem(token, source);
		return value;
	}

	// A repeated field arrives as consecutive entries with the same number; they replace the list (OverwriteList).
	private static List<T> ReadList<T>(ProtoReader source, WireType wire, Func<ProtoReader, T> read)
	{
		// The caller has already consumed the first header, so the do loop reads that value before
		// looking for more. TryReadFieldHeader consumes the next header only when its number
		// matches and otherwise leaves it for the caller's switch. Entries split by another field
		// start a fresh list: field 2 entries A and B, then field 3, then field 2 entry C, leave
		// the property holding only [C].
		List<T> list = new List<T>();
		// Captured before the loop because each TryReadFieldHeader call moves the reader on to the
		// next header.
		int field = source.FieldNumber;
		do
		{
			// Reapplied for every element, since each element has its own header and wire type.
			source.Hint(wire);
			list.Add(read(source));
		} while (source.TryReadFieldHeader(field));
		return list;
	}

	private static List<T> ReadList<T>(ProtoReader source, Func<T, ProtoReader, T> read) where T : class
	{
		// Each element is framed as its own sub-message and starts from null, so every entry
		// becomes a fresh object instead of merging into the previous one.
		return ReadList(source, WireType.String, s => ReadField<T>(null, s, read));
	}

	/// <summary>
	/// The exact-type check makes a subclass instance throw rather than be written with only its
	/// base fields. achieveId and count go as 32-bit zigzag, so a count of 2 is written as the byte
	/// 4.
	/// </summary>
	private static void Write(Achieve obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Achieve)) ThrowUnexpectedSubtype(typeof(Achieve), obj.GetType());
		WriteField(1, obj.achieveId, WireType.SignedVariant, dest);
		WriteField(2, obj.count, WireType.SignedVariant, dest);
		// Extension data captured by an earlier Read goes out last, so unknown fields survive a
		// round trip.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A null obj gets a new Achieve before any field is read. ReadFieldHeader returns 0 at the end
	/// of the stream or of the enclosing sub-item, which ends the loop.
	/// </summary>
	private static Achieve Read(Achieve obj, ProtoReader source)
	{
		// NoteObject runs before the fields are filled so the reader has the instance on record
		// while reading continues.
		if (obj == null) { obj = new Achieve(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.achieveId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.count = ReadInt32(source, WireType.SignedVariant); break;
				// Unknown numbers are stored on the object rather than skipped, so a later Write
				// re-emits them after the known fields.
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Thirteen fields in number order. The ids and durations (userId, lastLoginPassSec,
	/// sendEnergyMailLeftSec, guildUid, questReuseLeftSec) go as 64-bit zigzag, the pet and seizer
	/// values as 32-bit, and nickName, playerKey and guildName are left out when null.
	/// </summary>
	private static void Write(BuddyInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(BuddyInfo)) ThrowUnexpectedSubtype(typeof(BuddyInfo), obj.GetType());
		WriteField(1, obj.userId, WireType.SignedVariant, dest);
		WriteField(2, obj.nickName, dest);
		WriteField(3, obj.petIndex, WireType.SignedVariant, dest);
		WriteField(4, obj.petLevel, WireType.SignedVariant, dest);
		WriteField(5, obj.petEnchantLevel, WireType.SignedVariant, dest);
		WriteField(6, obj.playerKey, dest);
		WriteField(7, obj.lastLoginPassSec, WireType.SignedVariant, dest);
		WriteField(8, obj.sendEnergyMailLeftSec, WireType.SignedVariant, dest);
		WriteField(9, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(10, obj.guildName, dest);
		WriteField(11, obj.questReuseLeftSec, WireType.SignedVariant, dest);
		WriteField(12, obj.seizerMarkGrade, WireType.SignedVariant, dest);
		WriteField(13, obj.seizerTrophy, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Each case uses the same width as the writer. A 64-bit field read with ReadInt32 could not
	/// hold ids outside the 32-bit range, so cases 1, 7, 8, 9 and 11 use ReadInt64. Fields absent
	/// from the stream keep their constructor values.
	/// </summary>
	private static BuddyInfo Read(BuddyInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new BuddyInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.nickName = source.ReadString(); break;
				case 3: obj.petIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.petLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.petEnchantLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.playerKey = source.ReadString(); break;
				case 7: obj.lastLoginPassSec = ReadInt64(source, WireType.SignedVariant); break;
				case 8: obj.sendEnergyMailLeftSec = ReadInt64(source, WireType.SignedVariant); break;
				case 9: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 10: obj.guildName = source.ReadString(); break;
				case 11: obj.questReuseLeftSec = ReadInt64(source, WireType.SignedVariant); break;
				case 12: obj.seizerMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 13: obj.seizerTrophy = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes all 42 fields unconditionally, so a zero still costs one header byte plus one value
	/// byte. Uids, socket values, seizerEnergyChargeTime and seizerPartyHeaderPetUID are 64-bit;
	/// levels, indexes, experience, enchant points and options are 32-bit.
	/// </summary>
	private static void Write(CharacterInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(CharacterInfo)) ThrowUnexpectedSubtype(typeof(CharacterInfo), obj.GetType());
		WriteField(1, obj.characterUID, WireType.SignedVariant, dest);
		WriteField(2, obj.index, WireType.SignedVariant, dest);
		WriteField(3, obj.charLevel, WireType.SignedVariant, dest);
		WriteField(4, obj.charExp, WireType.SignedVariant, dest);
		WriteField(5, obj.equipWeaponUid, WireType.SignedVariant, dest);
		WriteField(6, obj.equipWeaponIndex, WireType.SignedVariant, dest);
		WriteField(7, obj.equipWeaponEnchantPoint, WireType.SignedVariant, dest);
		WriteField(8, obj.equipWeaponOption1, WireType.SignedVariant, dest);
		WriteField(9, obj.equipWeaponOption2, WireType.SignedVariant, dest);
		WriteField(10, obj.equipArmorUid, WireType.SignedVariant, dest);
		WriteField(11, obj.equipArmorIndex, WireType.SignedVariant, dest);
		WriteField(12, obj.equipArmorEnchantPoint, WireType.SignedVariant, dest);
		WriteField(13, obj.equipArmorOption1, WireType.SignedVariant, dest);
		WriteField(14, obj.equipArmorOption2, WireType.SignedVariant, dest);
		WriteField(15, obj.equipAccessoriesUid, WireType.SignedVariant, dest);
		WriteField(16, obj.equipAccessoriesIndex, WireType.SignedVariant, dest);
		WriteField(17, obj.equipAccessoriesOption1, WireType.SignedVariant, dest);
		WriteField(18, obj.equipAccessoriesOption2, WireType.SignedVariant, dest);
		WriteField(19, obj.equipHelmetUid, WireType.SignedVariant, dest);
		WriteField(20, obj.equipHelmetIndex, WireType.SignedVariant, dest);
		WriteField(21, obj.equipHelmetEnchantPoint, WireType.SignedVariant, dest);
		WriteField(22, obj.equipHelmetOption1, WireType.SignedVariant, dest);
		WriteField(23, obj.equipHelmetOption2, WireType.SignedVariant, dest);
		WriteField(24, obj.uniqueWeaponLevel, WireType.SignedVariant, dest);
		WriteField(25, obj.uniqueWeaponExp, WireType.SignedVariant, dest);
		WriteField(26, obj.uniqueWeaponSocket_1, WireType.SignedVariant, dest);
		WriteField(27, obj.uniqueWeaponSocket_2, WireType.SignedVariant, dest);
		WriteField(28, obj.uniqueArmorLevel, WireType.SignedVariant, dest);
		WriteField(29, obj.uniqueArmorExp, WireType.SignedVariant, dest);
		WriteField(30, obj.uniqueArmorSocket_1, WireType.SignedVariant, dest);
		WriteField(31, obj.uniqueArmorSocket_2, WireType.SignedVariant, dest);
		WriteField(32, obj.uniqueCapeLevel, WireType.SignedVariant, dest);
		WriteField(33, obj.uniqueCapeExp, WireType.SignedVariant, dest);
		WriteField(34, obj.uniqueCapeSocket_1, WireType.SignedVariant, dest);
		WriteField(35, obj.uniqueCapeSocket_2, WireType.SignedVariant, dest);
		WriteField(36, obj.uniqueProtectLevel, WireType.SignedVariant, dest);
		WriteField(37, obj.uniqueProtectExp, WireType.SignedVariant, dest);
		WriteField(38, obj.uniqueProtectSocket_1, WireType.SignedVariant, dest);
		WriteField(39, obj.uniqueProtectSocket_2, WireType.SignedVariant, dest);
		WriteField(40, obj.seizerEnergy, WireType.SignedVariant, dest);
		WriteField(41, obj.seizerEnergyChargeTime, WireType.SignedVariant, dest);
		WriteField(42, obj.seizerPartyHeaderPetUID, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the writer case by case. Cases 1, 5, 10, 15, 19, 26, 27, 30, 31, 34, 35, 38, 39, 41
	/// and 42 read 64-bit values and the rest 32-bit, matching the writer's choice for each number.
	/// </summary>
	private static CharacterInfo Read(CharacterInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new CharacterInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUID = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.index = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.charLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.charExp = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.equipWeaponUid = ReadInt64(source, WireType.SignedVariant); break;
				case 6: obj.equipWeaponIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.equipWeaponEnchantPoint = ReadInt32(source, WireType.SignedVariant); break;
				case 8: obj.equipWeaponOption1 = ReadInt32(source, WireType.SignedVariant); break;
				case 9: obj.equipWeaponOption2 = ReadInt32(source, WireType.SignedVariant); break;
				case 10: obj.equipArmorUid = ReadInt64(source, WireType.SignedVariant); break;
				case 11: obj.equipArmorIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 12: obj.equipArmorEnchantPoint = ReadInt32(source, WireType.SignedVariant); break;
				case 13: obj.equipArmorOption1 = ReadInt32(source, WireType.SignedVariant); break;
				case 14: obj.equipArmorOption2 = ReadInt32(source, WireType.SignedVariant); break;
				case 15: obj.equipAccessoriesUid = ReadInt64(source, WireType.SignedVariant); break;
				case 16: obj.equipAccessoriesIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 17: obj.equipAccessoriesOption1 = ReadInt32(source, WireType.SignedVariant); break;
				case 18: obj.equipAccessoriesOption2 = ReadInt32(source, WireType.SignedVariant); break;
				case 19: obj.equipHelmetUid = ReadInt64(source, WireType.SignedVariant); break;
				case 20: obj.equipHelmetIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 21: obj.equipHelmetEnchantPoint = ReadInt32(source, WireType.SignedVariant); break;
				case 22: obj.equipHelmetOption1 = ReadInt32(source, WireType.SignedVariant); break;
				case 23: obj.equipHelmetOption2 = ReadInt32(source, WireType.SignedVariant); break;
				case 24: obj.uniqueWeaponLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 25: obj.uniqueWeaponExp = ReadInt32(source, WireType.SignedVariant); break;
				case 26: obj.uniqueWeaponSocket_1 = ReadInt64(source, WireType.SignedVariant); break;
				case 27: obj.uniqueWeaponSocket_2 = ReadInt64(source, WireType.SignedVariant); break;
				case 28: obj.uniqueArmorLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 29: obj.uniqueArmorExp = ReadInt32(source, WireType.SignedVariant); break;
				case 30: obj.uniqueArmorSocket_1 = ReadInt64(source, WireType.SignedVariant); break;
				case 31: obj.uniqueArmorSocket_2 = ReadInt64(source, WireType.SignedVariant); break;
				case 32: obj.uniqueCapeLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 33: obj.uniqueCapeExp = ReadInt32(source, WireType.SignedVariant); break;
				case 34: obj.uniqueCapeSocket_1 = ReadInt64(source, WireType.SignedVariant); break;
				case 35: obj.uniqueCapeSocket_2 = ReadInt64(source, WireType.SignedVariant); break;
				case 36: obj.uniqueProtectLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 37: obj.uniqueProtectExp = ReadInt32(source, WireType.SignedVariant); break;
				case 38: obj.uniqueProtectSocket_1 = ReadInt64(source, WireType.SignedVariant); break;
				case 39: obj.uniqueProtectSocket_2 = ReadInt64(source, WireType.SignedVariant); break;
				case 40: obj.seizerEnergy = ReadInt32(source, WireType.SignedVariant); break;
				case 41: obj.seizerEnergyChargeTime = ReadInt64(source, WireType.SignedVariant); break;
				case 42: obj.seizerPartyHeaderPetUID = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Two zigzag fields: usePetId as 32-bit and useTime as 64-bit, so a useTime of -1 becomes the
	/// single varint byte 1.
	/// </summary>
	private static void Write(DummyUserUsePetInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(DummyUserUsePetInfo)) ThrowUnexpectedSubtype(typeof(DummyUserUsePetInfo), obj.GetType());
		WriteField(1, obj.usePetId, WireType.SignedVariant, dest);
		WriteField(2, obj.useTime, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 is read with ReadInt64 to match the 64-bit writer. If only one of the two fields
	/// arrives, the other keeps its constructor value.
	/// </summary>
	private static DummyUserUsePetInfo Read(DummyUserUsePetInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new DummyUserUsePetInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.usePetId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.useTime = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No fields are mapped here, so the output is only the extension data a previous Read stored;
	/// a freshly built instance writes zero bytes.
	/// </summary>
	private static void Write(EnchantUnqueItemSlot obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(EnchantUnqueItemSlot)) ThrowUnexpectedSubtype(typeof(EnchantUnqueItemSlot), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field number falls to the default branch, so the whole payload is kept as extension
	/// data and replayed unchanged by Write.
	/// </summary>
	private static EnchantUnqueItemSlot Read(EnchantUnqueItemSlot obj, ProtoReader source)
	{
		if (obj == null) { obj = new EnchantUnqueItemSlot(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// mailIndex, fromUID and sendDate go as 64-bit zigzag. fromName is a string field that is left
	/// out when null.
	/// </summary>
	private static void Write(EnergyMailInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(EnergyMailInfo)) ThrowUnexpectedSubtype(typeof(EnergyMailInfo), obj.GetType());
		WriteField(1, obj.mailIndex, WireType.SignedVariant, dest);
		WriteField(2, obj.fromUID, WireType.SignedVariant, dest);
		WriteField(3, obj.sendDate, WireType.SignedVariant, dest);
		WriteField(4, obj.fromName, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 1 to 3 all use ReadInt64, matching the three 64-bit writes, and case 4 reads the
	/// length-prefixed name.
	/// </summary>
	private static EnergyMailInfo Read(EnergyMailInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new EnergyMailInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.mailIndex = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.fromUID = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.sendDate = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.fromName = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Same shape as the EnchantUnqueItemSlot writer: no mapped fields, only stored extension data.
	/// </summary>
	private static void Write(GoogleQuest obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GoogleQuest)) ThrowUnexpectedSubtype(typeof(GoogleQuest), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// All content is kept as extension data, so a GoogleQuest read and written again reproduces
	/// its input fields.
	/// </summary>
	private static GoogleQuest Read(GoogleQuest obj, ProtoReader source)
	{
		if (obj == null) { obj = new GoogleQuest(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Ten fields; only guildUid and masterUserUid are 64-bit. The four strings masterKaoNick,
	/// guildName, introduction and notice are left out when null, so the reader keeps its defaults
	/// for them.
	/// </summary>
	private static void Write(GuildInfoForMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildInfoForMember)) ThrowUnexpectedSubtype(typeof(GuildInfoForMember), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.masterUserUid, WireType.SignedVariant, dest);
		WriteField(3, obj.masterKaoNick, dest);
		WriteField(4, obj.guildName, dest);
		WriteField(5, obj.guildMark, WireType.SignedVariant, dest);
		WriteField(6, obj.guildHeart, WireType.SignedVariant, dest);
		WriteField(7, obj.introduction, dest);
		WriteField(8, obj.notice, dest);
		WriteField(9, obj.memberCount, WireType.SignedVariant, dest);
		WriteField(10, obj.autoJoin, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the ten numbers back with matching widths. String cases take whatever length prefix
	/// follows, including zero, which yields "".
	/// </summary>
	private static GuildInfoForMember Read(GuildInfoForMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildInfoForMember(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.masterUserUid = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.masterKaoNick = source.ReadString(); break;
				case 4: obj.guildName = source.ReadString(); break;
				case 5: obj.guildMark = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.guildHeart = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.introduction = source.ReadString(); break;
				case 8: obj.notice = source.ReadString(); break;
				case 9: obj.memberCount = ReadInt32(source, WireType.SignedVariant); break;
				case 10: obj.autoJoin = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Shares names with GuildInfoForMember but not numbers: guildName is field 2 here and field 4
	/// there. A stream of one class therefore cannot be read as the other without fields landing in
	/// the wrong properties.
	/// </summary>
	private static void Write(GuildInfoForUser obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildInfoForUser)) ThrowUnexpectedSubtype(typeof(GuildInfoForUser), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.guildName, dest);
		WriteField(3, obj.guildMark, WireType.SignedVariant, dest);
		WriteField(4, obj.masterKaoNick, dest);
		WriteField(5, obj.memberCount, WireType.SignedVariant, dest);
		WriteField(6, obj.introduction, dest);
		WriteField(7, obj.autoJoin, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case numbers mirror the writer exactly; guildUid is the only 64-bit value.
	/// </summary>
	private static GuildInfoForUser Read(GuildInfoForUser obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildInfoForUser(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.guildName = source.ReadString(); break;
				case 3: obj.guildMark = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.masterKaoNick = source.ReadString(); break;
				case 5: obj.memberCount = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.introduction = source.ReadString(); break;
				case 7: obj.autoJoin = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userUid and lastLoginPassSec go as 64-bit zigzag and nickName as a string. These are the
	/// same numbers and types as the first three fields of GuildJoinRequestInfo.
	/// </summary>
	private static void Write(GuildInviteInfoForMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildInviteInfoForMember)) ThrowUnexpectedSubtype(typeof(GuildInviteInfoForMember), obj.GetType());
		WriteField(1, obj.userUid, WireType.SignedVariant, dest);
		WriteField(2, obj.nickName, dest);
		WriteField(3, obj.lastLoginPassSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Three cases matching the writer; anything else becomes extension data.
	/// </summary>
	private static GuildInviteInfoForMember Read(GuildInviteInfoForMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildInviteInfoForMember(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.nickName = source.ReadString(); break;
				case 3: obj.lastLoginPassSec = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid is the only 64-bit field; guildMark, memberCount and requestType are 32-bit zigzag,
	/// and guildName is field 3 here.
	/// </summary>
	private static void Write(GuildJoinInfoForUser obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildJoinInfoForUser)) ThrowUnexpectedSubtype(typeof(GuildJoinInfoForUser), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.guildMark, WireType.SignedVariant, dest);
		WriteField(3, obj.guildName, dest);
		WriteField(4, obj.memberCount, WireType.SignedVariant, dest);
		WriteField(5, obj.requestType, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 reads the name; the others decode zigzag varints of the widths the writer used.
	/// </summary>
	private static GuildJoinInfoForUser Read(GuildJoinInfoForUser obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildJoinInfoForUser(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.guildMark = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.guildName = source.ReadString(); break;
				case 4: obj.memberCount = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.requestType = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Extends the three-field layout of GuildInviteInfoForMember with seizerMarkGrade and
	/// seizerTrophy as 32-bit fields 4 and 5.
	/// </summary>
	private static void Write(GuildJoinRequestInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildJoinRequestInfo)) ThrowUnexpectedSubtype(typeof(GuildJoinRequestInfo), obj.GetType());
		WriteField(1, obj.userUid, WireType.SignedVariant, dest);
		WriteField(2, obj.nickName, dest);
		WriteField(3, obj.lastLoginPassSec, WireType.SignedVariant, dest);
		WriteField(4, obj.seizerMarkGrade, WireType.SignedVariant, dest);
		WriteField(5, obj.seizerTrophy, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Bytes written by the GuildInviteInfoForMember writer read cleanly here, with fields 4 and 5
	/// keeping their defaults.
	/// </summary>
	private static GuildJoinRequestInfo Read(GuildJoinRequestInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildJoinRequestInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.nickName = source.ReadString(); break;
				case 3: obj.lastLoginPassSec = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.seizerMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.seizerTrophy = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid, userUid and joinTime are 64-bit; authority, heartDonation and heartUse are 32-bit;
	/// msg is omitted when null.
	/// </summary>
	private static void Write(GuildMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildMember)) ThrowUnexpectedSubtype(typeof(GuildMember), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.userUid, WireType.SignedVariant, dest);
		WriteField(3, obj.authority, WireType.SignedVariant, dest);
		WriteField(4, obj.heartDonation, WireType.SignedVariant, dest);
		WriteField(5, obj.heartUse, WireType.SignedVariant, dest);
		WriteField(6, obj.joinTime, WireType.SignedVariant, dest);
		WriteField(7, obj.msg, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 6 is read with ReadInt64 to match joinTime's 64-bit write; the other numeric cases
	/// follow the same pairing.
	/// </summary>
	private static GuildMember Read(GuildMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildMember(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.userUid = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.authority = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.heartDonation = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.heartUse = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.joinTime = ReadInt64(source, WireType.SignedVariant); break;
				case 7: obj.msg = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Fifteen fields. The 64-bit ones are guildUid, userUid, lastLoginPassSec, joinTime and
	/// leaderPetLeftSec; nickName and msg are the only strings.
	/// </summary>
	private static void Write(GuildMemberInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildMemberInfo)) ThrowUnexpectedSubtype(typeof(GuildMemberInfo), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.userUid, WireType.SignedVariant, dest);
		WriteField(3, obj.nickName, dest);
		WriteField(4, obj.lastLoginPassSec, WireType.SignedVariant, dest);
		WriteField(5, obj.authority, WireType.SignedVariant, dest);
		WriteField(6, obj.heartDonation, WireType.SignedVariant, dest);
		WriteField(7, obj.heartUse, WireType.SignedVariant, dest);
		WriteField(8, obj.joinTime, WireType.SignedVariant, dest);
		WriteField(9, obj.msg, dest);
		WriteField(10, obj.seizerMarkGrade, WireType.SignedVariant, dest);
		WriteField(11, obj.seizerTrophy, WireType.SignedVariant, dest);
		WriteField(12, obj.leaderPetIndex, WireType.SignedVariant, dest);
		WriteField(13, obj.leaderPetLevel, WireType.SignedVariant, dest);
		WriteField(14, obj.leaderPetEnchantLevel, WireType.SignedVariant, dest);
		WriteField(15, obj.leaderPetLeftSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 1, 2, 4, 8 and 15 read 64-bit values, matching the five 64-bit writes.
	/// </summary>
	private static GuildMemberInfo Read(GuildMemberInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildMemberInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.userUid = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.nickName = source.ReadString(); break;
				case 4: obj.lastLoginPassSec = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.authority = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.heartDonation = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.heartUse = ReadInt32(source, WireType.SignedVariant); break;
				case 8: obj.joinTime = ReadInt64(source, WireType.SignedVariant); break;
				case 9: obj.msg = source.ReadString(); break;
				case 10: obj.seizerMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 11: obj.seizerTrophy = ReadInt32(source, WireType.SignedVariant); break;
				case 12: obj.leaderPetIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 13: obj.leaderPetLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 14: obj.leaderPetEnchantLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 15: obj.leaderPetLeftSec = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Four fields: guildUid and heartDonationLeftSec as 64-bit, authority and heartDonation as
	/// 32-bit.
	/// </summary>
	private static void Write(GuildMemberInfoSelf obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildMemberInfoSelf)) ThrowUnexpectedSubtype(typeof(GuildMemberInfoSelf), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.authority, WireType.SignedVariant, dest);
		WriteField(3, obj.heartDonation, WireType.SignedVariant, dest);
		WriteField(4, obj.heartDonationLeftSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the four fields with the writer's widths; a stream lacking field 4 leaves
	/// heartDonationLeftSec at its default.
	/// </summary>
	private static GuildMemberInfoSelf Read(GuildMemberInfoSelf obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildMemberInfoSelf(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.authority = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.heartDonation = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.heartDonationLeftSec = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId and towerUpgradeDate are 64-bit; towerId, towerLevel and donateCount are 32-bit, all
	/// zigzag.
	/// </summary>
	private static void Write(GuildSeizerTowerDonate obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildSeizerTowerDonate)) ThrowUnexpectedSubtype(typeof(GuildSeizerTowerDonate), obj.GetType());
		WriteField(1, obj.userId, WireType.SignedVariant, dest);
		WriteField(2, obj.towerId, WireType.SignedVariant, dest);
		WriteField(3, obj.towerLevel, WireType.SignedVariant, dest);
		WriteField(4, obj.donateCount, WireType.SignedVariant, dest);
		WriteField(5, obj.towerUpgradeDate, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the writer; messages of this type also arrive as list entries under field 8 of
	/// Proto_GetSeizerInfoResult and field 3 of Proto_SeizerHeartBitResult.
	/// </summary>
	private static GuildSeizerTowerDonate Read(GuildSeizerTowerDonate obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildSeizerTowerDonate(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.towerLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.donateCount = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.towerUpgradeDate = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId and donateUserId go as 64-bit, donateState as 32-bit.
	/// </summary>
	private static void Write(GuildSeizerTowerDonateMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildSeizerTowerDonateMember)) ThrowUnexpectedSubtype(typeof(GuildSeizerTowerDonateMember), obj.GetType());
		WriteField(1, obj.userId, WireType.SignedVariant, dest);
		WriteField(2, obj.donateUserId, WireType.SignedVariant, dest);
		WriteField(3, obj.donateState, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Used as the element reader for two separate lists in both seizer result readers; the field
	/// number alone decides which list an entry joins.
	/// </summary>
	private static GuildSeizerTowerDonateMember Read(GuildSeizerTowerDonateMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new GuildSeizerTowerDonateMember(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.donateUserId = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.donateState = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Six fields: guildUid and masterUserUid as 64-bit, guildName as a string left out when null,
	/// and guildMark, memberCount and autoJoin as 32-bit.
	/// </summary>
	private static void Write(GuildSimpleInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GuildSimpleInfo)) ThrowUnexpectedSubtype(typeof(GuildSimpleInfo), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		WriteField(2, obj.masterUserUid, WireType.SignedVariant, dest);
		WriteField(3, obj.guildName, dest);
		WriteField(4, obj.guildMark, WireType.SignedVariant, dest);
		WriteField(5, obj.memberCount, WireType.SignedVariant, dest);
		WriteField(6, obj.autoJoin, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// isAccept goes through the bool overload, so false is still written as a zero varint rather
	/// than omitted.
	/// </summary>
	private static void Write(Proto_AddBuddy obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_AddBuddy)) ThrowUnexpectedSubtype(typeof(Proto_AddBuddy), obj.GetType());
		WriteField(1, obj.userId, WireType.SignedVariant, dest);
		WriteField(2, obj.isAccept, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// ReadBoolean takes the plain varint directly; no zigzag hint is needed for field 2.
	/// </summary>
	private static Proto_AddBuddy Read(Proto_AddBuddy obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_AddBuddy(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.isAccept = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode first, then each NotifyInfo in notifyList as its own length-prefixed field 2
	/// entry. The Write passed in resolves to the NotifyInfo overload from the list's element type.
	/// </summary>
	private static void Write(Proto_AddBuddyResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_AddBuddyResult)) ThrowUnexpectedSubtype(typeof(Proto_AddBuddyResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 goes through ReadList, which gathers consecutive NotifyInfo entries and replaces
	/// notifyList with the new list.
	/// </summary>
	private static Proto_AddBuddyResult Read(Proto_AddBuddyResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_AddBuddyResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single string field; a null playerToken produces an empty message apart from any extension
	/// data.
	/// </summary>
	private static void Write(Proto_BillingCoupon obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BillingCoupon)) ThrowUnexpectedSubtype(typeof(Proto_BillingCoupon), obj.GetType());
		WriteField(1, obj.playerToken, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// When field 1 is absent, playerToken keeps its constructor value.
	/// </summary>
	private static Proto_BillingCoupon Read(Proto_BillingCoupon obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BillingCoupon(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.playerToken = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Same layout as the add-buddy result: resultCode, then one field 2 entry per notification. A
	/// resultCode of -1 is written as varint 1.
	/// </summary>
	private static void Write(Proto_BillingCouponResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BillingCouponResult)) ThrowUnexpectedSubtype(typeof(Proto_BillingCouponResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads resultCode with the zigzag hint and rebuilds notifyList from the run of field 2
	/// entries.
	/// </summary>
	private static Proto_BillingCouponResult Read(Proto_BillingCouponResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BillingCouponResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Fields 3 to 6 are sent only when set. A null transactionId passes the != "" test and is then
	/// dropped by the string overload, so both null and "" leave field 3 absent; an amount of 0
	/// leaves field 5 out.
	/// </summary>
	private static void Write(Proto_BillingInitResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BillingInitResult)) ThrowUnexpectedSubtype(typeof(Proto_BillingInitResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.transactionId != "") WriteField(3, obj.transactionId, dest);
		if (obj.productId != "") WriteField(4, obj.productId, dest);
		if (obj.amount != 0) WriteField(5, obj.amount, WireType.SignedVariant, dest);
		if (obj.applicationId != "") WriteField(6, obj.applicationId, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Absent optional fields are not reset. An obj passed in already filled keeps its earlier
	/// transactionId or amount when the new stream omits them.
	/// </summary>
	private static Proto_BillingInitResult Read(Proto_BillingInitResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BillingInitResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.transactionId = source.ReadString(); break;
				case 4: obj.productId = source.ReadString(); break;
				case 5: obj.amount = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.applicationId = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// purchase is written as a nested sub-message through the overload that matches its type; a
	/// null purchase leaves field 3 out.
	/// </summary>
	private static void Write(Proto_BillingVerify obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BillingVerify)) ThrowUnexpectedSubtype(typeof(Proto_BillingVerify), obj.GetType());
		WriteField(1, obj.storeType, dest);
		WriteField(2, obj.playerToken, dest);
		WriteField(3, obj.purchase, dest, Write);
		WriteField(4, obj.userIp, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 merges into any purchase object already present, through ReadField, instead of
	/// replacing it.
	/// </summary>
	private static Proto_BillingVerify Read(Proto_BillingVerify obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BillingVerify(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.storeType = source.ReadString(); break;
				case 2: obj.playerToken = source.ReadString(); break;
				case 3: obj.purchase = ReadField(obj.purchase, source, Read); break;
				case 4: obj.userIp = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Two repeated message fields: notifyList under 2 and transactionList under 3, with each
	/// element in its own length-prefixed entry.
	/// </summary>
	private static void Write(Proto_BillingVerifyResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BillingVerifyResult)) ThrowUnexpectedSubtype(typeof(Proto_BillingVerifyResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.transactionList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// transactionList entries are decoded by the Read overload for VerifyTransactionResult, each
	/// into a fresh object.
	/// </summary>
	private static Proto_BillingVerifyResult Read(Proto_BillingVerifyResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BillingVerifyResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.transactionList = ReadList<VerifyTransactionResult>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No mapped fields; only extension data is written.
	/// </summary>
	private static void Write(Proto_ClientSave obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ClientSave)) ThrowUnexpectedSubtype(typeof(Proto_ClientSave), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The whole payload becomes extension data.
	/// </summary>
	private static Proto_ClientSave Read(Proto_ClientSave obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ClientSave(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus repeated notifications; with an empty notifyList the message is only field
	/// 1.
	/// </summary>
	private static void Write(Proto_ClientSaveResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ClientSaveResult)) ThrowUnexpectedSubtype(typeof(Proto_ClientSaveResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A stream with no field 2 leaves notifyList as the constructor set it, not as an empty list.
	/// </summary>
	private static Proto_ClientSaveResult Read(Proto_ClientSaveResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ClientSaveResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// materialItemUid is a repeated 64-bit field written unpacked: [7, -2] yields two field 2
	/// entries carrying the zigzag values 14 and 3.
	/// </summary>
	private static void Write(Proto_EnchantCharacterItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantCharacterItem)) ThrowUnexpectedSubtype(typeof(Proto_EnchantCharacterItem), obj.GetType());
		WriteField(1, obj.UID, WireType.SignedVariant, dest);
		WriteList(2, obj.materialItemUid, WireType.SignedVariant, dest);
		WriteField(3, obj.equipSlot, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads UID, the material list and equipSlot with the widths the writer used.
	/// </summary>
	private static Proto_EnchantCharacterItem Read(Proto_EnchantCharacterItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantCharacterItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.UID = ReadInt64(source, WireType.SignedVariant); break;
				// ReadList re-hints SignedVariant for each entry, so 14 and 3 come back as 7 and
				// -2.
				case 2: obj.materialItemUid = ReadList(source, WireType.SignedVariant, s => s.ReadInt64()); break;
				case 3: obj.equipSlot = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes resultCode and any notifications; each notification becomes its own field 2 entry.
	/// </summary>
	private static void Write(Proto_EnchantCharacterItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantCharacterItemResult)) ThrowUnexpectedSubtype(typeof(Proto_EnchantCharacterItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Two cases; any extra field the sender adds is kept as extension data.
	/// </summary>
	private static Proto_EnchantCharacterItemResult Read(Proto_EnchantCharacterItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantCharacterItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Same layout as Proto_EnchantCharacterItem: UID, an unpacked 64-bit materialItemUid list, and
	/// a 32-bit equipSlot.
	/// </summary>
	private static void Write(Proto_EnchantPetItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantPetItem)) ThrowUnexpectedSubtype(typeof(Proto_EnchantPetItem), obj.GetType());
		WriteField(1, obj.UID, WireType.SignedVariant, dest);
		WriteList(2, obj.materialItemUid, WireType.SignedVariant, dest);
		WriteField(3, obj.equipSlot, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 entries must be consecutive to stay in one list, because ReadList stops at the first
	/// header with another number.
	/// </summary>
	private static Proto_EnchantPetItem Read(Proto_EnchantPetItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantPetItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.UID = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.materialItemUid = ReadList(source, WireType.SignedVariant, s => s.ReadInt64()); break;
				case 3: obj.equipSlot = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications, in number order.
	/// </summary>
	private static void Write(Proto_EnchantPetItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantPetItemResult)) ThrowUnexpectedSubtype(typeof(Proto_EnchantPetItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes the result code and rebuilds the notify list.
	/// </summary>
	private static Proto_EnchantPetItemResult Read(Proto_EnchantPetItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantPetItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUid is 64-bit; itemIndex and materialItemIndex are 32-bit.
	/// </summary>
	private static void Write(Proto_EnchantUniqueItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantUniqueItem)) ThrowUnexpectedSubtype(typeof(Proto_EnchantUniqueItem), obj.GetType());
		WriteField(1, obj.characterUid, WireType.SignedVariant, dest);
		WriteField(2, obj.itemIndex, WireType.SignedVariant, dest);
		WriteField(3, obj.materialItemIndex, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the three fields back with the writer's widths.
	/// </summary>
	private static Proto_EnchantUniqueItem Read(Proto_EnchantUniqueItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantUniqueItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.itemIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.materialItemIndex = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Carries only token, a 64-bit zigzag value; a token of 0 is still written.
	/// </summary>
	private static void Write(Proto_EnchantUniqueItemComplete obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantUniqueItemComplete)) ThrowUnexpectedSubtype(typeof(Proto_EnchantUniqueItemComplete), obj.GetType());
		WriteField(1, obj.token, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 1 leaves token at its default.
	/// </summary>
	private static Proto_EnchantUniqueItemComplete Read(Proto_EnchantUniqueItemComplete obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantUniqueItemComplete(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_EnchantUniqueItemCompleteResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantUniqueItemCompleteResult)) ThrowUnexpectedSubtype(typeof(Proto_EnchantUniqueItemCompleteResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the two fields; unknown ones go to extension data.
	/// </summary>
	private static Proto_EnchantUniqueItemCompleteResult Read(Proto_EnchantUniqueItemCompleteResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantUniqueItemCompleteResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// token is omitted when it is 0. A result with no token then costs only the resultCode and
	/// notify entries, and the reader leaves token at its default.
	/// </summary>
	private static void Write(Proto_EnchantUniqueItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantUniqueItemResult)) ThrowUnexpectedSubtype(typeof(Proto_EnchantUniqueItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.token != 0) WriteField(3, obj.token, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 reads token as 64-bit, matching the conditional write.
	/// </summary>
	private static Proto_EnchantUniqueItemResult Read(Proto_EnchantUniqueItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantUniqueItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single nickName string, left out when null.
	/// </summary>
	private static void Write(Proto_FindBuddy obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindBuddy)) ThrowUnexpectedSubtype(typeof(Proto_FindBuddy), obj.GetType());
		WriteField(1, obj.nickName, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads nickName; an empty field yields "".
	/// </summary>
	private static Proto_FindBuddy Read(Proto_FindBuddy obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindBuddy(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.nickName = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// simpleBuddyInfo is a nested message under field 3 and is left out when null.
	/// </summary>
	private static void Write(Proto_FindBuddyResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindBuddyResult)) ThrowUnexpectedSubtype(typeof(Proto_FindBuddyResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteField(3, obj.simpleBuddyInfo, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 merges into any simpleBuddyInfo already set, through ReadField.
	/// </summary>
	private static Proto_FindBuddyResult Read(Proto_FindBuddyResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindBuddyResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.simpleBuddyInfo = ReadField(obj.simpleBuddyInfo, source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUid as 64-bit and towerId as 32-bit, both always written.
	/// </summary>
	private static void Write(Proto_FindRankBattleSeizer obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindRankBattleSeizer)) ThrowUnexpectedSubtype(typeof(Proto_FindRankBattleSeizer), obj.GetType());
		WriteField(1, obj.characterUid, WireType.SignedVariant, dest);
		WriteField(2, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Two cases matching the writer.
	/// </summary>
	private static Proto_FindRankBattleSeizer Read(Proto_FindRankBattleSeizer obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindRankBattleSeizer(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Several fields are conditional: token, battleUserId and battlePosition are skipped at 0,
	/// battleNickName and battleChar when null. battlePartyPet goes out one Pet sub-message per
	/// entry under field 7.
	/// </summary>
	private static void Write(Proto_FindRankBattleSeizerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindRankBattleSeizerResult)) ThrowUnexpectedSubtype(typeof(Proto_FindRankBattleSeizerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.token != 0) WriteField(3, obj.token, WireType.SignedVariant, dest);
		if (obj.battleUserId != 0) WriteField(4, obj.battleUserId, WireType.SignedVariant, dest);
		WriteField(5, obj.battleNickName, dest);
		WriteField(6, obj.battleChar, dest, Write);
		WriteList(7, obj.battlePartyPet, dest, Write);
		if (obj.battlePosition != 0) WriteField(8, obj.battlePosition, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// battleChar is merged in place and battlePartyPet is replaced by a freshly built list;
	/// battlePosition is 64-bit.
	/// </summary>
	private static Proto_FindRankBattleSeizerResult Read(Proto_FindRankBattleSeizerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindRankBattleSeizerResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.battleUserId = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.battleNickName = source.ReadString(); break;
				case 6: obj.battleChar = ReadField(obj.battleChar, source, Read); break;
				case 7: obj.battlePartyPet = ReadList<Pet>(source, Read); break;
				case 8: obj.battlePosition = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Scalars 3 to 8 are written only when non-zero or true, so a win of false leaves field 3
	/// absent. Fields 9 and 10 are unpacked integer lists written in list order.
	/// </summary>
	private static void Write(Proto_FinishPetPvpResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishPetPvpResult)) ThrowUnexpectedSubtype(typeof(Proto_FinishPetPvpResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.win != false) WriteField(3, obj.win, dest);
		if (obj.totalCount != 0) WriteField(4, obj.totalCount, WireType.SignedVariant, dest);
		if (obj.totalPoint != 0) WriteField(5, obj.totalPoint, WireType.SignedVariant, dest);
		if (obj.totalRanking != 0) WriteField(6, obj.totalRanking, WireType.SignedVariant, dest);
		if (obj.totalRatio != 0) WriteField(7, obj.totalRatio, WireType.SignedVariant, dest);
		if (obj.isSeasonClear != false) WriteField(8, obj.isSeasonClear, dest);
		WriteList(9, obj.joinRewardItemId, WireType.SignedVariant, dest);
		WriteList(10, obj.joinRewardItemCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// token and position are read as 64-bit, formPetLiveState as 32-bit, toPetLiveState as 64-bit,
	/// and isWin as a plain boolean varint.
	/// </summary>
	private static Proto_FinishRankBattleSeizer Read(Proto_FinishRankBattleSeizer obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishRankBattleSeizer(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.isWin = source.ReadBoolean(); break;
				case 3: obj.toPetLiveState = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.formPetLiveState = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.position = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// One string field, SecureTokenAuth, left out when null.
	/// </summary>
	private static void Write(Proto_GetAPKMarbleSecureCodeAuth obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetAPKMarbleSecureCodeAuth)) ThrowUnexpectedSubtype(typeof(Proto_GetAPKMarbleSecureCodeAuth), obj.GetType());
		WriteField(1, obj.SecureTokenAuth, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the token string back; other numbers become extension data.
	/// </summary>
	private static Proto_GetAPKMarbleSecureCodeAuth Read(Proto_GetAPKMarbleSecureCodeAuth obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetAPKMarbleSecureCodeAuth(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.SecureTokenAuth = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userUid is skipped at 0 and kaoNick and leaderCharacter when null. questPetList goes out as
	/// one sub-message per element under field 6.
	/// </summary>
	private static void Write(Proto_GetBuddyHomeUserInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetBuddyHomeUserInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetBuddyHomeUserInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.userUid != 0) WriteField(3, obj.userUid, WireType.SignedVariant, dest);
		WriteField(4, obj.kaoNick, dest);
		WriteField(5, obj.leaderCharacter, dest, Write);
		WriteList(6, obj.questPetList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Carries only resultCode, as field 1, with no notify list.
	/// </summary>
	private static void Write(Proto_GetIPAMarbleSecureCodeAuth obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetIPAMarbleSecureCodeAuth)) ThrowUnexpectedSubtype(typeof(Proto_GetIPAMarbleSecureCodeAuth), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A single zigzag case for resultCode.
	/// </summary>
	private static Proto_GetIPAMarbleSecureCodeAuth Read(Proto_GetIPAMarbleSecureCodeAuth obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetIPAMarbleSecureCodeAuth(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No mapped fields; the request body is only extension data.
	/// </summary>
	private static void Write(Proto_GetMarbleSecureCode obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetMarbleSecureCode)) ThrowUnexpectedSubtype(typeof(Proto_GetMarbleSecureCode), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// All fields are kept as extension data.
	/// </summary>
	private static Proto_GetMarbleSecureCode Read(Proto_GetMarbleSecureCode obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetMarbleSecureCode(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_GetMarbleSecureCodeAuthResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetMarbleSecureCodeAuthResult)) ThrowUnexpectedSubtype(typeof(Proto_GetMarbleSecureCodeAuthResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the result code and the notify list.
	/// </summary>
	private static Proto_GetMarbleSecureCodeAuthResult Read(Proto_GetMarbleSecureCodeAuthResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetMarbleSecureCodeAuthResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Adds SecureToken as string field 3, left out when null.
	/// </summary>
	private static void Write(Proto_GetMarbleSecureCodeResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetMarbleSecureCodeResult)) ThrowUnexpectedSubtype(typeof(Proto_GetMarbleSecureCodeResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteField(3, obj.SecureToken, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 reads the token string; the first two cases follow the common result layout.
	/// </summary>
	private static Proto_GetMarbleSecureCodeResult Read(Proto_GetMarbleSecureCodeResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetMarbleSecureCodeResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.SecureToken = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No mapped fields; only extension data is written.
	/// </summary>
	private static void Write(Proto_GetMercenaryBonus obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetMercenaryBonus)) ThrowUnexpectedSubtype(typeof(Proto_GetMercenaryBonus), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// userUid is skipped at 0; petInventory goes out one Pet per field 4 entry.
	/// </summary>
	private static void Write(Proto_GetPetInventoryResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPetInventoryResult)) ThrowUnexpectedSubtype(typeof(Proto_GetPetInventoryResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.userUid != 0) WriteField(3, obj.userUid, WireType.SignedVariant, dest);
		WriteList(4, obj.petInventory, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// petInventory is replaced by a new list built from the consecutive field 4 entries.
	/// </summary>
	private static Proto_GetPetInventoryResult Read(Proto_GetPetInventoryResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPetInventoryResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.userUid = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.petInventory = ReadList<Pet>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// rankerList is a repeated message under field 3 after the usual result fields.
	/// </summary>
	private static void Write(Proto_GetPetPvpTotalRankingResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPetPvpTotalRankingResult)) ThrowUnexpectedSubtype(typeof(Proto_GetPetPvpTotalRankingResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.rankerList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// battleInfo under field 3 is merged into any existing object rather than replaced.
	/// </summary>
	private static Proto_GetPvpBattleListResult Read(Proto_GetPvpBattleListResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPvpBattleListResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.battleInfo = ReadField(obj.battleInfo, source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Ten fields, eight of them repeated messages. Cases 9 and 10 share the
	/// GuildSeizerTowerDonateMember reader but fill different lists, so the field number alone
	/// decides whether an entry goes to myTowerDonateMember or otherTowerDonateMember.
	/// </summary>
	private static Proto_GetSeizerInfoResult Read(Proto_GetSeizerInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.towerInfoList = ReadList<SeizerTower>(source, Read); break;
				case 4: obj.rankTowerInfoList = ReadList<SeizerRankTower>(source, Read); break;
				case 5: obj.seizerPartyPetList = ReadList<SeizerPartyPet>(source, Read); break;
				case 6: obj.seizerTowerPetList = ReadList<SeizerTowerPet>(source, Read); break;
				case 7: obj.battleLogList = ReadList<SeizerBattleLog>(source, Read); break;
				case 8: obj.towerDonate = ReadList<GuildSeizerTowerDonate>(source, Read); break;
				case 9: obj.myTowerDonateMember = ReadList<GuildSeizerTowerDonateMember>(source, Read); break;
				case 10: obj.otherTowerDonateMember = ReadList<GuildSeizerTowerDonateMember>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single 32-bit towerId; a value of 0 is still written.
	/// </summary>
	private static void Write(Proto_GetSeizerRankTowerProduct obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerRankTowerProduct)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerRankTowerProduct), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads towerId with the zigzag hint.
	/// </summary>
	private static Proto_GetSeizerRankTowerProduct Read(Proto_GetSeizerRankTowerProduct obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerRankTowerProduct(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_GetSeizerRankTowerProductResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerRankTowerProductResult)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerRankTowerProductResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Two cases, mirroring the writer.
	/// </summary>
	private static Proto_GetSeizerRankTowerProductResult Read(Proto_GetSeizerRankTowerProductResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerRankTowerProductResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Same one-field layout as Proto_GetSeizerRankTowerProduct.
	/// </summary>
	private static void Write(Proto_GetSeizerRankTowerSeasonProduct obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerRankTowerSeasonProduct)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerRankTowerSeasonProduct), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads towerId back.
	/// </summary>
	private static Proto_GetSeizerRankTowerSeasonProduct Read(Proto_GetSeizerRankTowerSeasonProduct obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerRankTowerSeasonProduct(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_GetSeizerRankTowerSeasonProductResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerRankTowerSeasonProductResult)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerRankTowerSeasonProductResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the two result fields.
	/// </summary>
	private static Proto_GetSeizerRankTowerSeasonProductResult Read(Proto_GetSeizerRankTowerSeasonProductResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerRankTowerSeasonProductResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId and startRank, both 32-bit zigzag and always written.
	/// </summary>
	private static void Write(Proto_GetSeizerRankTowerTotalRanking obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerRankTowerTotalRanking)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerRankTowerTotalRanking), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.startRank, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Either field missing leaves its default.
	/// </summary>
	private static Proto_GetSeizerRankTowerTotalRanking Read(Proto_GetSeizerRankTowerTotalRanking obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerRankTowerTotalRanking(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.startRank = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes rankerList as one SeizerRankTowerRankerInfo sub-message per element under field 3.
	/// </summary>
	private static void Write(Proto_GetSeizerRankTowerTotalRankingResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerRankTowerTotalRankingResult)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerRankTowerTotalRankingResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.rankerList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 builds a new ranker list, each entry decoded into a fresh object.
	/// </summary>
	private static Proto_GetSeizerRankTowerTotalRankingResult Read(Proto_GetSeizerRankTowerTotalRankingResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerRankTowerTotalRankingResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.rankerList = ReadList<SeizerRankTowerRankerInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// rankerList is a repeated message under field 3 after resultCode and the notifications.
	/// </summary>
	private static void Write(Proto_GetUnlimitedTotalRankingResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetUnlimitedTotalRankingResult)) ThrowUnexpectedSubtype(typeof(Proto_GetUnlimitedTotalRankingResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.rankerList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Seventeen fields. Cases 3 to 10 merge nested objects in place, while cases 11 to 17 replace
	/// their lists with freshly read ones.
	/// </summary>
	private static Proto_GetUserInfoResult Read(Proto_GetUserInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetUserInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.userInfo2Game = ReadField(obj.userInfo2Game, source, Read); break;
				case 4: obj.userInfo2Etc = ReadField(obj.userInfo2Etc, source, Read); break;
				case 5: obj.userInfo2Buff = ReadField(obj.userInfo2Buff, source, Read); break;
				case 6: obj.userInfo2Inven = ReadField(obj.userInfo2Inven, source, Read); break;
				case 7: obj.userInfo2Seizer = ReadField(obj.userInfo2Seizer, source, Read); break;
				case 8: obj.userInfo2Guild = ReadField(obj.userInfo2Guild, source, Read); break;
				case 9: obj.userInfoPetBook = ReadField(obj.userInfoPetBook, source, Read); break;
				case 10: obj.userInfoPurchase = ReadField(obj.userInfoPurchase, source, Read); break;
				case 11: obj.characters = ReadList<CharacterInfo>(source, Read); break;
				case 12: obj.petInventory = ReadList<Pet>(source, Read); break;
				case 13: obj.itemInven = ReadList<Item>(source, Read); break;
				case 14: obj.materialItemInven = ReadList<MaterialItem>(source, Read); break;
				case 15: obj.petMaterialItemInven = ReadList<PetMaterialItem>(source, Read); break;
				// This list is decoded as a plain varint, without the zigzag step the other
				// integer lists use, so a wire value of 7 reads as 7.
				case 16: obj.petPvpPet = ReadList(source, WireType.Variant, s => s.ReadInt64()); break;
				case 17: obj.usePet = ReadList<DummyUserUsePetInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single 32-bit towerId.
	/// </summary>
	private static void Write(Proto_HealSeizerTowerPet obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_HealSeizerTowerPet)) ThrowUnexpectedSubtype(typeof(Proto_HealSeizerTowerPet), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads towerId with the zigzag hint.
	/// </summary>
	private static Proto_HealSeizerTowerPet Read(Proto_HealSeizerTowerPet obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_HealSeizerTowerPet(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId is echoed as field 3 only when non-zero.
	/// </summary>
	private static void Write(Proto_HealSeizerTowerPetResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_HealSeizerTowerPetResult)) ThrowUnexpectedSubtype(typeof(Proto_HealSeizerTowerPetResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.towerId != 0) WriteField(3, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 fills towerId only when the writer sent it.
	/// </summary>
	private static Proto_HealSeizerTowerPetResult Read(Proto_HealSeizerTowerPetResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_HealSeizerTowerPetResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single 64-bit userUid, always written.
	/// </summary>
	private static void Write(Proto_KickOutGuildMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_KickOutGuildMember)) ThrowUnexpectedSubtype(typeof(Proto_KickOutGuildMember), obj.GetType());
		WriteField(1, obj.userUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// itemIndex and itemCount are 32-bit zigzag fields following the result code and
	/// notifications.
	/// </summary>
	private static Proto_OpenLuckyChestResult Read(Proto_OpenLuckyChestResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_OpenLuckyChestResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.itemIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.itemCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// petUID and petMaterialUID are 64-bit; isFixedEvolution is always written, 0 for false.
	/// </summary>
	private static void Write(Proto_PetCombine obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetCombine)) ThrowUnexpectedSubtype(typeof(Proto_PetCombine), obj.GetType());
		WriteField(1, obj.petUID, WireType.SignedVariant, dest);
		WriteField(2, obj.petMaterialUID, WireType.SignedVariant, dest);
		WriteField(3, obj.isFixedEvolution, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 reads the boolean as a plain varint.
	/// </summary>
	private static Proto_PetCombine Read(Proto_PetCombine obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetCombine(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.petUID = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.petMaterialUID = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.isFixedEvolution = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single 32-bit towerId.
	/// </summary>
	private static void Write(Proto_ProductFastSeizerTower obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ProductFastSeizerTower)) ThrowUnexpectedSubtype(typeof(Proto_ProductFastSeizerTower), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads towerId back.
	/// </summary>
	private static Proto_ProductFastSeizerTower Read(Proto_ProductFastSeizerTower obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ProductFastSeizerTower(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId is skipped when 0, as in the heal result.
	/// </summary>
	private static void Write(Proto_ProductFastSeizerTowerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ProductFastSeizerTowerResult)) ThrowUnexpectedSubtype(typeof(Proto_ProductFastSeizerTowerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.towerId != 0) WriteField(3, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Three cases, mirroring the writer.
	/// </summary>
	private static Proto_ProductFastSeizerTowerResult Read(Proto_ProductFastSeizerTowerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ProductFastSeizerTowerResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single 64-bit guildUid.
	/// </summary>
	private static void Write(Proto_SeizerHeartBit obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SeizerHeartBit)) ThrowUnexpectedSubtype(typeof(Proto_SeizerHeartBit), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads guildUid with ReadInt64.
	/// </summary>
	private static Proto_SeizerHeartBit Read(Proto_SeizerHeartBit obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SeizerHeartBit(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Three repeated message fields after the notifications, written in number order: towerDonate,
	/// then the two donate-member lists.
	/// </summary>
	private static void Write(Proto_SeizerHeartBitResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SeizerHeartBitResult)) ThrowUnexpectedSubtype(typeof(Proto_SeizerHeartBitResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.towerDonate, dest, Write);
		WriteList(4, obj.myTowerDonateMember, dest, Write);
		WriteList(5, obj.otherTowerDonateMember, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 4 and 5 use the same element reader, so an entry's list is decided only by its field
	/// number.
	/// </summary>
	private static Proto_SeizerHeartBitResult Read(Proto_SeizerHeartBitResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SeizerHeartBitResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.towerDonate = ReadList<GuildSeizerTowerDonate>(source, Read); break;
				case 4: obj.myTowerDonateMember = ReadList<GuildSeizerTowerDonateMember>(source, Read); break;
				case 5: obj.otherTowerDonateMember = ReadList<GuildSeizerTowerDonateMember>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId and arrayIndex, both 32-bit.
	/// </summary>
	private static void Write(Proto_SellSeizerHirePet obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SellSeizerHirePet)) ThrowUnexpectedSubtype(typeof(Proto_SellSeizerHirePet), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.arrayIndex, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the two indices back.
	/// </summary>
	private static Proto_SellSeizerHirePet Read(Proto_SellSeizerHirePet obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SellSeizerHirePet(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.arrayIndex = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_SellSeizerHirePetResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SellSeizerHirePetResult)) ThrowUnexpectedSubtype(typeof(Proto_SellSeizerHirePetResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the two result fields.
	/// </summary>
	private static Proto_SellSeizerHirePetResult Read(Proto_SellSeizerHirePetResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SellSeizerHirePetResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUid and party are 64-bit; towerId and dummyUseSec are 32-bit.
	/// </summary>
	private static void Write(Proto_StartUnderAttackSeizer obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_StartUnderAttackSeizer)) ThrowUnexpectedSubtype(typeof(Proto_StartUnderAttackSeizer), obj.GetType());
		WriteField(1, obj.characterUid, WireType.SignedVariant, dest);
		WriteField(2, obj.towerId, WireType.SignedVariant, dest);
		WriteField(3, obj.party, WireType.SignedVariant, dest);
		WriteField(4, obj.dummyUseSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 reads party with ReadInt64 and case 4 dummyUseSec with ReadInt32, matching the
	/// writer.
	/// </summary>
	private static Proto_StartUnderAttackSeizer Read(Proto_StartUnderAttackSeizer obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_StartUnderAttackSeizer(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.party = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.dummyUseSec = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// token is skipped at 0; partyPet is a single nested message, left out when null.
	/// </summary>
	private static void Write(Proto_StartUnderAttackSeizerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_StartUnderAttackSeizerResult)) ThrowUnexpectedSubtype(typeof(Proto_StartUnderAttackSeizerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.token != 0) WriteField(3, obj.token, WireType.SignedVariant, dest);
		WriteField(4, obj.partyPet, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// partyPet is merged into any existing object through ReadField.
	/// </summary>
	private static Proto_StartUnderAttackSeizerResult Read(Proto_StartUnderAttackSeizerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_StartUnderAttackSeizerResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.partyPet = ReadField(obj.partyPet, source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// playerKeyInvite goes through the string-list overload, so null entries are sent as "".
	/// </summary>
	private static void Write(Proto_TakeEventReward obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeEventReward)) ThrowUnexpectedSubtype(typeof(Proto_TakeEventReward), obj.GetType());
		WriteField(1, obj.eventType, WireType.SignedVariant, dest);
		WriteList(2, obj.playerKeyInvite, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 2 reads the strings with the String wire type hint and rebuilds the list.
	/// </summary>
	private static Proto_TakeEventReward Read(Proto_TakeEventReward obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeEventReward(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.eventType = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.playerKeyInvite = ReadList(source, WireType.String, s => s.ReadString()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// eventType, itemIndex and itemCount are each skipped when 0.
	/// </summary>
	private static void Write(Proto_TakeEventRewardResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeEventRewardResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeEventRewardResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.eventType != 0) WriteField(3, obj.eventType, WireType.SignedVariant, dest);
		if (obj.itemIndex != 0) WriteField(4, obj.itemIndex, WireType.SignedVariant, dest);
		if (obj.itemCount != 0) WriteField(5, obj.itemCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Absent reward fields keep their defaults.
	/// </summary>
	private static Proto_TakeEventRewardResult Read(Proto_TakeEventRewardResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeEventRewardResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.eventType = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.itemIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.itemCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No mapped fields; only extension data is written.
	/// </summary>
	private static void Write(Proto_TakeFlatRateReward obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeFlatRateReward)) ThrowUnexpectedSubtype(typeof(Proto_TakeFlatRateReward), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The payload is kept whole as extension data.
	/// </summary>
	private static Proto_TakeFlatRateReward Read(Proto_TakeFlatRateReward obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeFlatRateReward(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_TakeFlatRateRewardResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeFlatRateRewardResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeFlatRateRewardResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the two result fields.
	/// </summary>
	private static Proto_TakeFlatRateRewardResult Read(Proto_TakeFlatRateRewardResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeFlatRateRewardResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No mapped fields; only extension data is written.
	/// </summary>
	private static void Write(Proto_TakeGoogleGift obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeGoogleGift)) ThrowUnexpectedSubtype(typeof(Proto_TakeGoogleGift), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// All fields become extension data.
	/// </summary>
	private static Proto_TakeGoogleGift Read(Proto_TakeGoogleGift obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeGoogleGift(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// googleGiftCount and googleGiftUpdateDate are skipped at 0; the date is 64-bit.
	/// </summary>
	private static void Write(Proto_TakeGoogleGiftResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeGoogleGiftResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeGoogleGiftResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.googleGiftCount != 0) WriteField(3, obj.googleGiftCount, WireType.SignedVariant, dest);
		if (obj.googleGiftUpdateDate != 0) WriteField(4, obj.googleGiftUpdateDate, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 4 reads the date with ReadInt64.
	/// </summary>
	private static Proto_TakeGoogleGiftResult Read(Proto_TakeGoogleGiftResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeGoogleGiftResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.googleGiftCount = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.googleGiftUpdateDate = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// A single 32-bit questId.
	/// </summary>
	private static void Write(Proto_TakeGoogleQuestReward obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeGoogleQuestReward)) ThrowUnexpectedSubtype(typeof(Proto_TakeGoogleQuestReward), obj.GetType());
		WriteField(1, obj.questId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads questId with the zigzag hint.
	/// </summary>
	private static Proto_TakeGoogleQuestReward Read(Proto_TakeGoogleQuestReward obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeGoogleQuestReward(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.questId = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_TakeGoogleQuestRewardResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeGoogleQuestRewardResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeGoogleQuestRewardResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the two result fields.
	/// </summary>
	private static Proto_TakeGoogleQuestRewardResult Read(Proto_TakeGoogleQuestRewardResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeGoogleQuestRewardResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId as 32-bit; isUseGem is always written, 0 for false.
	/// </summary>
	private static void Write(Proto_UpgradeSeizerTower obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpgradeSeizerTower)) ThrowUnexpectedSubtype(typeof(Proto_UpgradeSeizerTower), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.isUseGem, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 2 reads isUseGem as a plain boolean varint.
	/// </summary>
	private static Proto_UpgradeSeizerTower Read(Proto_UpgradeSeizerTower obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpgradeSeizerTower(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.isUseGem = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCode plus notifications.
	/// </summary>
	private static void Write(Proto_UpgradeSeizerTowerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpgradeSeizerTowerResult)) ThrowUnexpectedSubtype(typeof(Proto_UpgradeSeizerTowerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Rebuilds the two result fields.
	/// </summary>
	private static Proto_UpgradeSeizerTowerResult Read(Proto_UpgradeSeizerTowerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpgradeSeizerTowerResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUid as 64-bit; itemIndex and growthCount as 32-bit.
	/// </summary>
	private static void Write(Proto_UpgradeUniqueItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpgradeUniqueItem)) ThrowUnexpectedSubtype(typeof(Proto_UpgradeUniqueItem), obj.GetType());
		WriteField(1, obj.characterUid, WireType.SignedVariant, dest);
		WriteField(2, obj.itemIndex, WireType.SignedVariant, dest);
		WriteField(3, obj.growthCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the three fields with the writer's widths.
	/// </summary>
	private static Proto_UpgradeUniqueItem Read(Proto_UpgradeUniqueItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpgradeUniqueItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.itemIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.growthCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// addExp is written only when non-zero.
	/// </summary>
	private static void Write(Proto_UpgradeUniqueItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpgradeUniqueItemResult)) ThrowUnexpectedSubtype(typeof(Proto_UpgradeUniqueItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.addExp != 0) WriteField(3, obj.addExp, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 3 leaves addExp at its default.
	/// </summary>
	private static Proto_UpgradeUniqueItemResult Read(Proto_UpgradeUniqueItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpgradeUniqueItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.addExp = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// No mapped fields; only extension data is written.
	/// </summary>
	private static void Write(Proto_UserWithdraw obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UserWithdraw)) ThrowUnexpectedSubtype(typeof(Proto_UserWithdraw), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Twenty fields. Cases 14, 15, 17 and 18 are unpacked 32-bit lists, each replaced by a new
	/// list built from its run of consecutive entries.
	/// </summary>
	private static SeizerBattleLog Read(SeizerBattleLog obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerBattleLog(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.logIndex = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.battleDate = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.towerLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.battleState = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.resourceId = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.mithril = ReadInt32(source, WireType.SignedVariant); break;
				case 8: obj.resource = ReadInt32(source, WireType.SignedVariant); break;
				case 9: obj.trophy = ReadInt32(source, WireType.SignedVariant); break;
				case 10: obj.fromUid = ReadInt64(source, WireType.SignedVariant); break;
				case 11: obj.fromMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 12: obj.fromKaoNick = source.ReadString(); break;
				case 13: obj.fromCharacterIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 14: obj.fromPetId = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				case 15: obj.fromPetState = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				case 16: obj.toUserUid = ReadInt64(source, WireType.SignedVariant); break;
				case 17: obj.toPetId = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				case 18: obj.toPetState = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				case 19: obj.isUseTowerGuard = ReadInt32(source, WireType.SignedVariant); break;
				case 20: obj.isRevenge = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// rank, guildMark, guildMemberCount and totalTrophy are 32-bit; guildName is left out when
	/// null.
	/// </summary>
	private static void Write(SeizerMarkGuildRankerInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerMarkGuildRankerInfo)) ThrowUnexpectedSubtype(typeof(SeizerMarkGuildRankerInfo), obj.GetType());
		WriteField(1, obj.rank, WireType.SignedVariant, dest);
		WriteField(2, obj.guildMark, WireType.SignedVariant, dest);
		WriteField(3, obj.guildName, dest);
		WriteField(4, obj.guildMemberCount, WireType.SignedVariant, dest);
		WriteField(5, obj.totalTrophy, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the writer; all numeric fields are 32-bit here.
	/// </summary>
	private static SeizerMarkGuildRankerInfo Read(SeizerMarkGuildRankerInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerMarkGuildRankerInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.rank = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.guildMark = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.guildName = source.ReadString(); break;
				case 4: obj.guildMemberCount = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.totalTrophy = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId is the only 64-bit field; nick is left out when null.
	/// </summary>
	private static void Write(SeizerMarkRankerInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerMarkRankerInfo)) ThrowUnexpectedSubtype(typeof(SeizerMarkRankerInfo), obj.GetType());
		WriteField(1, obj.rank, WireType.SignedVariant, dest);
		WriteField(2, obj.userId, WireType.SignedVariant, dest);
		WriteField(3, obj.nick, dest);
		WriteField(4, obj.seizerMarkGrade, WireType.SignedVariant, dest);
		WriteField(5, obj.point, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 2 reads userId with ReadInt64.
	/// </summary>
	private static SeizerMarkRankerInfo Read(SeizerMarkRankerInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerMarkRankerInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.rank = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.userId = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.nick = source.ReadString(); break;
				case 4: obj.seizerMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.point = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUid and petUID are 64-bit; arrayIndex is 32-bit.
	/// </summary>
	private static void Write(SeizerPartyPet obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerPartyPet)) ThrowUnexpectedSubtype(typeof(SeizerPartyPet), obj.GetType());
		WriteField(1, obj.characterUid, WireType.SignedVariant, dest);
		WriteField(2, obj.arrayIndex, WireType.SignedVariant, dest);
		WriteField(3, obj.petUID, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the three fields back with matching widths.
	/// </summary>
	private static SeizerPartyPet Read(SeizerPartyPet obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerPartyPet(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.arrayIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.petUID = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId and defenceCount, both 32-bit.
	/// </summary>
	private static void Write(SeizerRankTower obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerRankTower)) ThrowUnexpectedSubtype(typeof(SeizerRankTower), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.defenceCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Two cases, mirroring the writer.
	/// </summary>
	private static SeizerRankTower Read(SeizerRankTower obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerRankTower(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.defenceCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// rank and point are 32-bit; nick is left out when null.
	/// </summary>
	private static void Write(SeizerRankTowerRankerInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerRankTowerRankerInfo)) ThrowUnexpectedSubtype(typeof(SeizerRankTowerRankerInfo), obj.GetType());
		WriteField(1, obj.rank, WireType.SignedVariant, dest);
		WriteField(2, obj.nick, dest);
		WriteField(3, obj.point, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the three fields back.
	/// </summary>
	private static SeizerRankTowerRankerInfo Read(SeizerRankTowerRankerInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerRankTowerRankerInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.rank = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.nick = source.ReadString(); break;
				case 3: obj.point = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Ten fields always written. petStar and the four dates are 64-bit; towerId, state, level,
	/// productResource and guardCount are 32-bit.
	/// </summary>
	private static void Write(SeizerTower obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerTower)) ThrowUnexpectedSubtype(typeof(SeizerTower), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.state, WireType.SignedVariant, dest);
		WriteField(3, obj.level, WireType.SignedVariant, dest);
		WriteField(4, obj.petStar, WireType.SignedVariant, dest);
		WriteField(5, obj.productResource, WireType.SignedVariant, dest);
		WriteField(6, obj.productDate, WireType.SignedVariant, dest);
		WriteField(7, obj.productFastDateStart, WireType.SignedVariant, dest);
		WriteField(8, obj.productFastDateEnd, WireType.SignedVariant, dest);
		WriteField(9, obj.underAttackDate, WireType.SignedVariant, dest);
		WriteField(10, obj.guardCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 4, 6, 7, 8 and 9 use ReadInt64, matching the 64-bit writes.
	/// </summary>
	private static SeizerTower Read(SeizerTower obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerTower(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.state = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.level = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.petStar = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.productResource = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.productDate = ReadInt64(source, WireType.SignedVariant); break;
				case 7: obj.productFastDateStart = ReadInt64(source, WireType.SignedVariant); break;
				case 8: obj.productFastDateEnd = ReadInt64(source, WireType.SignedVariant); break;
				case 9: obj.underAttackDate = ReadInt64(source, WireType.SignedVariant); break;
				case 10: obj.guardCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// petUID is 64-bit; towerId, arrayIndex, petIndex and enchantLevel are 32-bit.
	/// </summary>
	private static void Write(SeizerTowerPet obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SeizerTowerPet)) ThrowUnexpectedSubtype(typeof(SeizerTowerPet), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.arrayIndex, WireType.SignedVariant, dest);
		WriteField(3, obj.petUID, WireType.SignedVariant, dest);
		WriteField(4, obj.petIndex, WireType.SignedVariant, dest);
		WriteField(5, obj.enchantLevel, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 3 reads petUID with ReadInt64.
	/// </summary>
	private static SeizerTowerPet Read(SeizerTowerPet obj, ProtoReader source)
	{
		if (obj == null) { obj = new SeizerTowerPet(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.arrayIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.petUID = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.petIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.enchantLevel = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userUid and lastLoginPassSec are 64-bit; nickName and playerKey are strings left out when
	/// null.
	/// </summary>
	private static void Write(SimpleBuddyInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SimpleBuddyInfo)) ThrowUnexpectedSubtype(typeof(SimpleBuddyInfo), obj.GetType());
		WriteField(1, obj.userUid, WireType.SignedVariant, dest);
		WriteField(2, obj.nickName, dest);
		WriteField(3, obj.playerKey, dest);
		WriteField(4, obj.lastLoginPassSec, WireType.SignedVariant, dest);
		WriteField(5, obj.seizerMarkGrade, WireType.SignedVariant, dest);
		WriteField(6, obj.seizerTrophy, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Read as the nested field 3 of Proto_FindBuddyResult.
	/// </summary>
	private static SimpleBuddyInfo Read(SimpleBuddyInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new SimpleBuddyInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.nickName = source.ReadString(); break;
				case 3: obj.playerKey = source.ReadString(); break;
				case 4: obj.lastLoginPassSec = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.seizerMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.seizerTrophy = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// itemIndex and itemCount, both 32-bit and always written.
	/// </summary>
	private static void Write(SimpleItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SimpleItem)) ThrowUnexpectedSubtype(typeof(SimpleItem), obj.GetType());
		WriteField(1, obj.itemIndex, WireType.SignedVariant, dest);
		WriteField(2, obj.itemCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Two cases, mirroring the writer.
	/// </summary>
	private static SimpleItem Read(SimpleItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new SimpleItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.itemIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.itemCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Four 32-bit fields, always written.
	/// </summary>
	private static void Write(SimplePetInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SimplePetInfo)) ThrowUnexpectedSubtype(typeof(SimplePetInfo), obj.GetType());
		WriteField(1, obj.arrayIndex, WireType.SignedVariant, dest);
		WriteField(2, obj.petIndex, WireType.SignedVariant, dest);
		WriteField(3, obj.petLevel, WireType.SignedVariant, dest);
		WriteField(4, obj.enchantLevel, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the four fields back.
	/// </summary>
	private static SimplePetInfo Read(SimplePetInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new SimplePetInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.arrayIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.petIndex = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.petLevel = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.enchantLevel = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId and rankTime are 64-bit; rank and point are 32-bit; nick is a string.
	/// </summary>
	private static void Write(UnlimitedRankerInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(UnlimitedRankerInfo)) ThrowUnexpectedSubtype(typeof(UnlimitedRankerInfo), obj.GetType());
		WriteField(1, obj.userId, WireType.SignedVariant, dest);
		WriteField(2, obj.nick, dest);
		WriteField(3, obj.rank, WireType.SignedVariant, dest);
		WriteField(4, obj.point, WireType.SignedVariant, dest);
		WriteField(5, obj.rankTime, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 1 and 5 use ReadInt64, matching the writer.
	/// </summary>
	private static UnlimitedRankerInfo Read(UnlimitedRankerInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new UnlimitedRankerInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.nick = source.ReadString(); break;
				case 3: obj.rank = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.point = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.rankTime = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// The buff values are 32-bit and their time fields 64-bit. A left time of -1 goes out as the
	/// single byte 1.
	/// </summary>
	private static void Write(UserInfoBuff obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(UserInfoBuff)) ThrowUnexpectedSubtype(typeof(UserInfoBuff), obj.GetType());
		WriteField(1, obj.expC, WireType.SignedVariant, dest);
		WriteField(2, obj.expCLeftTime, WireType.SignedVariant, dest);
		WriteField(3, obj.eventBuff, WireType.SignedVariant, dest);
		WriteField(4, obj.eventBuffLeftTime, WireType.SignedVariant, dest);
		WriteField(5, obj.eventBuffCooltime, WireType.SignedVariant, dest);
		WriteField(6, obj.guildBuff, WireType.SignedVariant, dest);
		WriteField(7, obj.guildBuffLeftTime, WireType.SignedVariant, dest);
		WriteField(8, obj.guildBuffCooltime, WireType.SignedVariant, dest);
		WriteField(9, obj.manageBuff, WireType.SignedVariant, dest);
		WriteField(10, obj.manageBuffLeftTime, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Even cases 2, 4, 6 and 8 do not share one width: 6 is 32-bit while 2, 4 and 8 are 64-bit, so
	/// each case follows its own writer line.
	/// </summary>
	private static UserInfoBuff Read(UserInfoBuff obj, ProtoReader source)
	{
		if (obj == null) { obj = new UserInfoBuff(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.expC = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.expCLeftTime = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.eventBuff = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.eventBuffLeftTime = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.eventBuffCooltime = ReadInt64(source, WireType.SignedVariant); break;
				case 6: obj.guildBuff = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.guildBuffLeftTime = ReadInt64(source, WireType.SignedVariant); break;
				case 8: obj.guildBuffCooltime = ReadInt64(source, WireType.SignedVariant); break;
				case 9: obj.manageBuff = ReadInt32(source, WireType.SignedVariant); break;
				case 10: obj.manageBuffLeftTime = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Fourteen fields; the counts are 32-bit, while the dates, tutorialBit, clientSave and the
	/// reward values in fields 1 and 3 are 64-bit.
	/// </summary>
	private static void Write(UserInfoEtc obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(UserInfoEtc)) ThrowUnexpectedSubtype(typeof(UserInfoEtc), obj.GetType());
		WriteField(1, obj.rewardOfDays, WireType.SignedVariant, dest);
		WriteField(2, obj.rewardOfDaysCount, WireType.SignedVariant, dest);
		WriteField(3, obj.rewardOfEvent, WireType.SignedVariant, dest);
		WriteField(4, obj.rewardOfMercenary, WireType.SignedVariant, dest);
		WriteField(5, obj.seasonInviteCount, WireType.SignedVariant, dest);
		WriteField(6, obj.dailyInviteCount, WireType.SignedVariant, dest);
		WriteField(7, obj.dailyInviteLastUpdateDate, WireType.SignedVariant, dest);
		WriteField(8, obj.eventBit, WireType.SignedVariant, dest);
		WriteField(9, obj.tutorialBit, WireType.SignedVariant, dest);
		WriteField(10, obj.googleGiftCount, WireType.SignedVariant, dest);
		WriteField(11, obj.googleGiftUpdateDate, WireType.SignedVariant, dest);
		WriteField(12, obj.lastLoginTime, WireType.SignedVariant, dest);
		WriteField(13, obj.clientSave, WireType.SignedVariant, dest);
		WriteField(14, obj.buddyUpdateTime, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 1, 3, 7, 9, 11, 12, 13 and 14 use ReadInt64.
	/// </summary>
	private static UserInfoEtc Read(UserInfoEtc obj, ProtoReader source)
	{
		if (obj == null) { obj = new UserInfoEtc(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.rewardOfDays = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.rewardOfDaysCount = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.rewardOfEvent = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.rewardOfMercenary = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.seasonInviteCount = ReadInt32(source, WireType.SignedVariant); break;
				case 6: obj.dailyInviteCount = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.dailyInviteLastUpdateDate = ReadInt64(source, WireType.SignedVariant); break;
				case 8: obj.eventBit = ReadInt32(source, WireType.SignedVariant); break;
				case 9: obj.tutorialBit = ReadInt64(source, WireType.SignedVariant); break;
				case 10: obj.googleGiftCount = ReadInt32(source, WireType.SignedVariant); break;
				case 11: obj.googleGiftUpdateDate = ReadInt64(source, WireType.SignedVariant); break;
				case 12: obj.lastLoginTime = ReadInt64(source, WireType.SignedVariant); break;
				case 13: obj.clientSave = ReadInt64(source, WireType.SignedVariant); break;
				case 14: obj.buddyUpdateTime = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// questClearNo goes out as raw bytes through the byte[] overload and is left out when null;
	/// the pet and character uids are 64-bit.
	/// </summary>
	private static void Write(UserInfoGame obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(UserInfoGame)) ThrowUnexpectedSubtype(typeof(UserInfoGame), obj.GetType());
		WriteField(1, obj.questClearNo, dest);
		WriteField(2, obj.questPet1, WireType.SignedVariant, dest);
		WriteField(3, obj.questPet2, WireType.SignedVariant, dest);
		WriteField(4, obj.questPet3, WireType.SignedVariant, dest);
		WriteField(5, obj.leaderCharacterUID, WireType.SignedVariant, dest);
		WriteField(6, obj.questHeaderPetUID, WireType.SignedVariant, dest);
		WriteField(7, obj.petPvpHeaderPetUID, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Mirrors the writer, with field 1 read as a byte block.
	/// </summary>
	private static UserInfoGame Read(UserInfoGame obj, ProtoReader source)
	{
		if (obj == null) { obj = new UserInfoGame(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				// Passing null to AppendBytes yields a new array, so a repeated field 1 keeps only
				// its last occurrence instead of concatenating.
				case 1: obj.questClearNo = ProtoReader.AppendBytes(null, source); break;
				case 2: obj.questPet1 = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.questPet2 = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.questPet3 = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.leaderCharacterUID = ReadInt64(source, WireType.SignedVariant); break;
				case 6: obj.questHeaderPetUID = ReadInt64(source, WireType.SignedVariant); break;
				case 7: obj.petPvpHeaderPetUID = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// SignedVariant here gives the same encoding as the ZigZag format on UserInfoGuild's
	/// attribute, so -1 becomes varint 1 either way.
	/// </summary>
	private static void Write(UserInfoGuild obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(UserInfoGuild)) ThrowUnexpectedSubtype(typeof(UserInfoGuild), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Read as nested field 8 of Proto_GetUserInfoResult.
	/// </summary>
	private static UserInfoGuild Read(UserInfoGuild obj, ProtoReader source)
	{
		if (obj == null) { obj = new UserInfoGuild(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}
}
