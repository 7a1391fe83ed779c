/*
 * Four material pet slots from main at 0 to core at 3; PSE_SLOT_MAX is 4, their count.
 */
using UnityEngine;

public enum e_PseMaterialPetSlot
{
    PSE_SLOT_MAIN = 0,
    PSE_SLOT_GRADE,
    PSE_SLOT_ATTRIBUTE,
    PSE_SLOT_CORE,
    PSE_SLOT_MAX,
};
