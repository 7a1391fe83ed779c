// How an AI picks its target (AIHPTransTable); RandomMethod picks one of the first five.
public enum TargettingMethod
{
	NearTarget,
	FarTarget,
	HPLessTarget,
	MPLessTarget,
	PartyLeaderTarget,
	PartyLeaderAttacker,
	Attacker,
	WeakTarget,
	RandomMethod,
}
