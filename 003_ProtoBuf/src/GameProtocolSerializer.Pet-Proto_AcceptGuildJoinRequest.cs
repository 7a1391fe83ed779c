public sealed partial class GameProtocolSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes each of the 27 Pet fields in ascending field-number order. All 26 numeric fields are
	/// written even when zero, so a default Pet still costs a header and a value byte for each of
	/// them. obj must be non-null, because the GetType call below dereferences it.
	/// </summary>
	private static void Write(global::net.fenreto.dreamc.proto.Pet obj, ProtoBuf.ProtoWriter dest)
	{
		// Only an exact Pet is accepted. A subclass instance makes ThrowUnexpectedSubtype raise an
		// exception instead of being written as a plain Pet, which would drop the subclass's data.
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.Pet))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Pet), obj.GetType());
		}
		
		// SignedVariant is protobuf-net's zigzag varint, so small negative ids stay short. For
		// example, petUID = -3 zigzags to 5 and is written as the bytes 0x08 0x05, since field 1
		// with wire type 0 gives the header byte (1 << 3) | 0 = 8.
		long petUID = obj.@petUID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(petUID, dest);
		int petIndex = obj.@petIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(petIndex, dest);
		int level = obj.@level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		int exp = obj.@exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
		// Uid fields are 64-bit and go through WriteInt64, while the index, enchant and option
		// fields use WriteInt32. The Read side below mirrors each width, so changing a member's
		// type means changing both the write call and the matching ReadInt32 or ReadInt64 case.
		long equipWeaponUid = obj.@equipWeaponUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(equipWeaponUid, dest);
		int equipWeaponIndex = obj.@equipWeaponIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipWeaponIndex, dest);
		int equipWeaponEnchantPoint = obj.@equipWeaponEnchantPoint;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipWeaponEnchantPoint, dest);
		int equipWeaponOption1 = obj.@equipWeaponOption1;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipWeaponOption1, dest);
		int equipWeaponOption2 = obj.@equipWeaponOption2;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipWeaponOption2, dest);
		long equipArmorUid = obj.@equipArmorUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(equipArmorUid, dest);
		int equipArmorIndex = obj.@equipArmorIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipArmorIndex, dest);
		int equipArmorEnchantPoint = obj.@equipArmorEnchantPoint;
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipArmorEnchantPoint, dest);
		int equipArmorOption1 = obj.@equipArmorOption1;
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipArmorOption1, dest);
		int equipArmorOption2 = obj.@equipArmorOption2;
		ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipArmorOption2, dest);
		long equipAccessoriesUid = obj.@equipAccessoriesUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(equipAccessoriesUid, dest);
		int equipAccessoriesIndex = obj.@equipAccessoriesIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipAccessoriesIndex, dest);
		int equipAccessoriesEnchantPoint = obj.@equipAccessoriesEnchantPoint;
		ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipAccessoriesEnchantPoint, dest);
		int equipAccessoriesOption1 = obj.@equipAccessoriesOption1;
		ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipAccessoriesOption1, dest);
		int equipAccessoriesOption2 = obj.@equipAccessoriesOption2;
		ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipAccessoriesOption2, dest);
		long equipHelmetUid = obj.@equipHelmetUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(equipHelmetUid, dest);
		int equipHelmetIndex = obj.@equipHelmetIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipHelmetIndex, dest);
		int equipHelmetEnchantPoint = obj.@equipHelmetEnchantPoint;
		ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipHelmetEnchantPoint, dest);
		int equipHelmetOption1 = obj.@equipHelmetOption1;
		ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipHelmetOption1, dest);
		int equipHelmetOption2 = obj.@equipHelmetOption2;
		ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(equipHelmetOption2, dest);
		int enchantLevel = obj.@enchantLevel;
		ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(enchantLevel, dest);
		int enchantPoint = obj.@enchantPoint;
		ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(enchantPoint, dest);
		// Field 27 is the only reference field in Pet, so it is the only one skipped when null. An
		// empty array is still written, as a header and length 0. Its header is (27 << 3) | 2 =
		// 218, which needs two varint bytes: 0xDA 0x01.
		if(obj.@skillLevel != default(global::System.Byte[]))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(obj.@skillLevel, dest);
		}
		// Unknown fields kept from an earlier Read of this same object are written back after the
		// known ones. Data the reader did not recognise therefore survives a read-then-write round
		// trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads Pet fields until the current message or sub-message ends, merging into obj when one is
	/// passed. Fields absent from the input keep obj's existing values. When obj is null, a new Pet
	/// is created on the first field, or at the end if there are no fields. The switch does not
	/// depend on field order, and a repeated scalar field simply overwrites the earlier value.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Pet Read(global::net.fenreto.dreamc.proto.Pet obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the input or of the enclosing length-delimited
		// sub-item. That is how a nested Pet read from PetPvpInfo knows where to stop.
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					// Creation is lazy, so a caller-supplied instance is reused. NoteObject
					// registers the new instance with the reader before any member is set, which
					// protobuf-net needs for its object tracking.
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// The hint makes the following ReadInt64 undo the zigzag encoding used by
					// Write. Without it, the byte 0x05 would decode as 5 instead of -3.
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					val = source.ReadInt64();
					obj.@petUID = val;
					continue;
				}
				case 2:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@petIndex = val;
					continue;
				}
				case 3:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@level = val;
					continue;
				}
				case 4:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@exp = val;
					continue;
				}
				case 5:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					// Same pattern as case 1: a zigzag-decoded 64-bit value. A value that fits in
					// 64 bits but not 32 bits would be rejected if this case were switched to
					// ReadInt32.
					val = source.ReadInt64();
					obj.@equipWeaponUid = val;
					continue;
				}
				case 6:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipWeaponIndex = val;
					continue;
				}
				case 7:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipWeaponEnchantPoint = val;
					continue;
				}
				case 8:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipWeaponOption1 = val;
					continue;
				}
				case 9:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipWeaponOption2 = val;
					continue;
				}
				case 10:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					val = source.ReadInt64();
					obj.@equipArmorUid = val;
					continue;
				}
				case 11:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipArmorIndex = val;
					continue;
				}
				case 12:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipArmorEnchantPoint = val;
					continue;
				}
				case 13:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipArmorOption1 = val;
					continue;
				}
				case 14:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipArmorOption2 = val;
					continue;
				}
				case 15:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					val = source.ReadInt64();
					obj.@equipAccessoriesUid = val;
					continue;
				}
				case 16:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipAccessoriesIndex = val;
					continue;
				}
				case 17:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipAccessoriesEnchantPoint = val;
					continue;
				}
				case 18:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipAccessoriesOption1 = val;
					continue;
				}
				case 19:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipAccessoriesOption2 = val;
					continue;
				}
				case 20:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					val = source.ReadInt64();
					obj.@equipHelmetUid = val;
					continue;
				}
				case 21:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipHelmetIndex = val;
					continue;
				}
				case 22:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipHelmetEnchantPoint = val;
					continue;
				}
				case 23:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipHelmetOption1 = val;
					continue;
				}
				case 24:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@equipHelmetOption2 = val;
					continue;
				}
				case 25:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@enchantLevel = val;
					continue;
				}
				case 26:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@enchantPoint = val;
					continue;
				}
				case 27:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Pet();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					global::System.Byte[] val = default(global::System.Byte[]);
					// AppendBytes with a null starting buffer reads the length-delimited payload
					// into a fresh array. A later field 27 therefore replaces skillLevel rather
					// than extending it. A zero-length payload yields an empty array, not null.
					val = ProtoBuf.ProtoReader.AppendBytes(null, source);
					if(val != null)
					{
						obj.@skillLevel = val;
					}
					continue;
				}
			}
			// Reached only for field numbers the switch does not handle, because every known case
			// ends in continue. The object is created first so the unknown field has somewhere to
			// be stored.
			if(obj == null)
			{
				obj = new global::net.fenreto.dreamc.proto.Pet();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// Keeps the unrecognised field's raw data on obj, so the AppendExtensionData call in
			// Write can re-emit it.
			source.AppendExtensionData(obj);
		}
		// An empty message, such as a zero-length sub-item, still produces a new Pet with default
		// members. The caller never receives null.
		if(obj == null)
		{
			obj = new global::net.fenreto.dreamc.proto.Pet();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		// Returns the passed-in instance when one was given, otherwise the instance created above.
		return obj;
	}
	/// <summary>
	/// Writes index and count as zigzag 32-bit values, always both, followed by any retained
	/// unknown fields. obj must be non-null.
	/// </summary>
	private static void Write(global::net.fenreto.dreamc.proto.PetMaterialItem obj, ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.PetMaterialItem))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.PetMaterialItem), obj.GetType());
		}
		
		// Zero is not skipped. index = 0 is written as 0x08 0x00, and count = 2 as 0x10 0x04,
		// because zigzag maps 2 to 4.
		int index = obj.@index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(index, dest);
		int count = obj.@count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Same merge-or-create loop as the Pet reader, reduced to two known fields. Any other field
	/// number ends up in the extension data.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.PetMaterialItem Read(global::net.fenreto.dreamc.proto.PetMaterialItem obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetMaterialItem();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@index = val;
					continue;
				}
				case 2:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetMaterialItem();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@count = val;
					continue;
				}
			}
			// Unknown field numbers, for example a field 3 from a newer sender, are kept rather
			// than rejected.
			if(obj == null)
			{
				obj = new global::net.fenreto.dreamc.proto.PetMaterialItem();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData(obj);
		}
		// Guarantees a non-null result for empty input.
		if(obj == null)
		{
			obj = new global::net.fenreto.dreamc.proto.PetMaterialItem();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes userId, name, seizerMark and headerPetUid, then each Pet in petInfo as a nested
	/// length-delimited message under field 5. The numeric fields are always written. name and
	/// petInfo are omitted when null.
	/// </summary>
	private static void Write(global::net.fenreto.dreamc.proto.PetPvpInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.PetPvpInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.PetPvpInfo), obj.GetType());
		}
		
		long userId = obj.@userId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		// Only null is skipped. An empty string is still written as field 2 with length 0, so a
		// reader sees "" rather than leaving name unset.
		if(obj.@name != default(global::System.String))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(obj.@name, dest);
		}
		int seizerMark = obj.@seizerMark;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(seizerMark, dest);
		long headerPetUid = obj.@headerPetUid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(headerPetUid, dest);
		// A null list and an empty list both produce no field 5 bytes. A reader therefore cannot
		// tell them apart, and a freshly created PetPvpInfo reads back with petInfo still null.
		if(obj.@petInfo != default(global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.Pet>))
		{
			global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.Pet> list = obj.@petInfo;
			foreach(global::net.fenreto.dreamc.proto.Pet pet in list)
			{
				// Each element gets its own header, 42 = (5 << 3) | 2, so three pets produce three
				// separate field 5 entries. Elements must be non-null, because Write dereferences
				// each one.
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem frame the nested Pet with a length prefix. The token
				// must be passed to the matching EndSubItem after the nested Write finishes, or
				// the framing is left open.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pet, dest);
				// Overload resolution picks the Pet writer above, so each element goes through the
				// same exact-type check and field layout as a top-level Pet.
				Write(pet, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a PetPvpInfo, decoding field 5 entries into nested Pet objects with the Pet reader.
	/// Like the other readers, it merges into obj when given one and creates a new instance
	/// otherwise.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.PetPvpInfo Read(global::net.fenreto.dreamc.proto.PetPvpInfo obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					val = source.ReadInt64();
					obj.@userId = val;
					continue;
				}
				case 2:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// ReadString decodes the length-delimited UTF-8 payload. A zero-length payload
					// gives "" and still replaces name.
					global::System.String val = default(global::System.String);
					val = source.ReadString();
					if(val != null)
					{
						obj.@name = val;
					}
					continue;
				}
				case 3:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int32 val = default(global::System.Int32);
					val = source.ReadInt32();
					obj.@seizerMark = val;
					continue;
				}
				case 4:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.Hint(ProtoBuf.WireType.SignedVariant);
					global::System.Int64 val = default(global::System.Int64);
					val = source.ReadInt64();
					obj.@headerPetUid = val;
					continue;
				}
				case 5:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// A new list is built every time field 5 is met. If the field 5 entries are
					// split by another field, for example 5, 3, 5, the second run's list replaces
					// the first, and any list already on obj is replaced too.
					global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.Pet> val = null;
					if(val == null)
					{
						val = new global::System.Collections.Generic.List<global::net.fenreto.dreamc.proto.Pet>();
					}
					// The current field number is remembered so TryReadFieldHeader can keep
					// consuming consecutive entries with the same number. It stops, without
					// consuming anything, at the first header with a different number or at the
					// end of the input.
					int fieldNumber = source.FieldNumber;
					do
					{
						global::net.fenreto.dreamc.proto.Pet pet;
						// A null seed makes every element a fresh Pet instead of merging into an
						// existing one.
						global::net.fenreto.dreamc.proto.Pet seed = null;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// The Pet reader stops at the end of the sub-item that StartSubItem
						// opened, not at the end of the outer message. EndSubItem then moves the
						// reader back to the outer PetPvpInfo.
						pet = Read(seed, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						val.Add(pet);
					}
					while(source.TryReadFieldHeader(fieldNumber));
					// The list is never null at this point, so obj.petInfo is always set whenever
					// at least one field 5 entry was read.
					if(val != null)
					{
						obj.@petInfo = val;
					}
					continue;
				}
			}
			if(obj == null)
			{
				obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData(obj);
		}
		if(obj == null)
		{
			obj = new global::net.fenreto.dreamc.proto.PetPvpInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes isAccept as field 1, then each element of userUidList as its own field 2 entry, then
	/// any retained unknown fields. obj must be non-null.
	/// </summary>
	private static void Write(global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest obj, ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest), obj.GetType());
		}
		
		bool isAccept = obj.@isAccept;
		// The plain Variant wire type is used here, not the zigzag one. true is written as 0x08
		// 0x01 and false as 0x08 0x00, and isAccept is always written.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(isAccept, dest);
		// When the list is null or empty, nothing is written for field 2, and a new reader leaves
		// userUidList null.
		if(obj.@userUidList != default(global::System.Collections.Generic.List<long>))
		{
			global::System.Collections.Generic.List<long> list = obj.@userUidList;
			foreach(long userUid in list)
			{
				// Entries are written unpacked, one header per value. The list [1, 2] becomes 0x10
				// 0x02 0x10 0x04, with header (2 << 3) | 0 = 16 and zigzag values 2 and 4.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(userUid, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads isAccept and userUidList, accepting field 2 both unpacked and packed. Anything else is
	/// kept as extension data.
	/// </summary>
	private static global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest Read(global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					global::System.Boolean val = default(global::System.Boolean);
					// ReadBoolean reads a varint without zigzag, matching the Variant encoding
					// used by Write.
					val = source.ReadBoolean();
					obj.@isAccept = val;
					continue;
				}
				case 2:
				{
					if(obj == null)
					{
						obj = new global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// As with petInfo, each separate run of field 2 starts a new list that
					// replaces the previous one, rather than appending to it.
					global::System.Collections.Generic.List<long> val = null;
					if(val == null)
					{
						val = new global::System.Collections.Generic.List<long>();
					}
					// The wire type tells the two layouts apart. Varint entries are read one
					// header at a time, while a length-delimited field 2 is a packed block holding
					// all the values.
					if(source.WireType != ProtoBuf.WireType.String)
					{
						global::System.Int32 fieldNumber = source.FieldNumber;
						do
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							val.Add(source.ReadInt64());
						}
						while(source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// A packed block such as 0x12 0x02 0x02 0x04 (header 18, length 2) is read
						// as the two zigzag values 2 and 4, giving [1, 2]. HasSubValue turns false
						// once the block's length is used up.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.SignedVariant, source))
						{
							source.Hint(ProtoBuf.WireType.SignedVariant);
							val.Add(source.ReadInt64());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					// The list is always non-null here, so even an empty packed block, with length
					// 0, sets userUidList to an empty list.
					if(val != null)
					{
						obj.@userUidList = val;
					}
					continue;
				}
			}
			if(obj == null)
			{
				obj = new global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// Field numbers other than 1 and 2 are kept on obj for the AppendExtensionData call in
			// Write.
			source.AppendExtensionData(obj);
		}
		if(obj == null)
		{
			obj = new global::net.fenreto.dreamc.proto.Proto_AcceptGuildJoinRequest();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		// Empty input still yields a new instance with isAccept false and userUidList left null.
		return obj;
	}
}
