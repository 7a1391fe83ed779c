/*
 * Reincarnation slots with main at 0, then slots 1 and 2; the MAX member is 3, the slot count.
 */
using UnityEngine;

internal enum e_PetReincarnationSlot
{
    PET_REINCRNATION_SLOT_MAIN = 0,
    PET_REINCRNATION_SLOT_1,
    PET_REINCRNATION_SLOT_2,
    PET_REINCRNATION_SLOT_MAX,
};
