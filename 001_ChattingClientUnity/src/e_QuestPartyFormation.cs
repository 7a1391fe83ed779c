using UnityEngine;

/// <summary>
/// MAX equals 5, the number of party slots. The hero is 0, quest pets are 1 to 3, and the friend
/// pet is 4.
/// </summary>
public enum e_QuestPartyFormation
{
	Hero = 0,
	// The hero leads: the member whose place is checked against forward slots.
	Forward = Hero,
	QuestPet1 = 1,
	QuestPet2 = 2,
	QuestPet3 = 3,
	FriendPet = 4,
	MAX = 5
};
