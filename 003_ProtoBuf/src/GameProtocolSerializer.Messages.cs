/*
 * Reads and writes request and result messages by hand against protobuf-net's ProtoWriter and
 * ProtoReader, with one Write and one Read overload per class that the key table finds by exact
 * parameter type. Every Write rejects derived instances, emits its fields in ascending number
 * through the field helpers, and ends with any extension data kept from an earlier read. Every
 * Read creates and notes a new object when given null, then loops over field headers until the
 * reader reports none, assigning known numbers and keeping unknown ones as extension data. Each
 * result class starts with a result code at field 1 and a notify list at field 2. Its other
 * scalars are written only when non-zero, true or non-empty, while request scalars are always
 * written.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using net.fenreto.dreamc.proto;

// Read/Write for the requests and results that no other piece holds, in the style of GameProtocolSerializer.Client.cs
// and with its field helpers. Each pair follows the field numbers and data formats of its class in 002.
public sealed partial class GameProtocolSerializer : TypeModel
{
	/// <summary>
	/// Base_Result holds only the two fields every result here starts with. The exact GetType
	/// comparison, rather than an is test, means a subclass instance reaches ThrowUnexpectedSubtype
	/// before any field is written.
	/// </summary>
	private static void Write(Base_Result obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Base_Result)) ThrowUnexpectedSubtype(typeof(Base_Result), obj.GetType());
		// resultCode goes out even when 0, unlike the optional result fields of other classes.
		// Under SignedVariant, -1 is sent as zigzag 1 and 1 as 2.
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		// The compiler picks the NotifyInfo overload of Write from the list's element type, so
		// each entry is written with that type's own field layout.
		WriteList(2, obj.notifyList, dest, Write);
		// Fields this class does not know, kept by Read during an earlier decode, are appended
		// last, after the numbered fields.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Passing null asks for a fresh object. Passing an existing one fills it in place, so any
	/// field absent from the input keeps the value it already had.
	/// </summary>
	private static Base_Result Read(Base_Result obj, ProtoReader source)
	{
		// NoteObject is given the new object before any of its fields are read.
		if (obj == null) { obj = new Base_Result(); ProtoReader.NoteObject(obj, source); }
		int field;
		// ReadFieldHeader returns 0 at the end of this message, which ends the loop. A field
		// number repeated in the input is simply assigned again, so the last scalar wins.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				// The wire type must match the one Write used: a zigzag 1 read as a plain varint
				// would give 1 instead of -1.
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				// Unknown numbers are stored rather than dropped, so the matching Write can emit
				// them again unchanged.
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// isAccept is written only when true and joinTime only when non-zero, so false and 0 are
	/// carried by absence. Read then leaves those members as the object held them.
	/// </summary>
	private static void Write(Proto_AcceptGuildJoinRequestResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_AcceptGuildJoinRequestResult)) ThrowUnexpectedSubtype(typeof(Proto_AcceptGuildJoinRequestResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.isAccept) WriteField(3, obj.isAccept, dest);
		if (obj.joinTime != 0) WriteField(4, obj.joinTime, WireType.SignedVariant, dest);
		WriteList(5, obj.userUidList, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// joinTime and each element of userUidList are 64-bit zigzag values, matching Write. Field 5
	/// assigns the list that ReadList returns to userUidList.
	/// </summary>
	private static Proto_AcceptGuildJoinRequestResult Read(Proto_AcceptGuildJoinRequestResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_AcceptGuildJoinRequestResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.isAccept = source.ReadBoolean(); break;
				case 4: obj.joinTime = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.userUidList = ReadList(source, WireType.SignedVariant, s => s.ReadInt64()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// As a request, both fields are written even when false or 0, so the receiver always sees
	/// isAccept and guildUid explicitly.
	/// </summary>
	private static void Write(Proto_AcceptInviteGuild obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_AcceptInviteGuild)) ThrowUnexpectedSubtype(typeof(Proto_AcceptInviteGuild), obj.GetType());
		WriteField(1, obj.isAccept, dest);
		WriteField(2, obj.guildUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// guildUid is read as 64-bit zigzag. A guildUid of -3 travels as 5 and decodes to -3 only
	/// because both overloads name SignedVariant.
	/// </summary>
	private static Proto_AcceptInviteGuild Read(Proto_AcceptInviteGuild obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_AcceptInviteGuild(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.isAccept = source.ReadBoolean(); break;
				case 2: obj.guildUid = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Fields 3 and 4 are omitted for false and 0. With isAccept true and rejoinLeftSec 0, only
	/// field 3 follows the result code and notify list.
	/// </summary>
	private static void Write(Proto_AcceptInviteGuildResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_AcceptInviteGuildResult)) ThrowUnexpectedSubtype(typeof(Proto_AcceptInviteGuildResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.isAccept) WriteField(3, obj.isAccept, dest);
		if (obj.rejoinLeftSec != 0) WriteField(4, obj.rejoinLeftSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// rejoinLeftSec is a 64-bit member read as zigzag, as Write sends it. A missing field 4 leaves
	/// it unchanged.
	/// </summary>
	private static Proto_AcceptInviteGuildResult Read(Proto_AcceptInviteGuildResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_AcceptInviteGuildResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.isAccept = source.ReadBoolean(); break;
				case 4: obj.rejoinLeftSec = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// storeType, marketID and userIp are written unconditionally; marketID is zigzag, so a small
	/// negative id still takes one byte.
	/// </summary>
	private static void Write(Proto_BillingInit obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BillingInit)) ThrowUnexpectedSubtype(typeof(Proto_BillingInit), obj.GetType());
		WriteField(1, obj.storeType, dest);
		WriteField(2, obj.marketID, WireType.SignedVariant, dest);
		WriteField(3, obj.userIp, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 1 and 3 are both strings. Swapping their numbers in only one of the two overloads
	/// would put storeType into userIp on the other side.
	/// </summary>
	private static Proto_BillingInit Read(Proto_BillingInit obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BillingInit(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.storeType = source.ReadString(); break;
				case 2: obj.marketID = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.userIp = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// itemIndex uses plain Variant, so indexes 0 to 127 take one byte and 128 to 16383 take two.
	/// </summary>
	private static void Write(Proto_BuyItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BuyItem)) ThrowUnexpectedSubtype(typeof(Proto_BuyItem), obj.GetType());
		WriteField(1, obj.itemIndex, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Only field 1 is known; anything else in this message lands in extension data.
	/// </summary>
	private static Proto_BuyItem Read(Proto_BuyItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BuyItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.itemIndex = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// This result writes resultCode as a plain varint, unlike the zigzag results before it. index
	/// is omitted when 0.
	/// </summary>
	private static void Write(Proto_BuyItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BuyItemResult)) ThrowUnexpectedSubtype(typeof(Proto_BuyItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.index != 0) WriteField(3, obj.index, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Both ints are read as plain varints to mirror Write. An index of 0 cannot be told apart from
	/// an absent field 3.
	/// </summary>
	private static Proto_BuyItemResult Read(Proto_BuyItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BuyItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.index = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// All four numbers go out as zigzag even when 0, so a request with towerId 0 still carries
	/// field 1.
	/// </summary>
	private static void Write(Proto_BuySeizerHirePet obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BuySeizerHirePet)) ThrowUnexpectedSubtype(typeof(Proto_BuySeizerHirePet), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.grade, WireType.SignedVariant, dest);
		WriteField(3, obj.num, WireType.SignedVariant, dest);
		WriteField(4, obj.buyCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 1 to 4 map to towerId, grade, num and buyCount in that order. Zigzag keeps small
	/// negatives to one byte, for example -1 as 1.
	/// </summary>
	private static Proto_BuySeizerHirePet Read(Proto_BuySeizerHirePet obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BuySeizerHirePet(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.grade = ReadInt32(source, WireType.SignedVariant); break;
				case 3: obj.num = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.buyCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// buyCount is dropped when 0. buyPetId is a list of 32-bit ints, each zigzag-encoded.
	/// </summary>
	private static void Write(Proto_BuySeizerHirePetResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BuySeizerHirePetResult)) ThrowUnexpectedSubtype(typeof(Proto_BuySeizerHirePetResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.buyCount != 0) WriteField(3, obj.buyCount, WireType.SignedVariant, dest);
		WriteList(4, obj.buyPetId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 4 uses ReadInt32 for its elements, matching the int list Write sends. The whole list
	/// is assigned from what ReadList returns.
	/// </summary>
	private static Proto_BuySeizerHirePetResult Read(Proto_BuySeizerHirePetResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BuySeizerHirePetResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.buyCount = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.buyPetId = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Both zigzag ints are always written, so a buyCount of 0 is sent as an explicit field 2.
	/// </summary>
	private static void Write(Proto_BuySeizerTowerGuard obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BuySeizerTowerGuard)) ThrowUnexpectedSubtype(typeof(Proto_BuySeizerTowerGuard), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		WriteField(2, obj.buyCount, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A message holding only field 2 leaves towerId as the object already had it.
	/// </summary>
	private static Proto_BuySeizerTowerGuard Read(Proto_BuySeizerTowerGuard obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BuySeizerTowerGuard(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.buyCount = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Has the same two fields as Base_Result but its own exact-type check. It writes them itself
	/// and never calls Base_Result's overload.
	/// </summary>
	private static void Write(Proto_BuySeizerTowerGuardResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_BuySeizerTowerGuardResult)) ThrowUnexpectedSubtype(typeof(Proto_BuySeizerTowerGuardResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Creates a Proto_BuySeizerTowerGuardResult rather than a Base_Result, though fields 1 and 2
	/// decode the same way.
	/// </summary>
	private static Proto_BuySeizerTowerGuardResult Read(Proto_BuySeizerTowerGuardResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_BuySeizerTowerGuardResult(); ProtoReader.NoteObject(obj, source); }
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
	/// Both uids are 64-bit values written as plain varints, even when 0.
	/// </summary>
	private static void Write(Proto_CombineItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_CombineItem)) ThrowUnexpectedSubtype(typeof(Proto_CombineItem), obj.GetType());
		WriteField(1, obj.itemUid, WireType.Variant, dest);
		WriteField(2, obj.materialItemUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// itemUid and materialItemUid are read with ReadInt64 under Variant. A uid of 300 takes two
	/// bytes on the wire.
	/// </summary>
	private static Proto_CombineItem Read(Proto_CombineItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_CombineItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.itemUid = ReadInt64(source, WireType.Variant); break;
				case 2: obj.materialItemUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields, with resultCode as a plain varint.
	/// </summary>
	private static void Write(Proto_CombineItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_CombineItemResult)) ThrowUnexpectedSubtype(typeof(Proto_CombineItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 or any higher number ends up in extension data, since only 1 and 2 have cases.
	/// </summary>
	private static Proto_CombineItemResult Read(Proto_CombineItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_CombineItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// itemIndex and itemCount are written even when 0, so a count of 0 still reaches the receiver
	/// as field 2.
	/// </summary>
	private static void Write(Proto_DeleteMaterialItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_DeleteMaterialItem)) ThrowUnexpectedSubtype(typeof(Proto_DeleteMaterialItem), obj.GetType());
		WriteField(1, obj.itemIndex, WireType.Variant, dest);
		WriteField(2, obj.itemCount, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Both values are 32-bit plain varints, read in the order Write emits them, though the switch
	/// accepts either order.
	/// </summary>
	private static Proto_DeleteMaterialItem Read(Proto_DeleteMaterialItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_DeleteMaterialItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.itemIndex = ReadInt32(source, WireType.Variant); break;
				case 2: obj.itemCount = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// sellGold is omitted when 0, so Read cannot tell a zero sale from a missing field.
	/// </summary>
	private static void Write(Proto_DeleteMaterialItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_DeleteMaterialItemResult)) ThrowUnexpectedSubtype(typeof(Proto_DeleteMaterialItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.sellGold != 0) WriteField(3, obj.sellGold, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// When field 3 is absent, sellGold keeps the value it had on the object passed in or
	/// constructed here.
	/// </summary>
	private static Proto_DeleteMaterialItemResult Read(Proto_DeleteMaterialItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_DeleteMaterialItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.sellGold = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// The single itemUid comes first at field 1. It is followed by materialItemUid, a list of
	/// 64-bit plain varints at field 2.
	/// </summary>
	private static void Write(Proto_EnchantItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantItem)) ThrowUnexpectedSubtype(typeof(Proto_EnchantItem), obj.GetType());
		WriteField(1, obj.itemUid, WireType.Variant, dest);
		WriteList(2, obj.materialItemUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 is read as a 64-bit list, and the list returned replaces whatever obj held.
	/// </summary>
	private static Proto_EnchantItem Read(Proto_EnchantItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.itemUid = ReadInt64(source, WireType.Variant); break;
				case 2: obj.materialItemUid = ReadList(source, WireType.Variant, s => s.ReadInt64()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// isSuccess is sent only when true, so a false value leaves field 3 out entirely.
	/// </summary>
	private static void Write(Proto_EnchantItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EnchantItemResult)) ThrowUnexpectedSubtype(typeof(Proto_EnchantItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.isSuccess) WriteField(3, obj.isSuccess, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 3 leaves isSuccess as the object already held it.
	/// </summary>
	private static Proto_EnchantItemResult Read(Proto_EnchantItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EnchantItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.isSuccess = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// UID and itemUid are 64-bit and equipSlot is 32-bit. isEquip is written even when false, so a
	/// false isEquip is still an explicit field 4.
	/// </summary>
	private static void Write(Proto_EquipCharacterItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EquipCharacterItem)) ThrowUnexpectedSubtype(typeof(Proto_EquipCharacterItem), obj.GetType());
		WriteField(1, obj.UID, WireType.Variant, dest);
		WriteField(2, obj.equipSlot, WireType.Variant, dest);
		WriteField(3, obj.itemUid, WireType.Variant, dest);
		WriteField(4, obj.isEquip, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 4 is read with ReadBoolean, and the other three fields use plain varints, matching
	/// Write.
	/// </summary>
	private static Proto_EquipCharacterItem Read(Proto_EquipCharacterItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EquipCharacterItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.UID = ReadInt64(source, WireType.Variant); break;
				case 2: obj.equipSlot = ReadInt32(source, WireType.Variant); break;
				case 3: obj.itemUid = ReadInt64(source, WireType.Variant); break;
				case 4: obj.isEquip = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields. A negative resultCode under plain Variant would take
	/// ten bytes, as protobuf sign-extends an int32 to 64 bits.
	/// </summary>
	private static void Write(Proto_EquipCharacterItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EquipCharacterItemResult)) ThrowUnexpectedSubtype(typeof(Proto_EquipCharacterItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads resultCode as a plain varint to match Write. Reading it as zigzag would turn a sent 2
	/// into 1.
	/// </summary>
	private static Proto_EquipCharacterItemResult Read(Proto_EquipCharacterItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EquipCharacterItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Uses the same four-field layout and wire types as EquipCharacterItem, but checks against its
	/// own class.
	/// </summary>
	private static void Write(Proto_EquipPetItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EquipPetItem)) ThrowUnexpectedSubtype(typeof(Proto_EquipPetItem), obj.GetType());
		WriteField(1, obj.UID, WireType.Variant, dest);
		WriteField(2, obj.equipSlot, WireType.Variant, dest);
		WriteField(3, obj.itemUid, WireType.Variant, dest);
		WriteField(4, obj.isEquip, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes to Proto_EquipPetItem. A payload from the character-item request would decode here
	/// field for field, because the numbers and types coincide.
	/// </summary>
	private static Proto_EquipPetItem Read(Proto_EquipPetItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EquipPetItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.UID = ReadInt64(source, WireType.Variant); break;
				case 2: obj.equipSlot = ReadInt32(source, WireType.Variant); break;
				case 3: obj.itemUid = ReadInt64(source, WireType.Variant); break;
				case 4: obj.isEquip = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only resultCode and notifyList; resultCode goes out even when 0.
	/// </summary>
	private static void Write(Proto_EquipPetItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_EquipPetItemResult)) ThrowUnexpectedSubtype(typeof(Proto_EquipPetItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A fresh object is created only when the caller passes null; otherwise fields 1 and 2
	/// overwrite the existing members.
	/// </summary>
	private static Proto_EquipPetItemResult Read(Proto_EquipPetItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_EquipPetItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildName is the only field and is written without a guard, unlike the optional strings in
	/// result classes.
	/// </summary>
	private static void Write(Proto_FindGuild obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindGuild)) ThrowUnexpectedSubtype(typeof(Proto_FindGuild), obj.GetType());
		WriteField(1, obj.guildName, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read with ReadString; any other number goes to extension data.
	/// </summary>
	private static Proto_FindGuild Read(Proto_FindGuild obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindGuild(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildName = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildInfo at field 3 is a nested message written through the compiler-chosen Write overload
	/// for its type. Unlike the scalar result fields, it has no guard here.
	/// </summary>
	private static void Write(Proto_FindGuildResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindGuildResult)) ThrowUnexpectedSubtype(typeof(Proto_FindGuildResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteField(3, obj.guildInfo, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 hands the current guildInfo and the nested Read overload to ReadField, then stores
	/// whatever comes back.
	/// </summary>
	private static Proto_FindGuildResult Read(Proto_FindGuildResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindGuildResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.guildInfo = ReadField(obj.guildInfo, source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUid, revengeUserUid and revengeLogIndex are 64-bit zigzag values, followed by the
	/// isStart bool. All four are written even when 0 or false.
	/// </summary>
	private static void Write(Proto_FindPlunderSeizer obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindPlunderSeizer)) ThrowUnexpectedSubtype(typeof(Proto_FindPlunderSeizer), obj.GetType());
		WriteField(1, obj.characterUid, WireType.SignedVariant, dest);
		WriteField(2, obj.revengeUserUid, WireType.SignedVariant, dest);
		WriteField(3, obj.revengeLogIndex, WireType.SignedVariant, dest);
		WriteField(4, obj.isStart, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The three uids are read with ReadInt64. Reading one with ReadInt32 would cut off values
	/// beyond the 32-bit range.
	/// </summary>
	private static Proto_FindPlunderSeizer Read(Proto_FindPlunderSeizer obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindPlunderSeizer(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUid = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.revengeUserUid = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.revengeLogIndex = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.isStart = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Of fields 3 to 13, all but plunderTower and plunderTowerPet are guarded. Numbers are dropped
	/// at 0, and nickName and plunderPlayerKey are dropped when equal to "".
	/// </summary>
	private static void Write(Proto_FindPlunderSeizerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FindPlunderSeizerResult)) ThrowUnexpectedSubtype(typeof(Proto_FindPlunderSeizerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.token != 0) WriteField(3, obj.token, WireType.SignedVariant, dest);
		if (obj.nickName != "") WriteField(4, obj.nickName, dest);
		if (obj.plunderUserId != 0) WriteField(5, obj.plunderUserId, WireType.SignedVariant, dest);
		if (obj.plunderMarkGrade != 0) WriteField(6, obj.plunderMarkGrade, WireType.SignedVariant, dest);
		if (obj.plunderResourceId != 0) WriteField(7, obj.plunderResourceId, WireType.SignedVariant, dest);
		if (obj.plunderMithril != 0) WriteField(8, obj.plunderMithril, WireType.SignedVariant, dest);
		if (obj.plunderTrophy != 0) WriteField(9, obj.plunderTrophy, WireType.SignedVariant, dest);
		// plunderTower is one nested message; plunderTowerPet at field 11 is a list of them
		// through the same kind of helper.
		WriteField(10, obj.plunderTower, dest, Write);
		WriteList(11, obj.plunderTowerPet, dest, Write);
		if (obj.plunderPlayerKey != "") WriteField(12, obj.plunderPlayerKey, dest);
		// plunderLocalTime is 32-bit, unlike the 64-bit token and plunderUserId.
		if (obj.plunderLocalTime != 0) WriteField(13, obj.plunderLocalTime, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields may arrive in any order, and each case sets only its own member. A message holding
	/// just fields 1 and 10 fills resultCode and plunderTower and leaves the rest as they were.
	/// </summary>
	private static Proto_FindPlunderSeizerResult Read(Proto_FindPlunderSeizerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FindPlunderSeizerResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.nickName = source.ReadString(); break;
				case 5: obj.plunderUserId = ReadInt64(source, WireType.SignedVariant); break;
				case 6: obj.plunderMarkGrade = ReadInt32(source, WireType.SignedVariant); break;
				case 7: obj.plunderResourceId = ReadInt32(source, WireType.SignedVariant); break;
				case 8: obj.plunderMithril = ReadInt32(source, WireType.SignedVariant); break;
				case 9: obj.plunderTrophy = ReadInt32(source, WireType.SignedVariant); break;
				// The current plunderTower is handed to ReadField with the nested Read overload,
				// and the returned object is stored.
				case 10: obj.plunderTower = ReadField(obj.plunderTower, source, Read); break;
				// Field 11 decodes a list of Pet through the Pet overload of Read, the element
				// type Write used.
				case 11: obj.plunderTowerPet = ReadList<Pet>(source, Read); break;
				case 12: obj.plunderPlayerKey = source.ReadString(); break;
				case 13: obj.plunderLocalTime = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// token and party are 64-bit and dummyUseSec is 32-bit, all zigzag. The two reward flags are
	/// written even when false.
	/// </summary>
	private static void Write(Proto_FinishBattleSeizer obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishBattleSeizer)) ThrowUnexpectedSubtype(typeof(Proto_FinishBattleSeizer), obj.GetType());
		WriteField(1, obj.token, WireType.SignedVariant, dest);
		WriteField(2, obj.isMonsterReward, dest);
		WriteField(3, obj.isBossReward, dest);
		WriteField(4, obj.party, WireType.SignedVariant, dest);
		WriteField(5, obj.dummyUseSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 4 is 64-bit and field 5 is 32-bit, matching Write. Mixing up their read widths would
	/// truncate party.
	/// </summary>
	private static Proto_FinishBattleSeizer Read(Proto_FinishBattleSeizer obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishBattleSeizer(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.isMonsterReward = source.ReadBoolean(); break;
				case 3: obj.isBossReward = source.ReadBoolean(); break;
				case 4: obj.party = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.dummyUseSec = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields, with resultCode as zigzag.
	/// </summary>
	private static void Write(Proto_FinishBattleSeizerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishBattleSeizerResult)) ThrowUnexpectedSubtype(typeof(Proto_FinishBattleSeizerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Both known fields come first in Write, but this loop accepts them in any order.
	/// </summary>
	private static Proto_FinishBattleSeizerResult Read(Proto_FinishBattleSeizerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishBattleSeizerResult(); ProtoReader.NoteObject(obj, source); }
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
	/// point is a 32-bit plain varint and token a 64-bit one. isWin is always present, so a false
	/// isWin is sent as field 3 set to false.
	/// </summary>
	private static void Write(Proto_FinishPetPvp obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishPetPvp)) ThrowUnexpectedSubtype(typeof(Proto_FinishPetPvp), obj.GetType());
		WriteField(1, obj.point, WireType.Variant, dest);
		WriteField(2, obj.token, WireType.Variant, dest);
		WriteField(3, obj.isWin, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 is read as a bool and fields 1 and 2 as plain varints of 32 and 64 bits.
	/// </summary>
	private static Proto_FinishPetPvp Read(Proto_FinishPetPvp obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishPetPvp(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.point = ReadInt32(source, WireType.Variant); break;
				case 2: obj.token = ReadInt64(source, WireType.Variant); break;
				case 3: obj.isWin = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only resultCode and notifyList, with resultCode as zigzag.
	/// </summary>
	private static void Write(Proto_FinishRankBattleSeizerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishRankBattleSeizerResult)) ThrowUnexpectedSubtype(typeof(Proto_FinishRankBattleSeizerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Nothing beyond fields 1 and 2 is decoded into members; anything else is kept as extension
	/// data.
	/// </summary>
	private static Proto_FinishRankBattleSeizerResult Read(Proto_FinishRankBattleSeizerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishRankBattleSeizerResult(); ProtoReader.NoteObject(obj, source); }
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
	/// Has the same shape as FinishBattleSeizer without isMonsterReward, so every later field moves
	/// down one: party is field 3 here, not 4.
	/// </summary>
	private static void Write(Proto_FinishUnderAttackSeizer obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishUnderAttackSeizer)) ThrowUnexpectedSubtype(typeof(Proto_FinishUnderAttackSeizer), obj.GetType());
		WriteField(1, obj.token, WireType.SignedVariant, dest);
		WriteField(2, obj.isBossReward, dest);
		WriteField(3, obj.party, WireType.SignedVariant, dest);
		WriteField(4, obj.dummyUseSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Feeding a FinishBattleSeizer payload to this method would put its isMonsterReward into
	/// isBossReward, because both use field 2.
	/// </summary>
	private static Proto_FinishUnderAttackSeizer Read(Proto_FinishUnderAttackSeizer obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishUnderAttackSeizer(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 2: obj.isBossReward = source.ReadBoolean(); break;
				case 3: obj.party = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.dummyUseSec = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields under zigzag.
	/// </summary>
	private static void Write(Proto_FinishUnderAttackSeizerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishUnderAttackSeizerResult)) ThrowUnexpectedSubtype(typeof(Proto_FinishUnderAttackSeizerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Creates the result object only when none is supplied, then reads the shared two fields.
	/// </summary>
	private static Proto_FinishUnderAttackSeizerResult Read(Proto_FinishUnderAttackSeizerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishUnderAttackSeizerResult(); ProtoReader.NoteObject(obj, source); }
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
	/// Numbering starts at 2 and field 1 is not written, so token is field 2 and mobKillGold is
	/// field 5.
	/// </summary>
	private static void Write(Proto_FinishUnlimited obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishUnlimited)) ThrowUnexpectedSubtype(typeof(Proto_FinishUnlimited), obj.GetType());
		WriteField(2, obj.token, WireType.SignedVariant, dest);
		WriteField(3, obj.finishRound, WireType.SignedVariant, dest);
		WriteField(4, obj.point, WireType.SignedVariant, dest);
		WriteField(5, obj.mobKillGold, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Has no case 1, so a field 1 in the input is kept in extension data rather than assigned.
	/// </summary>
	private static Proto_FinishUnlimited Read(Proto_FinishUnlimited obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishUnlimited(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 2: obj.token = ReadInt64(source, WireType.SignedVariant); break;
				case 3: obj.finishRound = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.point = ReadInt32(source, WireType.SignedVariant); break;
				case 5: obj.mobKillGold = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Fields 3 to 12 are each skipped at 0 or false. Fields 13 and 14 are written as two
	/// independent lists, and nothing here keeps their lengths equal.
	/// </summary>
	private static void Write(Proto_FinishUnlimitedResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_FinishUnlimitedResult)) ThrowUnexpectedSubtype(typeof(Proto_FinishUnlimitedResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.finishRound != 0) WriteField(3, obj.finishRound, WireType.Variant, dest);
		if (obj.point != 0) WriteField(4, obj.point, WireType.Variant, dest);
		if (obj.rewardGold != 0) WriteField(5, obj.rewardGold, WireType.Variant, dest);
		if (obj.maxPoint != 0) WriteField(6, obj.maxPoint, WireType.Variant, dest);
		if (obj.maxRound != 0) WriteField(7, obj.maxRound, WireType.Variant, dest);
		if (obj.totalCount != 0) WriteField(8, obj.totalCount, WireType.Variant, dest);
		if (obj.totalPoint != 0) WriteField(9, obj.totalPoint, WireType.Variant, dest);
		if (obj.totalRanking != 0) WriteField(10, obj.totalRanking, WireType.Variant, dest);
		if (obj.totalRatio != 0) WriteField(11, obj.totalRatio, WireType.Variant, dest);
		if (obj.isSeasonClear) WriteField(12, obj.isSeasonClear, dest);
		// Item ids and their counts travel as two separate repeated fields. Any pairing by index
		// is left to the code that builds and reads them.
		WriteList(13, obj.joinRewardItemId, WireType.Variant, dest);
		WriteList(14, obj.joinRewardItemCount, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every numeric member here is a 32-bit plain varint; field 12 is the only bool.
	/// </summary>
	private static Proto_FinishUnlimitedResult Read(Proto_FinishUnlimitedResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_FinishUnlimitedResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.finishRound = ReadInt32(source, WireType.Variant); break;
				case 4: obj.point = ReadInt32(source, WireType.Variant); break;
				case 5: obj.rewardGold = ReadInt32(source, WireType.Variant); break;
				case 6: obj.maxPoint = ReadInt32(source, WireType.Variant); break;
				case 7: obj.maxRound = ReadInt32(source, WireType.Variant); break;
				case 8: obj.totalCount = ReadInt32(source, WireType.Variant); break;
				case 9: obj.totalPoint = ReadInt32(source, WireType.Variant); break;
				case 10: obj.totalRanking = ReadInt32(source, WireType.Variant); break;
				case 11: obj.totalRatio = ReadInt32(source, WireType.Variant); break;
				case 12: obj.isSeasonClear = source.ReadBoolean(); break;
				case 13: obj.joinRewardItemId = ReadList(source, WireType.Variant, s => s.ReadInt32()); break;
				case 14: obj.joinRewardItemCount = ReadList(source, WireType.Variant, s => s.ReadInt32()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Has no fields of its own, so the output is only the extension data the object carries, which
	/// is zero bytes when it carries none.
	/// </summary>
	private static void Write(Proto_GetAchieve obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetAchieve)) ThrowUnexpectedSubtype(typeof(Proto_GetAchieve), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The switch has only a default, so every field in the input is kept as extension data.
	/// </summary>
	private static Proto_GetAchieve Read(Proto_GetAchieve obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetAchieve(); ProtoReader.NoteObject(obj, source); }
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
	/// daliyClearLeftTime and weeklyClearLeftTime are 64-bit zigzag values skipped at 0.
	/// achieveList is a nested list written through the Achieve overload.
	/// </summary>
	private static void Write(Proto_GetAchieveResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetAchieveResult)) ThrowUnexpectedSubtype(typeof(Proto_GetAchieveResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.daliyClearLeftTime != 0) WriteField(3, obj.daliyClearLeftTime, WireType.SignedVariant, dest);
		if (obj.weeklyClearLeftTime != 0) WriteField(4, obj.weeklyClearLeftTime, WireType.SignedVariant, dest);
		WriteList(5, obj.achieveList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 5 decodes Achieve elements. The two left times are read as 64-bit to match their
	/// Write.
	/// </summary>
	private static Proto_GetAchieveResult Read(Proto_GetAchieveResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetAchieveResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.daliyClearLeftTime = ReadInt64(source, WireType.SignedVariant); break;
				case 4: obj.weeklyClearLeftTime = ReadInt64(source, WireType.SignedVariant); break;
				case 5: obj.achieveList = ReadList<Achieve>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userUid is a 64-bit plain varint and kaoNick is a string; both are written even when 0 or
	/// empty.
	/// </summary>
	private static void Write(Proto_GetBuddyHomeUserInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetBuddyHomeUserInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetBuddyHomeUserInfo), obj.GetType());
		WriteField(1, obj.userUid, WireType.Variant, dest);
		WriteField(2, obj.kaoNick, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// kaoNick is read with ReadString and userUid with ReadInt64 under Variant.
	/// </summary>
	private static Proto_GetBuddyHomeUserInfo Read(Proto_GetBuddyHomeUserInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetBuddyHomeUserInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userUid = ReadInt64(source, WireType.Variant); break;
				case 2: obj.kaoNick = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Has an empty body: only extension data, if any, is emitted.
	/// </summary>
	private static void Write(Proto_GetGameBuddyList obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGameBuddyList)) ThrowUnexpectedSubtype(typeof(Proto_GetGameBuddyList), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Given an empty payload, the loop ends at once and returns the new or passed-in object
	/// unchanged.
	/// </summary>
	private static Proto_GetGameBuddyList Read(Proto_GetGameBuddyList obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGameBuddyList(); ProtoReader.NoteObject(obj, source); }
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
	/// buddyList at field 3 is a list of BuddyInfo written through that type's Write overload.
	/// </summary>
	private static void Write(Proto_GetGameBuddyListResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGameBuddyListResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGameBuddyListResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.buddyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes BuddyInfo elements, and resultCode is a plain varint here.
	/// </summary>
	private static Proto_GetGameBuddyListResult Read(Proto_GetGameBuddyListResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGameBuddyListResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.buddyList = ReadList<BuddyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Has no numbered fields, so the message is just its extension data.
	/// </summary>
	private static void Write(Proto_GetGuildBuff obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildBuff)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildBuff), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field in the input goes to extension data, since there is no numbered case.
	/// </summary>
	private static Proto_GetGuildBuff Read(Proto_GetGuildBuff obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildBuff(); ProtoReader.NoteObject(obj, source); }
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
	/// buffIndex is a zigzag int dropped at 0, so a buffIndex of 0 is carried by the absence of
	/// field 3.
	/// </summary>
	private static void Write(Proto_GetGuildBuffResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildBuffResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildBuffResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.buffIndex != 0) WriteField(3, obj.buffIndex, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// An absent field 3 leaves buffIndex as the object held it. For a fresh object that is
	/// whatever its constructor set.
	/// </summary>
	private static Proto_GetGuildBuffResult Read(Proto_GetGuildBuffResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildBuffResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.buffIndex = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only extension data; the request carries no fields of its own.
	/// </summary>
	private static void Write(Proto_GetGuildInfoForMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildInfoForMember)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildInfoForMember), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every incoming field is kept as extension data, none is assigned.
	/// </summary>
	private static Proto_GetGuildInfoForMember Read(Proto_GetGuildInfoForMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildInfoForMember(); ProtoReader.NoteObject(obj, source); }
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
	/// memberInfo and guildInfo are two nested messages at fields 3 and 4, each written without a
	/// guard.
	/// </summary>
	private static void Write(Proto_GetGuildInfoForMemberResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildInfoForMemberResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildInfoForMemberResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteField(3, obj.memberInfo, dest, Write);
		WriteField(4, obj.guildInfo, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Each nested field hands its current value to ReadField on its own, so a reply with only
	/// field 4 leaves memberInfo untouched.
	/// </summary>
	private static Proto_GetGuildInfoForMemberResult Read(Proto_GetGuildInfoForMemberResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildInfoForMemberResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.memberInfo = ReadField(obj.memberInfo, source, Read); break;
				case 4: obj.guildInfo = ReadField(obj.guildInfo, source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid goes out as zigzag 64-bit even when 0.
	/// </summary>
	private static void Write(Proto_GetGuildInfoForUser obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildInfoForUser)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildInfoForUser), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as zigzag 64-bit, as Write sends it.
	/// </summary>
	private static Proto_GetGuildInfoForUser Read(Proto_GetGuildInfoForUser obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildInfoForUser(); ProtoReader.NoteObject(obj, source); }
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
	/// guildInfo sits at field 3, as in FindGuildResult, and is written with no guard.
	/// </summary>
	private static void Write(Proto_GetGuildInfoForUserResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildInfoForUserResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildInfoForUserResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteField(3, obj.guildInfo, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 passes the existing guildInfo and the nested Read to ReadField.
	/// </summary>
	private static Proto_GetGuildInfoForUserResult Read(Proto_GetGuildInfoForUserResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildInfoForUserResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.guildInfo = ReadField(obj.guildInfo, source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid is zigzag here, so -1 would take one byte rather than ten.
	/// </summary>
	private static void Write(Proto_GetGuildInviteListForMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildInviteListForMember)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildInviteListForMember), obj.GetType());
		WriteField(1, obj.guildUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads guildUid as zigzag 64-bit. A plain-varint reader would turn a sent 4 into 4 rather
	/// than 2.
	/// </summary>
	private static Proto_GetGuildInviteListForMember Read(Proto_GetGuildInviteListForMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildInviteListForMember(); ProtoReader.NoteObject(obj, source); }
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
	/// list at field 3 holds GuildInviteInfoForMember entries, written through their own overload.
	/// </summary>
	private static void Write(Proto_GetGuildInviteListForMemberResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildInviteListForMemberResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildInviteListForMemberResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.list, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes GuildInviteInfoForMember elements, and the returned list replaces obj.list.
	/// </summary>
	private static Proto_GetGuildInviteListForMemberResult Read(Proto_GetGuildInviteListForMemberResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildInviteListForMemberResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.list = ReadList<GuildInviteInfoForMember>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// An empty request; only extension data is written.
	/// </summary>
	private static void Write(Proto_GetGuildJoinListForUser obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildJoinListForUser)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildJoinListForUser), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Has no field cases, so all input becomes extension data.
	/// </summary>
	private static Proto_GetGuildJoinListForUser Read(Proto_GetGuildJoinListForUser obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildJoinListForUser(); ProtoReader.NoteObject(obj, source); }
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
	/// list holds GuildJoinInfoForUser entries, and resultCode is zigzag.
	/// </summary>
	private static void Write(Proto_GetGuildJoinListForUserResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildJoinListForUserResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildJoinListForUserResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.list, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes GuildJoinInfoForUser elements.
	/// </summary>
	private static Proto_GetGuildJoinListForUserResult Read(Proto_GetGuildJoinListForUserResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildJoinListForUserResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.list = ReadList<GuildJoinInfoForUser>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid here is a plain varint, while the invite-list request sends its guildUid as zigzag;
	/// each class must be read by its own overload.
	/// </summary>
	private static void Write(Proto_GetGuildJoinRequestForMember obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildJoinRequestForMember)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildJoinRequestForMember), obj.GetType());
		WriteField(1, obj.guildUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as a plain 64-bit varint to match Write.
	/// </summary>
	private static Proto_GetGuildJoinRequestForMember Read(Proto_GetGuildJoinRequestForMember obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildJoinRequestForMember(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// list holds GuildJoinRequestInfo entries, and resultCode is a plain varint in this result.
	/// </summary>
	private static void Write(Proto_GetGuildJoinRequestForMemberResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildJoinRequestForMemberResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildJoinRequestForMemberResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.list, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes GuildJoinRequestInfo elements through that type's Read overload.
	/// </summary>
	private static Proto_GetGuildJoinRequestForMemberResult Read(Proto_GetGuildJoinRequestForMemberResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildJoinRequestForMemberResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.list = ReadList<GuildJoinRequestInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid is a 64-bit plain varint written even when 0.
	/// </summary>
	private static void Write(Proto_GetGuildMemberList obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildMemberList)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildMemberList), obj.GetType());
		WriteField(1, obj.guildUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Only field 1 is assigned; any other number goes to extension data.
	/// </summary>
	private static Proto_GetGuildMemberList Read(Proto_GetGuildMemberList obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildMemberList(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// memberList at field 3 holds GuildMemberInfo entries.
	/// </summary>
	private static void Write(Proto_GetGuildMemberListResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildMemberListResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildMemberListResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.memberList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes GuildMemberInfo elements, and the returned list replaces memberList.
	/// </summary>
	private static Proto_GetGuildMemberListResult Read(Proto_GetGuildMemberListResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildMemberListResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.memberList = ReadList<GuildMemberInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid goes out as a plain 64-bit varint.
	/// </summary>
	private static void Write(Proto_GetGuildNotifyInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildNotifyInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildNotifyInfo), obj.GetType());
		WriteField(1, obj.guildUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the single guildUid field.
	/// </summary>
	private static Proto_GetGuildNotifyInfo Read(Proto_GetGuildNotifyInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildNotifyInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// The two update times are 64-bit and dropped at 0. isExistGuildJoin is written only when
	/// true.
	/// </summary>
	private static void Write(Proto_GetGuildNotifyInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildNotifyInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildNotifyInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.memberUpdateTime != 0) WriteField(3, obj.memberUpdateTime, WireType.Variant, dest);
		if (obj.noticeUpdateTime != 0) WriteField(4, obj.noticeUpdateTime, WireType.Variant, dest);
		if (obj.isExistGuildJoin) WriteField(5, obj.isExistGuildJoin, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 3 and 4 use ReadInt64; reading them as 32-bit would cut off any time beyond the int
	/// range.
	/// </summary>
	private static Proto_GetGuildNotifyInfoResult Read(Proto_GetGuildNotifyInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildNotifyInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.memberUpdateTime = ReadInt64(source, WireType.Variant); break;
				case 4: obj.noticeUpdateTime = ReadInt64(source, WireType.Variant); break;
				case 5: obj.isExistGuildJoin = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUids is the only field, a list of 64-bit plain varints.
	/// </summary>
	private static void Write(Proto_GetGuildSimpleInfoList obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildSimpleInfoList)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildSimpleInfoList), obj.GetType());
		WriteList(1, obj.guildUids, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// An absent field 1 leaves guildUids as it was; it is not replaced by an empty list here.
	/// </summary>
	private static Proto_GetGuildSimpleInfoList Read(Proto_GetGuildSimpleInfoList obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildSimpleInfoList(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUids = ReadList(source, WireType.Variant, s => s.ReadInt64()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// list at field 3 holds GuildSimpleInfo entries.
	/// </summary>
	private static void Write(Proto_GetGuildSimpleInfoListResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetGuildSimpleInfoListResult)) ThrowUnexpectedSubtype(typeof(Proto_GetGuildSimpleInfoListResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.list, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes GuildSimpleInfo elements through the matching Read overload.
	/// </summary>
	private static Proto_GetGuildSimpleInfoListResult Read(Proto_GetGuildSimpleInfoListResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetGuildSimpleInfoListResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.list = ReadList<GuildSimpleInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes nothing but extension data.
	/// </summary>
	private static void Write(Proto_GetMailList obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetMailList)) ThrowUnexpectedSubtype(typeof(Proto_GetMailList), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Has no numbered cases; the object comes back holding only what was kept as extension data.
	/// </summary>
	private static Proto_GetMailList Read(Proto_GetMailList obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetMailList(); ProtoReader.NoteObject(obj, source); }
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
	/// mailList at field 3 holds MailInfo entries, and resultCode is zigzag.
	/// </summary>
	private static void Write(Proto_GetMailListResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetMailListResult)) ThrowUnexpectedSubtype(typeof(Proto_GetMailListResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.mailList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes MailInfo elements, and resultCode is read as zigzag to match.
	/// </summary>
	private static Proto_GetMailListResult Read(Proto_GetMailListResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetMailListResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.mailList = ReadList<MailInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// An empty request body, so only extension data is written.
	/// </summary>
	private static void Write(Proto_GetPetPvpInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPetPvpInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetPetPvpInfo), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field that arrives is stored as extension data.
	/// </summary>
	private static Proto_GetPetPvpInfo Read(Proto_GetPetPvpInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPetPvpInfo(); ProtoReader.NoteObject(obj, source); }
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
	/// Fields 3 to 14 are all optional. rankTime, lastUpdateDate and the two session millisecond
	/// values are 64-bit, the rest 32-bit, and isLastGameWin is the only bool.
	/// </summary>
	private static void Write(Proto_GetPetPvpInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPetPvpInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetPetPvpInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.rank != 0) WriteField(3, obj.rank, WireType.Variant, dest);
		if (obj.rankTime != 0) WriteField(4, obj.rankTime, WireType.Variant, dest);
		if (obj.rankRate != 0) WriteField(5, obj.rankRate, WireType.Variant, dest);
		if (obj.totalCount != 0) WriteField(6, obj.totalCount, WireType.Variant, dest);
		if (obj.petPvpPoint != 0) WriteField(7, obj.petPvpPoint, WireType.Variant, dest);
		if (obj.isLastGameWin) WriteField(8, obj.isLastGameWin, dest);
		if (obj.lastUpdateDate != 0) WriteField(9, obj.lastUpdateDate, WireType.Variant, dest);
		if (obj.oldRank != 0) WriteField(10, obj.oldRank, WireType.Variant, dest);
		if (obj.oldRankRate != 0) WriteField(11, obj.oldRankRate, WireType.Variant, dest);
		if (obj.oldPetPvpPoint != 0) WriteField(12, obj.oldPetPvpPoint, WireType.Variant, dest);
		if (obj.sessionTotalMilliSec != 0) WriteField(13, obj.sessionTotalMilliSec, WireType.Variant, dest);
		if (obj.sessionFinishMilliSecLeft != 0) WriteField(14, obj.sessionFinishMilliSecLeft, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// oldRank, oldRankRate and oldPetPvpPoint sit at 10 to 12 here, after lastUpdateDate. In
	/// GetPvpPetInfoResult the same names are fields 4 to 6.
	/// </summary>
	private static Proto_GetPetPvpInfoResult Read(Proto_GetPetPvpInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPetPvpInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.rank = ReadInt32(source, WireType.Variant); break;
				case 4: obj.rankTime = ReadInt64(source, WireType.Variant); break;
				case 5: obj.rankRate = ReadInt32(source, WireType.Variant); break;
				case 6: obj.totalCount = ReadInt32(source, WireType.Variant); break;
				case 7: obj.petPvpPoint = ReadInt32(source, WireType.Variant); break;
				case 8: obj.isLastGameWin = source.ReadBoolean(); break;
				case 9: obj.lastUpdateDate = ReadInt64(source, WireType.Variant); break;
				case 10: obj.oldRank = ReadInt32(source, WireType.Variant); break;
				case 11: obj.oldRankRate = ReadInt32(source, WireType.Variant); break;
				case 12: obj.oldPetPvpPoint = ReadInt32(source, WireType.Variant); break;
				case 13: obj.sessionTotalMilliSec = ReadInt64(source, WireType.Variant); break;
				case 14: obj.sessionFinishMilliSecLeft = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// startRank is written even when 0, as a plain varint.
	/// </summary>
	private static void Write(Proto_GetPetPvpTotalRanking obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPetPvpTotalRanking)) ThrowUnexpectedSubtype(typeof(Proto_GetPetPvpTotalRanking), obj.GetType());
		WriteField(1, obj.startRank, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as a plain 32-bit varint.
	/// </summary>
	private static Proto_GetPetPvpTotalRanking Read(Proto_GetPetPvpTotalRanking obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPetPvpTotalRanking(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.startRank = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// winningStreak and the two max streaks are 32-bit and lastUpdateDate is 64-bit, all dropped
	/// at 0. isLastGameWin is dropped when false.
	/// </summary>
	private static void Write(Proto_GetPvpInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPvpInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetPvpInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.totalCount != 0) WriteField(3, obj.totalCount, WireType.Variant, dest);
		if (obj.winningStreak != 0) WriteField(4, obj.winningStreak, WireType.Variant, dest);
		if (obj.maxWinningStreak != 0) WriteField(5, obj.maxWinningStreak, WireType.Variant, dest);
		if (obj.isLastGameWin) WriteField(6, obj.isLastGameWin, dest);
		if (obj.oldMaxWinningStreak != 0) WriteField(7, obj.oldMaxWinningStreak, WireType.Variant, dest);
		if (obj.lastUpdateDate != 0) WriteField(8, obj.lastUpdateDate, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 8 is the only 64-bit member, read with ReadInt64 to match Write.
	/// </summary>
	private static Proto_GetPvpInfoResult Read(Proto_GetPvpInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPvpInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.totalCount = ReadInt32(source, WireType.Variant); break;
				case 4: obj.winningStreak = ReadInt32(source, WireType.Variant); break;
				case 5: obj.maxWinningStreak = ReadInt32(source, WireType.Variant); break;
				case 6: obj.isLastGameWin = source.ReadBoolean(); break;
				case 7: obj.oldMaxWinningStreak = ReadInt32(source, WireType.Variant); break;
				case 8: obj.lastUpdateDate = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// isPvp comes first at field 1 and userId second; both are always written.
	/// </summary>
	private static void Write(Proto_GetPvpPetInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPvpPetInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetPvpPetInfo), obj.GetType());
		WriteField(1, obj.isPvp, dest);
		WriteField(2, obj.userId, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// userId is read as a plain 64-bit varint and isPvp with ReadBoolean.
	/// </summary>
	private static Proto_GetPvpPetInfo Read(Proto_GetPvpPetInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPvpPetInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.isPvp = source.ReadBoolean(); break;
				case 2: obj.userId = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// petInfo at field 7 is a list of Pet written without a guard. userId and the old* values are
	/// dropped at 0.
	/// </summary>
	private static void Write(Proto_GetPvpPetInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetPvpPetInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetPvpPetInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.userId != 0) WriteField(3, obj.userId, WireType.Variant, dest);
		if (obj.oldRank != 0) WriteField(4, obj.oldRank, WireType.Variant, dest);
		if (obj.oldRankRate != 0) WriteField(5, obj.oldRankRate, WireType.Variant, dest);
		if (obj.oldPetPvpPoint != 0) WriteField(6, obj.oldPetPvpPoint, WireType.Variant, dest);
		WriteList(7, obj.petInfo, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 7 decodes Pet elements, the same element type as plunderTowerPet.
	/// </summary>
	private static Proto_GetPvpPetInfoResult Read(Proto_GetPvpPetInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetPvpPetInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.userId = ReadInt64(source, WireType.Variant); break;
				case 4: obj.oldRank = ReadInt32(source, WireType.Variant); break;
				case 5: obj.oldRankRate = ReadInt32(source, WireType.Variant); break;
				case 6: obj.oldPetPvpPoint = ReadInt32(source, WireType.Variant); break;
				case 7: obj.petInfo = ReadList<Pet>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// requestCount is written even when 0, as a plain varint.
	/// </summary>
	private static void Write(Proto_GetRecommendBuddyList obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetRecommendBuddyList)) ThrowUnexpectedSubtype(typeof(Proto_GetRecommendBuddyList), obj.GetType());
		WriteField(1, obj.requestCount, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads requestCount as a plain 32-bit varint.
	/// </summary>
	private static Proto_GetRecommendBuddyList Read(Proto_GetRecommendBuddyList obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetRecommendBuddyList(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.requestCount = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId goes out as zigzag even when 0.
	/// </summary>
	private static void Write(Proto_GetSeizerPetInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerPetInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerPetInfo), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as zigzag 32-bit.
	/// </summary>
	private static Proto_GetSeizerPetInfo Read(Proto_GetSeizerPetInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerPetInfo(); ProtoReader.NoteObject(obj, source); }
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
	/// towerId is echoed at field 3 and dropped at 0. towerPetList at field 4 holds SeizerTowerPet
	/// entries.
	/// </summary>
	private static void Write(Proto_GetSeizerPetInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerPetInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerPetInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.towerId != 0) WriteField(3, obj.towerId, WireType.SignedVariant, dest);
		WriteList(4, obj.towerPetList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 4 decodes SeizerTowerPet elements, and towerId keeps its prior value if field 3 is
	/// absent.
	/// </summary>
	private static Proto_GetSeizerPetInfoResult Read(Proto_GetSeizerPetInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerPetInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.towerId = ReadInt32(source, WireType.SignedVariant); break;
				case 4: obj.towerPetList = ReadList<SeizerTowerPet>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// startRank is zigzag here but a plain varint in the pet-pvp and unlimited ranking requests.
	/// </summary>
	private static void Write(Proto_GetSeizerTotalRanking obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerTotalRanking)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerTotalRanking), obj.GetType());
		WriteField(1, obj.startRank, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads startRank as zigzag; a sent 6 decodes to 3.
	/// </summary>
	private static Proto_GetSeizerTotalRanking Read(Proto_GetSeizerTotalRanking obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerTotalRanking(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.startRank = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// rankerList at field 3 holds SeizerMarkRankerInfo entries.
	/// </summary>
	private static void Write(Proto_GetSeizerTotalRankingResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerTotalRankingResult)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerTotalRankingResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.rankerList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes SeizerMarkRankerInfo elements.
	/// </summary>
	private static Proto_GetSeizerTotalRankingResult Read(Proto_GetSeizerTotalRankingResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerTotalRankingResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.rankerList = ReadList<SeizerMarkRankerInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId and towerResource are two zigzag int lists written one after the other. Nothing here
	/// ties their lengths together.
	/// </summary>
	private static void Write(Proto_GetSeizerTowerProduct obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerTowerProduct)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerTowerProduct), obj.GetType());
		WriteList(1, obj.towerId, WireType.SignedVariant, dest);
		WriteList(2, obj.towerResource, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Each list is read into its own member, and the lists returned replace what obj held.
	/// </summary>
	private static Proto_GetSeizerTowerProduct Read(Proto_GetSeizerTowerProduct obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerTowerProduct(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.towerId = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				case 2: obj.towerResource = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields under zigzag.
	/// </summary>
	private static void Write(Proto_GetSeizerTowerProductResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetSeizerTowerProductResult)) ThrowUnexpectedSubtype(typeof(Proto_GetSeizerTowerProductResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads fields 1 and 2 and keeps everything else as extension data.
	/// </summary>
	private static Proto_GetSeizerTowerProductResult Read(Proto_GetSeizerTowerProductResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetSeizerTowerProductResult(); ProtoReader.NoteObject(obj, source); }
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
	/// Its only field is numbered 3; fields 1 and 2 are not used by this class.
	/// </summary>
	private static void Write(Proto_GetUnlimitedCharInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetUnlimitedCharInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetUnlimitedCharInfo), obj.GetType());
		WriteField(3, obj.userId, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Has no cases for 1 or 2, so those numbers would go to extension data.
	/// </summary>
	private static Proto_GetUnlimitedCharInfo Read(Proto_GetUnlimitedCharInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetUnlimitedCharInfo(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 3: obj.userId = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId at field 3 matches the request's field number. characterIndex and characterLevel are
	/// two independent 32-bit lists at 7 and 8.
	/// </summary>
	private static void Write(Proto_GetUnlimitedCharInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetUnlimitedCharInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetUnlimitedCharInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.userId != 0) WriteField(3, obj.userId, WireType.Variant, dest);
		if (obj.oldRank != 0) WriteField(4, obj.oldRank, WireType.Variant, dest);
		if (obj.oldRankRate != 0) WriteField(5, obj.oldRankRate, WireType.Variant, dest);
		if (obj.oldPoint != 0) WriteField(6, obj.oldPoint, WireType.Variant, dest);
		WriteList(7, obj.characterIndex, WireType.Variant, dest);
		WriteList(8, obj.characterLevel, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 7 and 8 are read into separate lists, and no length check links them.
	/// </summary>
	private static Proto_GetUnlimitedCharInfoResult Read(Proto_GetUnlimitedCharInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetUnlimitedCharInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.userId = ReadInt64(source, WireType.Variant); break;
				case 4: obj.oldRank = ReadInt32(source, WireType.Variant); break;
				case 5: obj.oldRankRate = ReadInt32(source, WireType.Variant); break;
				case 6: obj.oldPoint = ReadInt32(source, WireType.Variant); break;
				case 7: obj.characterIndex = ReadList(source, WireType.Variant, s => s.ReadInt32()); break;
				case 8: obj.characterLevel = ReadList(source, WireType.Variant, s => s.ReadInt32()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Only extension data is written for this empty request.
	/// </summary>
	private static void Write(Proto_GetUnlimitedInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetUnlimitedInfo)) ThrowUnexpectedSubtype(typeof(Proto_GetUnlimitedInfo), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every incoming field is kept as extension data.
	/// </summary>
	private static Proto_GetUnlimitedInfo Read(Proto_GetUnlimitedInfo obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetUnlimitedInfo(); ProtoReader.NoteObject(obj, source); }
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
	/// point, maxPoint and maxRound sit at 7 to 9 where GetPetPvpInfoResult has petPvpPoint and
	/// isLastGameWin. That moves lastUpdateDate to 10 and the session times to 14 and 15.
	/// </summary>
	private static void Write(Proto_GetUnlimitedInfoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetUnlimitedInfoResult)) ThrowUnexpectedSubtype(typeof(Proto_GetUnlimitedInfoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.rank != 0) WriteField(3, obj.rank, WireType.Variant, dest);
		if (obj.rankTime != 0) WriteField(4, obj.rankTime, WireType.Variant, dest);
		if (obj.rankRate != 0) WriteField(5, obj.rankRate, WireType.Variant, dest);
		if (obj.totalCount != 0) WriteField(6, obj.totalCount, WireType.Variant, dest);
		if (obj.point != 0) WriteField(7, obj.point, WireType.Variant, dest);
		if (obj.maxPoint != 0) WriteField(8, obj.maxPoint, WireType.Variant, dest);
		if (obj.maxRound != 0) WriteField(9, obj.maxRound, WireType.Variant, dest);
		if (obj.lastUpdateDate != 0) WriteField(10, obj.lastUpdateDate, WireType.Variant, dest);
		if (obj.oldRank != 0) WriteField(11, obj.oldRank, WireType.Variant, dest);
		if (obj.oldRankRate != 0) WriteField(12, obj.oldRankRate, WireType.Variant, dest);
		if (obj.oldPoint != 0) WriteField(13, obj.oldPoint, WireType.Variant, dest);
		if (obj.sessionTotalMilliSec != 0) WriteField(14, obj.sessionTotalMilliSec, WireType.Variant, dest);
		if (obj.sessionFinishMilliSecLeft != 0) WriteField(15, obj.sessionFinishMilliSecLeft, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 4, 10, 14 and 15 are the 64-bit members; the rest are 32-bit plain varints.
	/// </summary>
	private static Proto_GetUnlimitedInfoResult Read(Proto_GetUnlimitedInfoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetUnlimitedInfoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.rank = ReadInt32(source, WireType.Variant); break;
				case 4: obj.rankTime = ReadInt64(source, WireType.Variant); break;
				case 5: obj.rankRate = ReadInt32(source, WireType.Variant); break;
				case 6: obj.totalCount = ReadInt32(source, WireType.Variant); break;
				case 7: obj.point = ReadInt32(source, WireType.Variant); break;
				case 8: obj.maxPoint = ReadInt32(source, WireType.Variant); break;
				case 9: obj.maxRound = ReadInt32(source, WireType.Variant); break;
				case 10: obj.lastUpdateDate = ReadInt64(source, WireType.Variant); break;
				case 11: obj.oldRank = ReadInt32(source, WireType.Variant); break;
				case 12: obj.oldRankRate = ReadInt32(source, WireType.Variant); break;
				case 13: obj.oldPoint = ReadInt32(source, WireType.Variant); break;
				case 14: obj.sessionTotalMilliSec = ReadInt64(source, WireType.Variant); break;
				case 15: obj.sessionFinishMilliSecLeft = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// startRank is a plain varint written even when 0.
	/// </summary>
	private static void Write(Proto_GetUnlimitedTotalRanking obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GetUnlimitedTotalRanking)) ThrowUnexpectedSubtype(typeof(Proto_GetUnlimitedTotalRanking), obj.GetType());
		WriteField(1, obj.startRank, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads startRank as a plain 32-bit varint.
	/// </summary>
	private static Proto_GetUnlimitedTotalRanking Read(Proto_GetUnlimitedTotalRanking obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GetUnlimitedTotalRanking(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.startRank = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// towerId is written as zigzag even when 0.
	/// </summary>
	private static void Write(Proto_GiveUpSeizerRankTower obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GiveUpSeizerRankTower)) ThrowUnexpectedSubtype(typeof(Proto_GiveUpSeizerRankTower), obj.GetType());
		WriteField(1, obj.towerId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as zigzag 32-bit.
	/// </summary>
	private static Proto_GiveUpSeizerRankTower Read(Proto_GiveUpSeizerRankTower obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GiveUpSeizerRankTower(); ProtoReader.NoteObject(obj, source); }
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
	/// Writes only resultCode and notifyList, with resultCode as zigzag.
	/// </summary>
	private static void Write(Proto_GiveUpSeizerRankTowerResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GiveUpSeizerRankTowerResult)) ThrowUnexpectedSubtype(typeof(Proto_GiveUpSeizerRankTowerResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 under zigzag maps a sent 3 back to -2.
	/// </summary>
	private static Proto_GiveUpSeizerRankTowerResult Read(Proto_GiveUpSeizerRankTowerResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GiveUpSeizerRankTowerResult(); ProtoReader.NoteObject(obj, source); }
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
	/// The single member shares its name with the class and goes out as a plain varint even when 0.
	/// </summary>
	private static void Write(Proto_GuildHeartDonation obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GuildHeartDonation)) ThrowUnexpectedSubtype(typeof(Proto_GuildHeartDonation), obj.GetType());
		WriteField(1, obj.guildHeartDonation, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads field 1 as a plain 32-bit varint.
	/// </summary>
	private static Proto_GuildHeartDonation Read(Proto_GuildHeartDonation obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GuildHeartDonation(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildHeartDonation = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildHeartDonation is 32-bit and guildHeartDonationLeftSec is 64-bit; both are dropped at 0.
	/// </summary>
	private static void Write(Proto_GuildHeartDonationResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_GuildHeartDonationResult)) ThrowUnexpectedSubtype(typeof(Proto_GuildHeartDonationResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.guildHeartDonation != 0) WriteField(3, obj.guildHeartDonation, WireType.Variant, dest);
		if (obj.guildHeartDonationLeftSec != 0) WriteField(4, obj.guildHeartDonationLeftSec, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 4 uses ReadInt64, matching the 64-bit left-seconds member.
	/// </summary>
	private static Proto_GuildHeartDonationResult Read(Proto_GuildHeartDonationResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_GuildHeartDonationResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.guildHeartDonation = ReadInt32(source, WireType.Variant); break;
				case 4: obj.guildHeartDonationLeftSec = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userUid and isInvite are both written unconditionally, so a false isInvite is sent as an
	/// explicit field 2.
	/// </summary>
	private static void Write(Proto_InviteGuild obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_InviteGuild)) ThrowUnexpectedSubtype(typeof(Proto_InviteGuild), obj.GetType());
		WriteField(1, obj.userUid, WireType.Variant, dest);
		WriteField(2, obj.isInvite, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// userUid is read as a plain 64-bit varint.
	/// </summary>
	private static Proto_InviteGuild Read(Proto_InviteGuild obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_InviteGuild(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userUid = ReadInt64(source, WireType.Variant); break;
				case 2: obj.isInvite = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Echoes userUid and isInvite at fields 3 and 4, both optional: absent at 0 and at false.
	/// </summary>
	private static void Write(Proto_InviteGuildResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_InviteGuildResult)) ThrowUnexpectedSubtype(typeof(Proto_InviteGuildResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.userUid != 0) WriteField(3, obj.userUid, WireType.Variant, dest);
		if (obj.isInvite) WriteField(4, obj.isInvite, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 4 is a bool and field 3 a 64-bit plain varint, matching Write.
	/// </summary>
	private static Proto_InviteGuildResult Read(Proto_InviteGuildResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_InviteGuildResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.userUid = ReadInt64(source, WireType.Variant); break;
				case 4: obj.isInvite = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// inviteCount is written at field 3, not 1, even when 0.
	/// </summary>
	private static void Write(Proto_InviteKao obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_InviteKao)) ThrowUnexpectedSubtype(typeof(Proto_InviteKao), obj.GetType());
		WriteField(3, obj.inviteCount, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Only field 3 has a case; a field 1 or 2 would go to extension data.
	/// </summary>
	private static Proto_InviteKao Read(Proto_InviteKao obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_InviteKao(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 3: obj.inviteCount = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// inviteCount is also field 3 here but optional, dropped at 0.
	/// </summary>
	private static void Write(Proto_InviteKaoResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_InviteKaoResult)) ThrowUnexpectedSubtype(typeof(Proto_InviteKaoResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.inviteCount != 0) WriteField(3, obj.inviteCount, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 is read as a plain 32-bit varint.
	/// </summary>
	private static Proto_InviteKaoResult Read(Proto_InviteKaoResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_InviteKaoResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.inviteCount = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// An empty request whose output is only extension data.
	/// </summary>
	private static void Write(Proto_ItemInvenExtension obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ItemInvenExtension)) ThrowUnexpectedSubtype(typeof(Proto_ItemInvenExtension), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Has no numbered cases, so all fields become extension data.
	/// </summary>
	private static Proto_ItemInvenExtension Read(Proto_ItemInvenExtension obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ItemInvenExtension(); ProtoReader.NoteObject(obj, source); }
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
	/// itemInvenSize is zigzag and dropped at 0.
	/// </summary>
	private static void Write(Proto_ItemInvenExtensionResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ItemInvenExtensionResult)) ThrowUnexpectedSubtype(typeof(Proto_ItemInvenExtensionResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.itemInvenSize != 0) WriteField(3, obj.itemInvenSize, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 is read as zigzag 32-bit; a missing field leaves itemInvenSize unchanged.
	/// </summary>
	private static Proto_ItemInvenExtensionResult Read(Proto_ItemInvenExtensionResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ItemInvenExtensionResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.itemInvenSize = ReadInt32(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid is a plain 64-bit varint written even when 0.
	/// </summary>
	private static void Write(Proto_JoinGuildImmadiately obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_JoinGuildImmadiately)) ThrowUnexpectedSubtype(typeof(Proto_JoinGuildImmadiately), obj.GetType());
		WriteField(1, obj.guildUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads field 1 with ReadInt64 under Variant.
	/// </summary>
	private static Proto_JoinGuildImmadiately Read(Proto_JoinGuildImmadiately obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_JoinGuildImmadiately(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildName is written only when not equal to "", and rejoinLeftSec only when non-zero.
	/// </summary>
	private static void Write(Proto_JoinGuildImmadiatelyResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_JoinGuildImmadiatelyResult)) ThrowUnexpectedSubtype(typeof(Proto_JoinGuildImmadiatelyResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.guildName != "") WriteField(3, obj.guildName, dest);
		if (obj.rejoinLeftSec != 0) WriteField(4, obj.rejoinLeftSec, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 is read with ReadString and field 4 as a 64-bit plain varint.
	/// </summary>
	private static Proto_JoinGuildImmadiatelyResult Read(Proto_JoinGuildImmadiatelyResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_JoinGuildImmadiatelyResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.guildName = source.ReadString(); break;
				case 4: obj.rejoinLeftSec = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// petUid is a plain 64-bit varint written even when 0.
	/// </summary>
	private static void Write(Proto_PetAwaken obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetAwaken)) ThrowUnexpectedSubtype(typeof(Proto_PetAwaken), obj.GetType());
		WriteField(1, obj.petUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads petUid from field 1.
	/// </summary>
	private static Proto_PetAwaken Read(Proto_PetAwaken obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetAwaken(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.petUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields, with resultCode as a plain varint.
	/// </summary>
	private static void Write(Proto_PetAwakenResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetAwakenResult)) ThrowUnexpectedSubtype(typeof(Proto_PetAwakenResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Creates a new object only for a null argument and reads fields 1 and 2.
	/// </summary>
	private static Proto_PetAwakenResult Read(Proto_PetAwakenResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetAwakenResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only resultCode and notifyList; this type has no other members written here.
	/// </summary>
	private static void Write(Proto_PetCombineResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetCombineResult)) ThrowUnexpectedSubtype(typeof(Proto_PetCombineResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields beyond 2 are kept as extension data rather than assigned.
	/// </summary>
	private static Proto_PetCombineResult Read(Proto_PetCombineResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetCombineResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// petUID goes out as a plain 64-bit varint.
	/// </summary>
	private static void Write(Proto_PetDelete obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetDelete)) ThrowUnexpectedSubtype(typeof(Proto_PetDelete), obj.GetType());
		WriteField(1, obj.petUID, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read into petUID with ReadInt64.
	/// </summary>
	private static Proto_PetDelete Read(Proto_PetDelete obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetDelete(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.petUID = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// sellGold is dropped at 0, as in DeleteMaterialItemResult.
	/// </summary>
	private static void Write(Proto_PetDeleteResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetDeleteResult)) ThrowUnexpectedSubtype(typeof(Proto_PetDeleteResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.sellGold != 0) WriteField(3, obj.sellGold, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 3 leaves sellGold as the object held it.
	/// </summary>
	private static Proto_PetDeleteResult Read(Proto_PetDeleteResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetDeleteResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.sellGold = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Has the same shape as EnchantItem: one 64-bit uid, then a list of 64-bit material uids, all
	/// plain varints.
	/// </summary>
	private static void Write(Proto_PetEnchant obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetEnchant)) ThrowUnexpectedSubtype(typeof(Proto_PetEnchant), obj.GetType());
		WriteField(1, obj.mainPetUID, WireType.Variant, dest);
		WriteList(2, obj.materialPetUID, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 is read as a list of 64-bit values, and the list returned replaces materialPetUID.
	/// </summary>
	private static Proto_PetEnchant Read(Proto_PetEnchant obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetEnchant(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.mainPetUID = ReadInt64(source, WireType.Variant); break;
				case 2: obj.materialPetUID = ReadList(source, WireType.Variant, s => s.ReadInt64()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// isSuccess is written only when true.
	/// </summary>
	private static void Write(Proto_PetEnchantResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetEnchantResult)) ThrowUnexpectedSubtype(typeof(Proto_PetEnchantResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.isSuccess) WriteField(3, obj.isSuccess, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A false isSuccess arrives as a missing field 3 and so leaves the member as it was.
	/// </summary>
	private static Proto_PetEnchantResult Read(Proto_PetEnchantResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetEnchantResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.isSuccess = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// arrayIndex is 32-bit and petUid is 64-bit; both are written even when 0.
	/// </summary>
	private static void Write(Proto_PetEquip obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetEquip)) ThrowUnexpectedSubtype(typeof(Proto_PetEquip), obj.GetType());
		WriteField(1, obj.arrayIndex, WireType.Variant, dest);
		WriteField(2, obj.petUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read with ReadInt32 and field 2 with ReadInt64, both plain varints.
	/// </summary>
	private static Proto_PetEquip Read(Proto_PetEquip obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetEquip(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.arrayIndex = ReadInt32(source, WireType.Variant); break;
				case 2: obj.petUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// pos, petUid and characterUid occupy fields 1 to 3, the same numbers PetUnequip uses for
	/// them.
	/// </summary>
	private static void Write(Proto_PetEquipHeader obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetEquipHeader)) ThrowUnexpectedSubtype(typeof(Proto_PetEquipHeader), obj.GetType());
		WriteField(1, obj.pos, WireType.Variant, dest);
		WriteField(2, obj.petUid, WireType.Variant, dest);
		WriteField(3, obj.characterUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is 32-bit; fields 2 and 3 are 64-bit.
	/// </summary>
	private static Proto_PetEquipHeader Read(Proto_PetEquipHeader obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetEquipHeader(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.pos = ReadInt32(source, WireType.Variant); break;
				case 2: obj.petUid = ReadInt64(source, WireType.Variant); break;
				case 3: obj.characterUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields as plain varints.
	/// </summary>
	private static void Write(Proto_PetEquipHeaderResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetEquipHeaderResult)) ThrowUnexpectedSubtype(typeof(Proto_PetEquipHeaderResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads fields 1 and 2; other numbers go to extension data.
	/// </summary>
	private static Proto_PetEquipHeaderResult Read(Proto_PetEquipHeaderResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetEquipHeaderResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// arrayIndex, petUid and questHeaderPetUid are all optional and dropped at 0; the last two are
	/// 64-bit.
	/// </summary>
	private static void Write(Proto_PetEquipResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetEquipResult)) ThrowUnexpectedSubtype(typeof(Proto_PetEquipResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.arrayIndex != 0) WriteField(3, obj.arrayIndex, WireType.Variant, dest);
		if (obj.petUid != 0) WriteField(4, obj.petUid, WireType.Variant, dest);
		if (obj.questHeaderPetUid != 0) WriteField(5, obj.questHeaderPetUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 4 and 5 use ReadInt64 and field 3 uses ReadInt32.
	/// </summary>
	private static Proto_PetEquipResult Read(Proto_PetEquipResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetEquipResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.arrayIndex = ReadInt32(source, WireType.Variant); break;
				case 4: obj.petUid = ReadInt64(source, WireType.Variant); break;
				case 5: obj.questHeaderPetUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only extension data, having no fields of its own.
	/// </summary>
	private static void Write(Proto_PetInvenExtension obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetInvenExtension)) ThrowUnexpectedSubtype(typeof(Proto_PetInvenExtension), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The loop sends every field to extension data.
	/// </summary>
	private static Proto_PetInvenExtension Read(Proto_PetInvenExtension obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetInvenExtension(); ProtoReader.NoteObject(obj, source); }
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
	/// petInvenSize is a plain varint dropped at 0.
	/// </summary>
	private static void Write(Proto_PetInvenExtensionResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetInvenExtensionResult)) ThrowUnexpectedSubtype(typeof(Proto_PetInvenExtensionResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.petInvenSize != 0) WriteField(3, obj.petInvenSize, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 is read as a plain 32-bit varint.
	/// </summary>
	private static Proto_PetInvenExtensionResult Read(Proto_PetInvenExtensionResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetInvenExtensionResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.petInvenSize = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// All six fields are written unconditionally as plain varints. pos, petUid and characterUid
	/// share field numbers with PetEquipHeader.
	/// </summary>
	private static void Write(Proto_PetUnequip obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetUnequip)) ThrowUnexpectedSubtype(typeof(Proto_PetUnequip), obj.GetType());
		WriteField(1, obj.pos, WireType.Variant, dest);
		WriteField(2, obj.petUid, WireType.Variant, dest);
		WriteField(3, obj.characterUid, WireType.Variant, dest);
		WriteField(4, obj.partyArrayIndex, WireType.Variant, dest);
		WriteField(5, obj.towerId, WireType.Variant, dest);
		WriteField(6, obj.towerArrayIndex, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 2 and 3 are the 64-bit members; the other four are 32-bit.
	/// </summary>
	private static Proto_PetUnequip Read(Proto_PetUnequip obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetUnequip(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.pos = ReadInt32(source, WireType.Variant); break;
				case 2: obj.petUid = ReadInt64(source, WireType.Variant); break;
				case 3: obj.characterUid = ReadInt64(source, WireType.Variant); break;
				case 4: obj.partyArrayIndex = ReadInt32(source, WireType.Variant); break;
				case 5: obj.towerId = ReadInt32(source, WireType.Variant); break;
				case 6: obj.towerArrayIndex = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Numbering skips 3, going from notifyList at 2 to petUid at 4. All five uids are 64-bit and
	/// dropped at 0.
	/// </summary>
	private static void Write(Proto_PetUnequipResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PetUnequipResult)) ThrowUnexpectedSubtype(typeof(Proto_PetUnequipResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.petUid != 0) WriteField(4, obj.petUid, WireType.Variant, dest);
		if (obj.questHeaderPetUid != 0) WriteField(5, obj.questHeaderPetUid, WireType.Variant, dest);
		if (obj.petPvpHeaderPetUid != 0) WriteField(6, obj.petPvpHeaderPetUid, WireType.Variant, dest);
		if (obj.characterUid != 0) WriteField(7, obj.characterUid, WireType.Variant, dest);
		if (obj.seizerPartyPetUid != 0) WriteField(8, obj.seizerPartyPetUid, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Has no case 3, so a field 3 in the input is kept in extension data.
	/// </summary>
	private static Proto_PetUnequipResult Read(Proto_PetUnequipResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PetUnequipResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 4: obj.petUid = ReadInt64(source, WireType.Variant); break;
				case 5: obj.questHeaderPetUid = ReadInt64(source, WireType.Variant); break;
				case 6: obj.petPvpHeaderPetUid = ReadInt64(source, WireType.Variant); break;
				case 7: obj.characterUid = ReadInt64(source, WireType.Variant); break;
				case 8: obj.seizerPartyPetUid = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// clear is a bool at field 1 and token a 64-bit plain varint at field 2, both always written.
	/// </summary>
	private static void Write(Proto_PvpStartInfoClear obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PvpStartInfoClear)) ThrowUnexpectedSubtype(typeof(Proto_PvpStartInfoClear), obj.GetType());
		WriteField(1, obj.clear, dest);
		WriteField(2, obj.token, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read with ReadBoolean and field 2 with ReadInt64.
	/// </summary>
	private static Proto_PvpStartInfoClear Read(Proto_PvpStartInfoClear obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PvpStartInfoClear(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.clear = source.ReadBoolean(); break;
				case 2: obj.token = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only resultCode and notifyList, with resultCode as a plain varint.
	/// </summary>
	private static void Write(Proto_PvpStartInfoClearResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_PvpStartInfoClearResult)) ThrowUnexpectedSubtype(typeof(Proto_PvpStartInfoClearResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the two shared result fields.
	/// </summary>
	private static Proto_PvpStartInfoClearResult Read(Proto_PvpStartInfoClearResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_PvpStartInfoClearResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// donateUserId is 64-bit zigzag, written even when 0.
	/// </summary>
	private static void Write(Proto_ReceiveGuildSeizerTowerDonate obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ReceiveGuildSeizerTowerDonate)) ThrowUnexpectedSubtype(typeof(Proto_ReceiveGuildSeizerTowerDonate), obj.GetType());
		WriteField(1, obj.donateUserId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as zigzag 64-bit.
	/// </summary>
	private static Proto_ReceiveGuildSeizerTowerDonate Read(Proto_ReceiveGuildSeizerTowerDonate obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ReceiveGuildSeizerTowerDonate(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.donateUserId = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// donateInfo at field 3 is one nested message and donateMemberInfo at field 4 a list of them;
	/// neither is guarded.
	/// </summary>
	private static void Write(Proto_ReceiveGuildSeizerTowerDonateResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_ReceiveGuildSeizerTowerDonateResult)) ThrowUnexpectedSubtype(typeof(Proto_ReceiveGuildSeizerTowerDonateResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteField(3, obj.donateInfo, dest, Write);
		WriteList(4, obj.donateMemberInfo, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 merges through ReadField with the existing donateInfo. Field 4 decodes
	/// GuildSeizerTowerDonateMember elements.
	/// </summary>
	private static Proto_ReceiveGuildSeizerTowerDonateResult Read(Proto_ReceiveGuildSeizerTowerDonateResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_ReceiveGuildSeizerTowerDonateResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.donateInfo = ReadField(obj.donateInfo, source, Read); break;
				case 4: obj.donateMemberInfo = ReadList<GuildSeizerTowerDonateMember>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId is a plain 64-bit varint written even when 0.
	/// </summary>
	private static void Write(Proto_RemoveBuddy obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_RemoveBuddy)) ThrowUnexpectedSubtype(typeof(Proto_RemoveBuddy), obj.GetType());
		WriteField(1, obj.userId, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads field 1 into userId with ReadInt64.
	/// </summary>
	private static Proto_RemoveBuddy Read(Proto_RemoveBuddy obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_RemoveBuddy(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields under plain Variant.
	/// </summary>
	private static void Write(Proto_RemoveBuddyResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_RemoveBuddyResult)) ThrowUnexpectedSubtype(typeof(Proto_RemoveBuddyResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields other than 1 and 2 are kept as extension data.
	/// </summary>
	private static Proto_RemoveBuddyResult Read(Proto_RemoveBuddyResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_RemoveBuddyResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userId, playerKey and isRequest are all written without guards, so a false isRequest is an
	/// explicit field 3.
	/// </summary>
	private static void Write(Proto_RequestBuddy obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_RequestBuddy)) ThrowUnexpectedSubtype(typeof(Proto_RequestBuddy), obj.GetType());
		WriteField(1, obj.userId, WireType.Variant, dest);
		WriteField(2, obj.playerKey, dest);
		WriteField(3, obj.isRequest, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 is a string, read with ReadString, between a 64-bit field and a bool.
	/// </summary>
	private static Proto_RequestBuddy Read(Proto_RequestBuddy obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_RequestBuddy(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userId = ReadInt64(source, WireType.Variant); break;
				case 2: obj.playerKey = source.ReadString(); break;
				case 3: obj.isRequest = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only resultCode and notifyList.
	/// </summary>
	private static void Write(Proto_RequestBuddyResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_RequestBuddyResult)) ThrowUnexpectedSubtype(typeof(Proto_RequestBuddyResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads resultCode as a plain varint to match Write.
	/// </summary>
	private static Proto_RequestBuddyResult Read(Proto_RequestBuddyResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_RequestBuddyResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid is 64-bit and isRequest is a bool; both are always written.
	/// </summary>
	private static void Write(Proto_RequestJoinGuild obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_RequestJoinGuild)) ThrowUnexpectedSubtype(typeof(Proto_RequestJoinGuild), obj.GetType());
		WriteField(1, obj.guildUid, WireType.Variant, dest);
		WriteField(2, obj.isRequest, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 uses ReadInt64 and field 2 uses ReadBoolean.
	/// </summary>
	private static Proto_RequestJoinGuild Read(Proto_RequestJoinGuild obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_RequestJoinGuild(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildUid = ReadInt64(source, WireType.Variant); break;
				case 2: obj.isRequest = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildUid, isRequest and rejoinLeftSec are all optional: dropped at 0 or false.
	/// </summary>
	private static void Write(Proto_RequestJoinGuildResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_RequestJoinGuildResult)) ThrowUnexpectedSubtype(typeof(Proto_RequestJoinGuildResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.guildUid != 0) WriteField(3, obj.guildUid, WireType.Variant, dest);
		if (obj.isRequest) WriteField(4, obj.isRequest, dest);
		if (obj.rejoinLeftSec != 0) WriteField(5, obj.rejoinLeftSec, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 3 and 5 are 64-bit plain varints and field 4 is a bool.
	/// </summary>
	private static Proto_RequestJoinGuildResult Read(Proto_RequestJoinGuildResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_RequestJoinGuildResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.guildUid = ReadInt64(source, WireType.Variant); break;
				case 4: obj.isRequest = source.ReadBoolean(); break;
				case 5: obj.rejoinLeftSec = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUID is a plain 64-bit varint written even when 0.
	/// </summary>
	private static void Write(Proto_SelectCharacter obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SelectCharacter)) ThrowUnexpectedSubtype(typeof(Proto_SelectCharacter), obj.GetType());
		WriteField(1, obj.characterUID, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads field 1 into characterUID.
	/// </summary>
	private static Proto_SelectCharacter Read(Proto_SelectCharacter obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SelectCharacter(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.characterUID = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// characterUID is echoed at field 3 and dropped at 0.
	/// </summary>
	private static void Write(Proto_SelectCharacterResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SelectCharacterResult)) ThrowUnexpectedSubtype(typeof(Proto_SelectCharacterResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.characterUID != 0) WriteField(3, obj.characterUID, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 3 leaves characterUID as it was on the object.
	/// </summary>
	private static Proto_SelectCharacterResult Read(Proto_SelectCharacterResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SelectCharacterResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.characterUID = ReadInt64(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// userIdList is the only field, a list of 64-bit zigzag values.
	/// </summary>
	private static void Write(Proto_SendEnergyMail obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SendEnergyMail)) ThrowUnexpectedSubtype(typeof(Proto_SendEnergyMail), obj.GetType());
		WriteList(1, obj.userIdList, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as a 64-bit list, and the list returned replaces userIdList.
	/// </summary>
	private static Proto_SendEnergyMail Read(Proto_SendEnergyMail obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SendEnergyMail(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.userIdList = ReadList(source, WireType.SignedVariant, s => s.ReadInt64()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// resultCodeList holds 32-bit values and userIdList 64-bit values, both zigzag and written
	/// independently. sendEnergyMailLeftSec is dropped at 0.
	/// </summary>
	private static void Write(Proto_SendEnergyMailResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_SendEnergyMailResult)) ThrowUnexpectedSubtype(typeof(Proto_SendEnergyMailResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.resultCodeList, WireType.SignedVariant, dest);
		WriteList(4, obj.userIdList, WireType.SignedVariant, dest);
		if (obj.sendEnergyMailLeftSec != 0) WriteField(5, obj.sendEnergyMailLeftSec, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 3 and 4 are read into separate lists with different element widths, matching Write.
	/// </summary>
	private static Proto_SendEnergyMailResult Read(Proto_SendEnergyMailResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_SendEnergyMailResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.resultCodeList = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				case 4: obj.userIdList = ReadList(source, WireType.SignedVariant, s => s.ReadInt64()); break;
				case 5: obj.sendEnergyMailLeftSec = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// isUseGem and isRoundJump are both written even when false.
	/// </summary>
	private static void Write(Proto_StartUnlimited obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_StartUnlimited)) ThrowUnexpectedSubtype(typeof(Proto_StartUnlimited), obj.GetType());
		WriteField(1, obj.isUseGem, dest);
		WriteField(2, obj.isRoundJump, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Both fields are read with ReadBoolean.
	/// </summary>
	private static Proto_StartUnlimited Read(Proto_StartUnlimited obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_StartUnlimited(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.isUseGem = source.ReadBoolean(); break;
				case 2: obj.isRoundJump = source.ReadBoolean(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// token is 64-bit and startRound 32-bit, both dropped at 0.
	/// </summary>
	private static void Write(Proto_StartUnlimitedResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_StartUnlimitedResult)) ThrowUnexpectedSubtype(typeof(Proto_StartUnlimitedResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.token != 0) WriteField(3, obj.token, WireType.Variant, dest);
		if (obj.startRound != 0) WriteField(4, obj.startRound, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 is read with ReadInt64 and field 4 with ReadInt32.
	/// </summary>
	private static Proto_StartUnlimitedResult Read(Proto_StartUnlimitedResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_StartUnlimitedResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.token = ReadInt64(source, WireType.Variant); break;
				case 4: obj.startRound = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// achieveId is a list of 32-bit zigzag values and the only field.
	/// </summary>
	private static void Write(Proto_TakeAchieveReward obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeAchieveReward)) ThrowUnexpectedSubtype(typeof(Proto_TakeAchieveReward), obj.GetType());
		WriteList(1, obj.achieveId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as a 32-bit list, and the list returned replaces achieveId.
	/// </summary>
	private static Proto_TakeAchieveReward Read(Proto_TakeAchieveReward obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeAchieveReward(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.achieveId = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// achieveId is echoed at field 3 as a zigzag list, after the shared fields.
	/// </summary>
	private static void Write(Proto_TakeAchieveRewardResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeAchieveRewardResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeAchieveRewardResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		WriteList(3, obj.achieveId, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 decodes 32-bit elements, the same width as the request's list.
	/// </summary>
	private static Proto_TakeAchieveRewardResult Read(Proto_TakeAchieveRewardResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeAchieveRewardResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.achieveId = ReadList(source, WireType.SignedVariant, s => s.ReadInt32()); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// isAll is a bool and mailUID a 64-bit zigzag value; both are always written.
	/// </summary>
	private static void Write(Proto_TakeEnergyMail obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeEnergyMail)) ThrowUnexpectedSubtype(typeof(Proto_TakeEnergyMail), obj.GetType());
		WriteField(1, obj.isAll, dest);
		WriteField(2, obj.mailUID, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 2 is read as zigzag 64-bit.
	/// </summary>
	private static Proto_TakeEnergyMail Read(Proto_TakeEnergyMail obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeEnergyMail(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.isAll = source.ReadBoolean(); break;
				case 2: obj.mailUID = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// takeMailUid is 64-bit zigzag and dropped at 0.
	/// </summary>
	private static void Write(Proto_TakeEnergyMailResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeEnergyMailResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeEnergyMailResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.takeMailUid != 0) WriteField(3, obj.takeMailUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 3 leaves takeMailUid unchanged.
	/// </summary>
	private static Proto_TakeEnergyMailResult Read(Proto_TakeEnergyMailResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeEnergyMailResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.takeMailUid = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Uses the same layout and wire types as TakeEnergyMail, under its own type check.
	/// </summary>
	private static void Write(Proto_TakeMailItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeMailItem)) ThrowUnexpectedSubtype(typeof(Proto_TakeMailItem), obj.GetType());
		WriteField(1, obj.isAll, dest);
		WriteField(2, obj.mailUID, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes isAll and mailUID exactly as the energy-mail request does.
	/// </summary>
	private static Proto_TakeMailItem Read(Proto_TakeMailItem obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeMailItem(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.isAll = source.ReadBoolean(); break;
				case 2: obj.mailUID = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// takeMailUid is optional at field 3, as in TakeEnergyMailResult.
	/// </summary>
	private static void Write(Proto_TakeMailItemResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_TakeMailItemResult)) ThrowUnexpectedSubtype(typeof(Proto_TakeMailItemResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.SignedVariant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.takeMailUid != 0) WriteField(3, obj.takeMailUid, WireType.SignedVariant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 3 uses ReadInt64 with zigzag.
	/// </summary>
	private static Proto_TakeMailItemResult Read(Proto_TakeMailItemResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_TakeMailItemResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.SignedVariant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.takeMailUid = ReadInt64(source, WireType.SignedVariant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// introduction is written as a string without a guard.
	/// </summary>
	private static void Write(Proto_UpdateGuildIntroduction obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildIntroduction)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildIntroduction), obj.GetType());
		WriteField(1, obj.introduction, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read with ReadString.
	/// </summary>
	private static Proto_UpdateGuildIntroduction Read(Proto_UpdateGuildIntroduction obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildIntroduction(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.introduction = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields as plain varints.
	/// </summary>
	private static void Write(Proto_UpdateGuildIntroductionResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildIntroductionResult)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildIntroductionResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads fields 1 and 2 only.
	/// </summary>
	private static Proto_UpdateGuildIntroductionResult Read(Proto_UpdateGuildIntroductionResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildIntroductionResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildMark is a plain varint written even when 0.
	/// </summary>
	private static void Write(Proto_UpdateGuildMark obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildMark)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildMark), obj.GetType());
		WriteField(1, obj.guildMark, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as a plain 32-bit varint.
	/// </summary>
	private static Proto_UpdateGuildMark Read(Proto_UpdateGuildMark obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildMark(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.guildMark = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// guildMark is echoed at field 3 and dropped at 0.
	/// </summary>
	private static void Write(Proto_UpdateGuildMarkResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildMarkResult)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildMarkResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		if (obj.guildMark != 0) WriteField(3, obj.guildMark, WireType.Variant, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A missing field 3 leaves guildMark as the object held it.
	/// </summary>
	private static Proto_UpdateGuildMarkResult Read(Proto_UpdateGuildMarkResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildMarkResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				case 3: obj.guildMark = ReadInt32(source, WireType.Variant); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// memberMsg is the only field and is written unconditionally as a string.
	/// </summary>
	private static void Write(Proto_UpdateGuildMemberMsg obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildMemberMsg)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildMemberMsg), obj.GetType());
		WriteField(1, obj.memberMsg, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads memberMsg from field 1.
	/// </summary>
	private static Proto_UpdateGuildMemberMsg Read(Proto_UpdateGuildMemberMsg obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildMemberMsg(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.memberMsg = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only resultCode and notifyList.
	/// </summary>
	private static void Write(Proto_UpdateGuildMemberMsgResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildMemberMsgResult)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildMemberMsgResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Other field numbers are kept as extension data.
	/// </summary>
	private static Proto_UpdateGuildMemberMsgResult Read(Proto_UpdateGuildMemberMsgResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildMemberMsgResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// notice is written as a string at field 1 without a guard.
	/// </summary>
	private static void Write(Proto_UpdateGuildNotice obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildNotice)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildNotice), obj.GetType());
		WriteField(1, obj.notice, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read with ReadString.
	/// </summary>
	private static Proto_UpdateGuildNotice Read(Proto_UpdateGuildNotice obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildNotice(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.notice = source.ReadString(); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}

	/// <summary>
	/// Writes only the shared result fields with resultCode as a plain varint.
	/// </summary>
	private static void Write(Proto_UpdateGuildNoticeResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(Proto_UpdateGuildNoticeResult)) ThrowUnexpectedSubtype(typeof(Proto_UpdateGuildNoticeResult), obj.GetType());
		WriteField(1, obj.resultCode, WireType.Variant, dest);
		WriteList(2, obj.notifyList, dest, Write);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads fields 1 and 2 and keeps anything else as extension data.
	/// </summary>
	private static Proto_UpdateGuildNoticeResult Read(Proto_UpdateGuildNoticeResult obj, ProtoReader source)
	{
		if (obj == null) { obj = new Proto_UpdateGuildNoticeResult(); ProtoReader.NoteObject(obj, source); }
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1: obj.resultCode = ReadInt32(source, WireType.Variant); break;
				case 2: obj.notifyList = ReadList<NotifyInfo>(source, Read); break;
				default: source.AppendExtensionData(obj); break;
			}
		}
		return obj;
	}
}
