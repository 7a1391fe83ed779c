/*
 * Plays the pet awakening result. Initialize loads the modified pet from the MODIFY_PET notify
 * info and builds its card hidden. EnterUI reveals the card and drops stars, using the awakened
 * sprite when PetAwaken is 1, with FinishAnimation as the callback. UIAnimationAction1 spawns the
 * main pet's 3D character from the awaken packet under "Cha_01", Action2 destroys it, and ExitUI
 * releases the card.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class PetAwakenUI : UIAnimationResultUI
{
	public PetCardBack			m_PetCardBack;
	
	public UILabel				m_Title;

	PetInfo						m_Pet;
	PetProperty					m_PetProperty;

	Character					m_MainPetCharacter;

	public override void Initialize ()
	{
		base.Initialize ();

		m_PetCardBack.CharacterNameCamera = UIAniSequence.m_CharacterNameCamera;
		m_PetCardBack.CharacterViewCamera = UIAniSequence.m_CharacterViewCamera;
		m_PetCardBack.UIViewCamera = UIAniSequence.m_UIViewCamera;
		m_PetCardBack.ParentView = UIAniSequence.m_ParentView.transform;
		m_PetCardBack.Init ();

		UIAniSequence.m_ResultTop.SetActive(false);

		m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty ("UIANIMATION_PET_AWAKEN_TITLE").text;

		// The pet is read once here and reused by EnterUI.
		m_Pet = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
		m_PetCardBack.CreateUI(m_Pet);

		m_PetCardBack.gameObject.SetActive(false);
		m_PetCardBack.CharacterModel.gameObject.SetActive(false);
		m_PetCardBack.m_CardBG.gameObject.SetActive(false);

		if(m_PetCardBack.Effect != null)
		{
			m_PetCardBack.Effect.SetActive(false);
		}
	}
	public override void EnterUI (object obj)
	{
		base.EnterUI (obj);
		
		m_PetCardBack.gameObject.SetActive(true);
		m_PetCardBack.CharacterModel.gameObject.SetActive(true);
		m_PetCardBack.m_LevelName.SetUI();
		
		UIAniSequence.m_ResultTop.SetActive(false);

		StarAnimation starAnimation = GameObjGenerator.Instance.GenerateEffect(UIAniSequence.m_CharacterNameCamera.gameObject, "FX_Star_Drop", Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponent<StarAnimation>();
		
		// If the effect carries no StarAnimation, the screen finishes at once instead of waiting.
		if(starAnimation == null)
		{
			FinishAnimation();
			return;
		}
		// The table is reread so the star count and sprite follow the pet's row; star - 1 is
		// passed, so a 5-star pet passes 4.
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
		starAnimation.StartStar(m_PetCardBack.m_LevelName.m_SpriteStar, m_PetProperty.Star - 1, FinishAnimation, (m_PetProperty.PetAwaken == 1) ? PetTable.GetAwakeStarSpriteName(m_PetProperty.Star) : PetTable.GetStarSpriteName(m_PetProperty.Star));
	}

	public override void ExitUI()
	{
		base.ExitUI ();

		m_PetCardBack.ReleaseUI();
	}

	public override void FinishAnimation ()
	{
		base.FinishAnimation ();

		UIAniSequence.m_ResultTop.SetActive(false);
	}

	public override void OnSkip (object obj)
	{
		base.OnSkip (obj);

		// Skip shows the card immediately without the star effect.
		m_PetCardBack.gameObject.SetActive(true);
		m_PetCardBack.CharacterModel.gameObject.SetActive(true);
		m_PetCardBack.m_LevelName.SetUI();

		UIAniSequence.m_ResultTop.SetActive(false);

	}

	public override void UIAnimationAction1 ()
	{
		base.UIAnimationAction1 ();

		// The main pet comes from the PKT_PetAwaken packet, not from the notify info used for the
		// card.
		PKT_PetAwaken result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetAwaken) as PKT_PetAwaken;

		GameObject MainPetRoot = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_01");
		if (MainPetRoot == null)
		{
			return;
		}
		
		CharacterProperty RootDefaultClassProp = Table<CharacterTable, CharacterProperty>.GetProperty(result.MainPet.PetIndex);

		m_MainPetCharacter = GameObjGenerator.Instance.generateCharacterUICamera(result.MainPet, null,
		                                                             RootDefaultClassProp, true, 
		                                                             UIAniSequence.m_CharacterViewCamera, 
		                                                             MainPetRoot.transform, LayerMask.NameToLayer("CharacterLayer"));

		// The character is placed at the root's origin at unit scale and turned toward the
		// character camera before its particles are rescaled.
		m_MainPetCharacter.transform.localPosition = Vector3.zero;
		m_MainPetCharacter.transform.localScale = Vector3.one;
		m_MainPetCharacter.transform.LookAt(UIAniSequence.m_CharacterViewCamera.transform.position);
		GameUtil.SetParticleScale(m_MainPetCharacter.gameObject);
	}

	public override void UIAnimationAction2 ()
	{
		base.UIAnimationAction2 ();

		// The null check and reset let Action2 run when no character was spawned or when it runs
		// more than once.
		if (m_MainPetCharacter != null)
		{
			Destroy(m_MainPetCharacter.gameObject);
			m_MainPetCharacter = null;
		}
	}

};
