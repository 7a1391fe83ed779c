using UnityEngine;

/// <summary>
/// Dialog that asks how a pet is combined: into its fixed result pet (only when the fixed
/// combination table has a row for it) or into a random pet one star higher.
/// </summary>
public class UIPetCombineChoose : MonoBehaviour
{
	public PetChooseItem m_MainItem;
	public PetChooseItem m_FixedItem;
	public PetChooseItem m_RandomItem;
	// Holds the fixed choice; hidden when the pet has no fixed combination.
	public GameObject m_FixedObj;

	PetInfo m_Pet;

	public void SetDoModal(PetInfo pet)
	{
		m_Pet = pet;
		bool isFixed = PetFiexdCombinedTable.GetCombinedProperty(pet.PetIndex) != null;

		if (m_MainItem != null)
			m_MainItem.SetPet(pet, PetChooseItem.Type.None);
		if (m_FixedObj != null)
			m_FixedObj.SetActive(isFixed);
		if (isFixed && m_FixedItem != null)
			m_FixedItem.SetPet(pet, PetChooseItem.Type.FixedCombine);
		if (m_RandomItem != null)
			m_RandomItem.SetPet(pet, PetChooseItem.Type.RandomCombine);
	}

	void OnBtnFixedCombine()
	{
		Combine(PetCombineState.Combine_Type.FixedCombine);
	}

	void OnBtnRandomCombine()
	{
		Combine(PetCombineState.Combine_Type.RandomCombine);
	}

	void OnClickBack()
	{
		WindowManager.Instance.FallBack();
	}

	// The dialog closes before the combine screen opens.
	void Combine(PetCombineState.Combine_Type type)
	{
		WindowManager.Instance.FallBack();
		IngamePlay.Instance.GotoPetCombine(m_Pet, type);
	}
}
