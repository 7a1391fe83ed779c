/*
 * Defines the NotifyType codes that label notifications exchanged through protobuf-net. Each
 * member carries a ProtoEnum attribute: its Value is the number written on the wire and its Name
 * is the schema name, and both match the C# member. The values run from 1 to 33 with no gaps, and
 * no member has the value 0.
 */
using ProtoBuf;

namespace net.fenreto.dreamc.proto
{
    /// <summary>
    /// Name ties this enum to the NotifyType definition in the shared schema, and peers match
    /// members by number. An existing Value must therefore not be reused or renumbered, and new
    /// kinds go after 33. No member has the value 0, yet default(NotifyType) and an unset field of
    /// this type both hold 0. Code that switches on this enum needs a default branch for that case.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"NotifyType")]
	public enum NotifyType
	{
		
		/// <summary>
		/// Value=1 is the lowest code. Only the number is encoded, so renaming a C# member keeps
		/// old payloads readable, but changing a Value does not.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"INVEN", Value=1)]
		INVEN = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"WALLET", Value=2)]
		WALLET = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"CHARACTER_INFO", Value=3)]
		CHARACTER_INFO = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"MODIFY_PET", Value=4)]
		MODIFY_PET = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"MODIFY_ITEM", Value=5)]
		MODIFY_ITEM = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"GAME", Value=6)]
		GAME = 6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"REMOVE_ITEM", Value=7)]
		REMOVE_ITEM = 7,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PETBOOK_MASTER", Value=8)]
		PETBOOK_MASTER = 8,
		
		[global::ProtoBuf.ProtoEnum(Name=@"REMOVE_PET", Value=9)]
		REMOVE_PET = 9,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_ACHIEVE", Value=10)]
		ADD_ACHIEVE = 10,
		
		[global::ProtoBuf.ProtoEnum(Name=@"REMOVE_ACHIEVE", Value=11)]
		REMOVE_ACHIEVE = 11,
		
		[global::ProtoBuf.ProtoEnum(Name=@"UPDATE_ACHIEVE", Value=12)]
		UPDATE_ACHIEVE = 12,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PETBOOK_NEW", Value=13)]
		PETBOOK_NEW = 13,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_BUDDY", Value=14)]
		ADD_BUDDY = 14,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_MATERIAL_ITEM", Value=15)]
		ADD_MATERIAL_ITEM = 15,
		
		[global::ProtoBuf.ProtoEnum(Name=@"REMOVE_MATERIAL_ITEM", Value=16)]
		REMOVE_MATERIAL_ITEM = 16,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_EQUIP_ITEM", Value=17)]
		ADD_EQUIP_ITEM = 17,
		
		[global::ProtoBuf.ProtoEnum(Name=@"BUFF_INFO", Value=18)]
		BUFF_INFO = 18,
		
		[global::ProtoBuf.ProtoEnum(Name=@"LUCK_POINT", Value=19)]
		LUCK_POINT = 19,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_SEIZER_TOWER", Value=20)]
		ADD_SEIZER_TOWER = 20,
		
		[global::ProtoBuf.ProtoEnum(Name=@"MODIFY_GUILD", Value=21)]
		MODIFY_GUILD = 21,
		
		[global::ProtoBuf.ProtoEnum(Name=@"GUILD_HEART", Value=22)]
		GUILD_HEART = 22,
		
		[global::ProtoBuf.ProtoEnum(Name=@"GUILD_MEMBER", Value=23)]
		GUILD_MEMBER = 23,
		
		[global::ProtoBuf.ProtoEnum(Name=@"UNIQUE_ITEM", Value=24)]
		UNIQUE_ITEM = 24,
		
		[global::ProtoBuf.ProtoEnum(Name=@"SEIZER_RANK_TOWER", Value=25)]
		SEIZER_RANK_TOWER = 25,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_PET_MATERIAL_ITEM", Value=26)]
		ADD_PET_MATERIAL_ITEM = 26,
		
		[global::ProtoBuf.ProtoEnum(Name=@"REMOVE_PET_MATERIAL_ITEM", Value=27)]
		REMOVE_PET_MATERIAL_ITEM = 27,
		
		[global::ProtoBuf.ProtoEnum(Name=@"LOTTERY_GRADE", Value=28)]
		LOTTERY_GRADE = 28,
		
		[global::ProtoBuf.ProtoEnum(Name=@"SEIZER", Value=29)]
		SEIZER = 29,
		
		[global::ProtoBuf.ProtoEnum(Name=@"MODIFY_CHARACTER_ITEM", Value=30)]
		MODIFY_CHARACTER_ITEM = 30,
		
		[global::ProtoBuf.ProtoEnum(Name=@"MODIFY_PET_ITEM", Value=31)]
		MODIFY_PET_ITEM = 31,
		
		[global::ProtoBuf.ProtoEnum(Name=@"MODIFY_PURCHASE", Value=32)]
		MODIFY_PURCHASE = 32,
		
		[global::ProtoBuf.ProtoEnum(Name=@"SEIZER_RANK", Value=33)]
		SEIZER_RANK = 33
	}
}
