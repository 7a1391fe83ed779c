/*
 * Log event kinds numbered in declaration order, starting from None at 0; each member after None
 * takes the value of the member before it plus one, so BuyItem comes out as 21.
 */
using UnityEngine;

public enum e_MarbleLog
{
	None = 0,

	/// <summary>
	/// Inserting, removing or reordering any member renumbers every member after it and changes the
	/// integer values they carry.
	/// </summary>
	Join,
	Login,
	Withdrawal,
	PatchStart,
	PatchEnd,
	AppStart,
	LoadingEnd,
	PatchGrobalStart,
	PatchGrobalEnd,

	FaceBookLogIn,
	FaceBookLogOut,

	SocialInvite,
	CashCharge,
	CashExchange,

	FirstOpen,
	SmartReward,
	GameStart,
	GameEnd,
	TutorialStart,
	TutorialEnd,
	BuyItem,        // 21
	SellItem,
	ItemUpgrade,
	ItemLottery,
	ItemCombine,
	CharacterBuy,
	CharacterItemEquip,
	CharacterItemUnEquip,
	Mission,
	MissionTakeReward,
	Event,
	HeartSend,
	ChangeMoney,
	SeizerMoneyChange,

	PetLottery,
	PetSell,
	PetEnchant,
	PetAwaken,
	PetMaster,
	PetItemEquip,
	PetItemUnEquip,
	PetEquipLeader,
	PetEvolution,

	PetSetTakeReward,

	SeizerTowerPetDeploy,
	SeizerTowerUpgrade,
	SeizerTowerProduct,
	SeizerFindPlunder,
	SeizerFastProduct,
	SeizerBuyTowerGuard,

	InfiniteBattleStart,
	InfiniteBattleEnd,

	GuildCreate,
	GuildRelease,
	GuildJoin,
	GuildLeave,
	GuildHeartDonation,
	GuildUseHeart,
	GuildInfo,

	UniqueUpgrade,
	UniqueMaterialSell,
	UniqueMaterialCombine,
	UniqueLean,
	UniqueMaterialChange,

	TakePostHeart,
	TakePostItem,

	StartCharacterStat,
	EndCharacterStat,

	HAVE_Unique,
}
