/// <summary>
/// Guard pet slots of one tower; SeizerTower.PetStar packs one byte per slot.
/// </summary>
public enum MAX_TOWER_PET_SLOT
{
	COUNT = 6,
}
