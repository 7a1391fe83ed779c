using UnityEngine;

// The quest HUD's party pet panel: a pet that levels up during the quest gets the pet level-up
// effect on its slot (QuestManager sends "PetLevelUpEffect" to MyObject).
public class PetWindow : MonoBehaviour
{
	public static GameObject MyObject = null;

	// One slot object per party pet, in party order.
	public GameObject[] m_PetSlots;

	void Awake()
	{
		MyObject = gameObject;
	}

	void OnDestroy()
	{
		if (MyObject == gameObject)
			MyObject = null;
	}

	// param is the pet's slot in the high 16 bits and its new level in the low bits.
	void PetLevelUpEffect(int param)
	{
		int slot = param >> 16;
		if (m_PetSlots == null || slot < 0 || slot >= m_PetSlots.Length || m_PetSlots[slot] == null)
			return;

		GameObjGenerator.Instance.GeneratePetLevelupSprite(m_PetSlots[slot], -400f);
	}
}
