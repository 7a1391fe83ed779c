/*
 * Converts five player-state message types to and from the protocol buffers wire format, with one
 * Write and one Read per type in the shared TypeModel partial class. Each Write refuses subclasses
 * and writes every numeric field in ascending field-number order as a zigzag varint. It writes
 * byte-array fields only when they are non-null, then ends by writing back any unknown fields kept
 * from an earlier read. Each Read loops over field headers until the message ends, creates and
 * registers its target object on the first field when none was passed in, and stores unknown field
 * numbers as extension data. The field number, wire type and integer width for each member must be
 * the same in a Write and its Read, or values written by one are misread by the other or parked as
 * extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using net.fenreto.dreamc.proto;

public sealed partial class GameProtocolSerializer : TypeModel
{
	/// <summary>
	/// Writes all sixteen UserInfoInven fields into the message the caller already has open.
	/// Numeric fields are written even when zero, so a reader always receives them. Only
	/// lotteryGrade can be left out, and only when it is null.
	/// </summary>
	private static void Write(UserInfoInven _instance, ProtoWriter protoWriter)
	{
		// Only the exact type passes. A subclass instance reaches ThrowUnexpectedSubtype, which
		// throws, so extra members are never dropped silently by writing the object as its base
		// type.
		if (_instance.GetType() != typeof(UserInfoInven))
			TypeModel.ThrowUnexpectedSubtype(typeof(UserInfoInven), _instance.GetType());
		int gold = _instance.gold;
		// SignedVariant writes wire type 0 in the header and zigzag-encodes the value, so small
		// negative numbers stay short. For example, gold = -3 goes out as 5 and gold = 3 as 6, one
		// byte each, after the header byte (1 << 3) | 0 = 8.
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(gold, protoWriter);
		int gem = _instance.gem;
		ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(gem, protoWriter);
		long cashGem = _instance.cashGem;
		ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, protoWriter);
		// cashGem is a long, so it is written with WriteInt64. Read must decode field 3 with
		// ReadInt64, or a value beyond the int range would not fit.
		ProtoWriter.WriteInt64(cashGem, protoWriter);
		int heart = _instance.heart;
		ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(heart, protoWriter);
		int luckPoint = _instance.luckPoint;
		ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(luckPoint, protoWriter);
		int activity = _instance.activity;
		ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(activity, protoWriter);
		long activityLeftTime = _instance.activityLeftTime;
		ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(activityLeftTime, protoWriter);
		int pvpEnergy = _instance.pvpEnergy;
		ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(pvpEnergy, protoWriter);
		long pvpEnergyLeftTime = _instance.pvpEnergyLeftTime;
		ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(pvpEnergyLeftTime, protoWriter);
		int petPvpEnergy = _instance.petPvpEnergy;
		ProtoWriter.WriteFieldHeader(10, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(petPvpEnergy, protoWriter);
		long petPvpEnergyLeftTime = _instance.petPvpEnergyLeftTime;
		ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(petPvpEnergyLeftTime, protoWriter);
		int unlimitedEnergy = _instance.unlimitedEnergy;
		ProtoWriter.WriteFieldHeader(12, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(unlimitedEnergy, protoWriter);
		long unlimitedEnergyLeftTime = _instance.unlimitedEnergyLeftTime;
		ProtoWriter.WriteFieldHeader(13, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(unlimitedEnergyLeftTime, protoWriter);
		byte[] lotteryGrade = _instance.lotteryGrade;
		// A null array writes nothing for field 14, so a reader keeps whatever lotteryGrade it
		// already had. A non-null empty array is still written, as a header followed by length 0.
		if (lotteryGrade != null)
		{
			// String is the length-delimited wire type and carries raw bytes as well as text. The
			// header byte here is (14 << 3) | 2 = 114.
			ProtoWriter.WriteFieldHeader(14, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(lotteryGrade, protoWriter);
		}
		int petInvenSize = _instance.petInvenSize;
		ProtoWriter.WriteFieldHeader(15, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(petInvenSize, protoWriter);
		int itemInvenSize = _instance.itemInvenSize;
		// From field 16 on, the header no longer fits in one byte: (16 << 3) | 0 = 128, which is
		// written as the varint 0x80 0x01.
		ProtoWriter.WriteFieldHeader(16, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(itemInvenSize, protoWriter);
		// Writes back the fields that Read stored as extension data, after all known fields, so
		// values this class does not map survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(_instance, protoWriter);
	}

	/// <summary>
	/// Fills _instance from the reader, or builds a new UserInfoInven when null is passed, and
	/// returns the object that holds the data. When an existing object is passed, the data is
	/// merged: fields absent from the stream keep their current values, and a field that appears
	/// twice ends with the later value.
	/// </summary>
	private static UserInfoInven Read(UserInfoInven _instance, ProtoReader protoReader)
	{
		int field;
		// ReadFieldHeader returns the next field number, or 0 or less at the end of the message,
		// which ends the loop. Each case must consume its field's payload before the loop reads
		// the next header.
		while ((field = protoReader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					// Any field can arrive first, so every case repeats this lazy creation, which
					// reuses a caller-supplied object when there is one. NoteObject registers the
					// new instance with protoReader before any payload is read into it.
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					// Hint marks the pending varint as zigzag-encoded, matching the SignedVariant
					// header used in Write. Without it, a gold of -3 written as 5 would read back
					// as 5.
					protoReader.Hint(WireType.SignedVariant);
					int gold = protoReader.ReadInt32();
					_instance.gold = gold;
					continue;
				case 2:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int gem = protoReader.ReadInt32();
					_instance.gem = gem;
					continue;
				case 3:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					// Field 3 is read at 64 bits, the same width Write uses for cashGem.
					long cashGem = protoReader.ReadInt64();
					_instance.cashGem = cashGem;
					continue;
				case 4:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int heart = protoReader.ReadInt32();
					_instance.heart = heart;
					continue;
				case 5:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int luckPoint = protoReader.ReadInt32();
					_instance.luckPoint = luckPoint;
					continue;
				case 6:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int activity = protoReader.ReadInt32();
					_instance.activity = activity;
					continue;
				case 7:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long activityLeftTime = protoReader.ReadInt64();
					_instance.activityLeftTime = activityLeftTime;
					continue;
				case 8:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int pvpEnergy = protoReader.ReadInt32();
					_instance.pvpEnergy = pvpEnergy;
					continue;
				case 9:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long pvpEnergyLeftTime = protoReader.ReadInt64();
					_instance.pvpEnergyLeftTime = pvpEnergyLeftTime;
					continue;
				case 10:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int petPvpEnergy = protoReader.ReadInt32();
					_instance.petPvpEnergy = petPvpEnergy;
					continue;
				case 11:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long petPvpEnergyLeftTime = protoReader.ReadInt64();
					_instance.petPvpEnergyLeftTime = petPvpEnergyLeftTime;
					continue;
				case 12:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int unlimitedEnergy = protoReader.ReadInt32();
					_instance.unlimitedEnergy = unlimitedEnergy;
					continue;
				case 13:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long unlimitedEnergyLeftTime = protoReader.ReadInt64();
					_instance.unlimitedEnergyLeftTime = unlimitedEnergyLeftTime;
					continue;
				case 14:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					// Passing null as the existing array makes AppendBytes start a new array. A
					// second field 14 in the stream therefore replaces lotteryGrade rather than
					// extending it.
					byte[] lotteryGrade = ProtoReader.AppendBytes(null, protoReader);
					// lotteryGrade is assigned only when AppendBytes returns a non-null result;
					// otherwise it keeps its previous value.
					if (lotteryGrade != null)
					{
						_instance.lotteryGrade = lotteryGrade;
					}
					continue;
				case 15:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int petInvenSize = protoReader.ReadInt32();
					_instance.petInvenSize = petInvenSize;
					continue;
				case 16:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int itemInvenSize = protoReader.ReadInt32();
					_instance.itemInvenSize = itemInvenSize;
					continue;
				// Any field number outside 1 to 16 is not discarded but stored in the object's
				// extension data. Write replays that data, so newer fields survive a round trip
				// through this code.
				default:
					if (_instance == null)
					{
						UserInfoInven instance = new UserInfoInven();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.AppendExtensionData(_instance);
					continue;
			}
		}
		// Reached only when the stream held no fields and no object was passed in. An empty
		// message still yields a new, registered UserInfoInven with default values, so this method
		// never returns null.
		if (_instance == null)
		{
			UserInfoInven instance = new UserInfoInven();
			ProtoReader.NoteObject(instance, protoReader);
			_instance = instance;
		}
		return _instance;
	}

	/// <summary>
	/// Writes userUid as a 64-bit zigzag varint under field 1 and collectInfo as length-delimited
	/// field 2, skipping collectInfo when null, then writes back any kept unknown fields.
	/// </summary>
	private static void Write(UserInfoPetBook _instance, ProtoWriter protoWriter)
	{
		if (_instance.GetType() != typeof(UserInfoPetBook))
			TypeModel.ThrowUnexpectedSubtype(typeof(UserInfoPetBook), _instance.GetType());
		long userUid = _instance.userUid;
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(userUid, protoWriter);
		byte[] collectInfo = _instance.collectInfo;
		if (collectInfo != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(collectInfo, protoWriter);
		}
		ProtoWriter.AppendExtensionData(_instance, protoWriter);
	}

	/// <summary>
	/// Uses the same loop, lazy creation and merge rules as the UserInfoInven reader, for two
	/// fields. Field 1 is read at 64 bits to match WriteInt64, and field 2 is read as a byte array.
	/// </summary>
	private static UserInfoPetBook Read(UserInfoPetBook _instance, ProtoReader protoReader)
	{
		int field;
		while ((field = protoReader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (_instance == null)
					{
						UserInfoPetBook instance = new UserInfoPetBook();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long userUid = protoReader.ReadInt64();
					_instance.userUid = userUid;
					continue;
				case 2:
					if (_instance == null)
					{
						UserInfoPetBook instance = new UserInfoPetBook();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					// A new array is built for each occurrence, so if field 2 repeats, only the
					// last occurrence is kept.
					byte[] collectInfo = ProtoReader.AppendBytes(null, protoReader);
					if (collectInfo != null)
					{
						_instance.collectInfo = collectInfo;
					}
					continue;
				default:
					if (_instance == null)
					{
						UserInfoPetBook instance = new UserInfoPetBook();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.AppendExtensionData(_instance);
					continue;
			}
		}
		// An empty message with no object passed in still returns a new default UserInfoPetBook
		// rather than null.
		if (_instance == null)
		{
			UserInfoPetBook instance = new UserInfoPetBook();
			ProtoReader.NoteObject(instance, protoReader);
			_instance = instance;
		}
		return _instance;
	}

	/// <summary>
	/// Writes collectInfo under field number 2, and writes no field 1. Read matches this by
	/// handling only case 2, so the number must stay 2 on both sides for collectInfo to round-trip.
	/// </summary>
	private static void Write(UserInfoPetSetReward _instance, ProtoWriter protoWriter)
	{
		if (_instance.GetType() != typeof(UserInfoPetSetReward))
			TypeModel.ThrowUnexpectedSubtype(typeof(UserInfoPetSetReward), _instance.GetType());
		byte[] collectInfo = _instance.collectInfo;
		if (collectInfo != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(collectInfo, protoWriter);
		}
		ProtoWriter.AppendExtensionData(_instance, protoWriter);
	}

	/// <summary>
	/// Field 2 is the only field this reader maps. Every other number, including 1, goes through
	/// the default case into extension data and is written back after collectInfo by Write.
	/// </summary>
	private static UserInfoPetSetReward Read(UserInfoPetSetReward _instance, ProtoReader protoReader)
	{
		int field;
		while ((field = protoReader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 2:
					if (_instance == null)
					{
						UserInfoPetSetReward instance = new UserInfoPetSetReward();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					// Starting from null gives each occurrence of field 2 a new array; the last
					// occurrence wins.
					byte[] collectInfo = ProtoReader.AppendBytes(null, protoReader);
					if (collectInfo != null)
					{
						_instance.collectInfo = collectInfo;
					}
					continue;
				default:
					if (_instance == null)
					{
						UserInfoPetSetReward instance = new UserInfoPetSetReward();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.AppendExtensionData(_instance);
					continue;
			}
		}
		// With no fields and no object passed in, a default UserInfoPetSetReward whose collectInfo
		// was never assigned is returned.
		if (_instance == null)
		{
			UserInfoPetSetReward instance = new UserInfoPetSetReward();
			ProtoReader.NoteObject(instance, protoReader);
			_instance = instance;
		}
		return _instance;
	}

	/// <summary>
	/// Writes nine numeric fields unconditionally, in field order. Fields 2, 3, 7 and 9 are 64-bit
	/// and the rest are 32-bit; Read must use the same width for each number.
	/// </summary>
	private static void Write(UserInfoPurchase _instance, ProtoWriter protoWriter)
	{
		if (_instance.GetType() != typeof(UserInfoPurchase))
			TypeModel.ThrowUnexpectedSubtype(typeof(UserInfoPurchase), _instance.GetType());
		int flatRateIndex = _instance.flatRateIndex;
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(flatRateIndex, protoWriter);
		long flatRateLeftSec = _instance.flatRateLeftSec;
		ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(flatRateLeftSec, protoWriter);
		long flatRateRewardLeftSec = _instance.flatRateRewardLeftSec;
		ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(flatRateRewardLeftSec, protoWriter);
		int flatRateCount = _instance.flatRateCount;
		ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(flatRateCount, protoWriter);
		int totalPurchaseAmount = _instance.totalPurchaseAmount;
		ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(totalPurchaseAmount, protoWriter);
		int monthPurchaseAmount = _instance.monthPurchaseAmount;
		ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(monthPurchaseAmount, protoWriter);
		long lastPurchaseTime = _instance.lastPurchaseTime;
		ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(lastPurchaseTime, protoWriter);
		int lastPakageId = _instance.lastPakageId;
		ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(lastPakageId, protoWriter);
		long lastPakageUpdateTime = _instance.lastPakageUpdateTime;
		ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(lastPakageUpdateTime, protoWriter);
		ProtoWriter.AppendExtensionData(_instance, protoWriter);
	}

	/// <summary>
	/// Merges into _instance, or into a new UserInfoPurchase, field by field, with the same loop
	/// and lazy creation as the other readers.
	/// </summary>
	private static UserInfoPurchase Read(UserInfoPurchase _instance, ProtoReader protoReader)
	{
		int field;
		while ((field = protoReader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int flatRateIndex = protoReader.ReadInt32();
					_instance.flatRateIndex = flatRateIndex;
					continue;
				case 2:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					// Field 2 is read with ReadInt64 to match WriteInt64 in Write; fields 3, 7 and
					// 9 below follow the same pairing.
					long flatRateLeftSec = protoReader.ReadInt64();
					_instance.flatRateLeftSec = flatRateLeftSec;
					continue;
				case 3:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long flatRateRewardLeftSec = protoReader.ReadInt64();
					_instance.flatRateRewardLeftSec = flatRateRewardLeftSec;
					continue;
				case 4:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int flatRateCount = protoReader.ReadInt32();
					_instance.flatRateCount = flatRateCount;
					continue;
				case 5:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int totalPurchaseAmount = protoReader.ReadInt32();
					_instance.totalPurchaseAmount = totalPurchaseAmount;
					continue;
				case 6:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int monthPurchaseAmount = protoReader.ReadInt32();
					_instance.monthPurchaseAmount = monthPurchaseAmount;
					continue;
				case 7:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long lastPurchaseTime = protoReader.ReadInt64();
					_instance.lastPurchaseTime = lastPurchaseTime;
					continue;
				case 8:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int lastPakageId = protoReader.ReadInt32();
					_instance.lastPakageId = lastPakageId;
					continue;
				case 9:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long lastPakageUpdateTime = protoReader.ReadInt64();
					_instance.lastPakageUpdateTime = lastPakageUpdateTime;
					continue;
				// Unmapped numbers, 10 and above or any other value not listed, are kept as
				// extension data and written again after field 9.
				default:
					if (_instance == null)
					{
						UserInfoPurchase instance = new UserInfoPurchase();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.AppendExtensionData(_instance);
					continue;
			}
		}
		// An empty message with no object passed in yields a new default UserInfoPurchase, so the
		// result is never null.
		if (_instance == null)
		{
			UserInfoPurchase instance = new UserInfoPurchase();
			ProtoReader.NoteObject(instance, protoReader);
			_instance = instance;
		}
		return _instance;
	}

	/// <summary>
	/// Writes eight numeric fields unconditionally, in field order. Fields 5, 6 and 8 are 64-bit
	/// and the rest are 32-bit, and every value is zigzag-encoded, so for example -1 goes out as 1.
	/// </summary>
	private static void Write(UserInfoSeizer _instance, ProtoWriter protoWriter)
	{
		if (_instance.GetType() != typeof(UserInfoSeizer))
			TypeModel.ThrowUnexpectedSubtype(typeof(UserInfoSeizer), _instance.GetType());
		int mithril = _instance.mithril;
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(mithril, protoWriter);
		int trophyProduct = _instance.trophyProduct;
		ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(trophyProduct, protoWriter);
		int trophyBattle = _instance.trophyBattle;
		ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(trophyBattle, protoWriter);
		int markGrade = _instance.markGrade;
		ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(markGrade, protoWriter);
		long battleProtectTime = _instance.battleProtectTime;
		ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(battleProtectTime, protoWriter);
		long protectLeftTime = _instance.protectLeftTime;
		ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(protectLeftTime, protoWriter);
		int upgradeTowerId = _instance.upgradeTowerId;
		ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt32(upgradeTowerId, protoWriter);
		long upgradeTowerTime = _instance.upgradeTowerTime;
		ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, protoWriter);
		ProtoWriter.WriteInt64(upgradeTowerTime, protoWriter);
		ProtoWriter.AppendExtensionData(_instance, protoWriter);
	}

	/// <summary>
	/// Merges the stream into _instance, or into a new UserInfoSeizer, using the same loop, lazy
	/// creation and default-case extension handling as the other readers in this class.
	/// </summary>
	private static UserInfoSeizer Read(UserInfoSeizer _instance, ProtoReader protoReader)
	{
		int field;
		while ((field = protoReader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int mithril = protoReader.ReadInt32();
					_instance.mithril = mithril;
					continue;
				case 2:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int trophyProduct = protoReader.ReadInt32();
					_instance.trophyProduct = trophyProduct;
					continue;
				case 3:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int trophyBattle = protoReader.ReadInt32();
					_instance.trophyBattle = trophyBattle;
					continue;
				case 4:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int markGrade = protoReader.ReadInt32();
					_instance.markGrade = markGrade;
					continue;
				case 5:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					// Field 5 is read with ReadInt64, matching battleProtectTime's WriteInt64;
					// fields 6 and 8 follow the same rule.
					long battleProtectTime = protoReader.ReadInt64();
					_instance.battleProtectTime = battleProtectTime;
					continue;
				case 6:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long protectLeftTime = protoReader.ReadInt64();
					_instance.protectLeftTime = protectLeftTime;
					continue;
				case 7:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					int upgradeTowerId = protoReader.ReadInt32();
					_instance.upgradeTowerId = upgradeTowerId;
					continue;
				case 8:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					protoReader.Hint(WireType.SignedVariant);
					long upgradeTowerTime = protoReader.ReadInt64();
					_instance.upgradeTowerTime = upgradeTowerTime;
					continue;
				default:
					if (_instance == null)
					{
						UserInfoSeizer instance = new UserInfoSeizer();
						ProtoReader.NoteObject(instance, protoReader);
						_instance = instance;
					}
					// Field numbers other than 1 to 8 are stored as extension data rather than
					// skipped, so Write can emit them again.
					protoReader.AppendExtensionData(_instance);
					continue;
			}
		}
		// An empty message with no object passed in returns a new default UserInfoSeizer, never
		// null.
		if (_instance == null)
		{
			UserInfoSeizer instance = new UserInfoSeizer();
			ProtoReader.NoteObject(instance, protoReader);
			_instance = instance;
		}
		return _instance;
	}
}
