/*
 * Plays the result screen for combining two pets inside the shared animation sequence, taking the
 * resulting pet from the MODIFY_PET notify info. Initialize builds the pet card on the sequence's
 * cameras and keeps it hidden. EnterUI then reveals the card and starts a star-drop effect whose
 * callback ends the animation. UIAnimationAction1 spawns the main and material pet models from the
 * PKT_PetCombine packet object, and UIAnimationAction2 destroys them. OnSkip runs
 * UIAnimationAction2 first, so those models are gone before the final card state is shown.
 */
using UnityEngine;

public class PetCombineUI : UIAnimationResultUI
{
    public PetCardBack m_PetCardBack;

    /// <summary>
    /// These models are created in UIAnimationAction1, then destroyed and nulled in
    /// UIAnimationAction2, so a repeated UIAnimationAction2 call does nothing.
    /// </summary>
    Character m_MainPetCharacter;
    Character m_MaterialPetCharacter;


    // 타이틀
    public UILabel m_Title;

    PetProperty m_PetProperty;

    PetInfo m_Pet;

    public override void Initialize()
    {
        base.Initialize();

        // The card must receive the sequence's cameras and parent transform before Init runs,
        // because Init follows right after these assignments.
        m_PetCardBack.CharacterNameCamera = UIAniSequence.m_CharacterNameCamera;
        m_PetCardBack.CharacterViewCamera = UIAniSequence.m_CharacterViewCamera;
        m_PetCardBack.UIViewCamera = UIAniSequence.m_UIViewCamera;

        m_PetCardBack.ParentView = UIAniSequence.m_ParentView.transform;
        m_PetCardBack.Init();
        UIAniSequence.m_ResultTop.SetActive(false);

        m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("UIANIMATION_PET_COMBINE_TITLE").text;
        // The modified pet from the notify info is the result that is shown; its PetIndex picks
        // the PetTable row that supplies the star count and the awaken flag.
        m_Pet = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);

        m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);

        m_PetCardBack.CreateUI(m_Pet);

        // The card, its model, its background and the optional effect stay hidden until EnterUI or
        // OnSkip shows them.
        m_PetCardBack.gameObject.SetActive(false);
		m_PetCardBack.CharacterModel.gameObject.SetActive(false);
		m_PetCardBack.m_CardBG.gameObject.SetActive(false);

        if(m_PetCardBack.Effect != null)
        {
			m_PetCardBack.Effect.SetActive(false);
		}
    }
    public override void EnterUI(object obj)
    {
        base.EnterUI(obj);


        m_PetCardBack.gameObject.SetActive(true);
		m_PetCardBack.CharacterModel.gameObject.SetActive(true);
		m_PetCardBack.m_LevelName.SetUI();

        UIAniSequence.m_ResultTop.SetActive(false);

        StarAnimation SA = GameObjGenerator.Instance.GenerateEffect(UIAniSequence.m_CharacterNameCamera.gameObject, "FX_Star_Drop", Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponent<StarAnimation>();

        // If the spawned effect has no StarAnimation, the animation ends at once, so the sequence
        // still finishes.
        if (SA == null)
        {
            FinishAnimation();
            return;
        }
        
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);

        // StartStar receives Star - 1 and calls FinishAnimation when it is done; for example, a
        // 5-star pet passes 4. Awakened pets (PetAwaken == 1) use the awake star sprite and all
        // others use the normal one.
        SA.StartStar(m_PetCardBack.m_LevelName.m_SpriteStar, m_PetProperty.Star - 1, new Callback(FinishAnimation), m_PetProperty.PetAwaken == 1 ? PetTable.GetAwakeStarSpriteName(m_PetProperty.Star) : PetTable.GetStarSpriteName(m_PetProperty.Star));
	}

    public override void FinishAnimation()
    {
        base.FinishAnimation();
        UIAniSequence.m_ResultTop.SetActive(false);
    }

    public override void ExitUI()
    {
        base.ExitUI();

        m_PetCardBack.ReleaseUI();
    }

	public override void OnSkip(object obj)
	{
		// Destroys the two combine models before the base skip handling, then shows the card as
		// EnterUI would, but without the star effect.
		UIAnimationAction2();

		base.OnSkip(obj);

		m_PetCardBack.gameObject.SetActive(true);
		m_PetCardBack.CharacterModel.gameObject.SetActive(true);
		m_PetCardBack.m_LevelName.SetUI();

		UIAniSequence.m_ResultTop.SetActive(false);
	}

    public override void UIAnimationAction1()
    {
        base.UIAnimationAction1();

        GameObject Main = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_01");
        GameObject Material = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_02");

        // Both anchors, "Cha_01" and "Cha_02", must exist in the sequence clone; if either one is
        // missing, no model is made.
        if(Main == null || Material == null)
        {
            return;
        }


        // MainPet and MaterialPet are read from the packet manager's PKT_PetCombine object for
        // this ID.
        PKT_PetCombine petCombine = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetCombine) as PKT_PetCombine;

		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(petCombine.MainPet.PetIndex);
        // Each model is reset to its anchor's origin at unit scale, turned to face the character
        // camera, and has its particles rescaled.
        m_MainPetCharacter = GameObjGenerator.Instance.generateCharacterUICamera(petCombine.MainPet, null, property, true, UIAniSequence.m_CharacterViewCamera, Main.transform, LayerMask.NameToLayer("CharacterLayer"));
		m_MainPetCharacter.transform.localPosition = Vector3.zero;
		m_MainPetCharacter.transform.localScale = Vector3.one;
		m_MainPetCharacter.transform.LookAt(UIAniSequence.m_CharacterViewCamera.transform.position);
		GameUtil.SetParticleScale(m_MainPetCharacter.gameObject);

		property = Table<CharacterTable, CharacterProperty>.GetProperty(petCombine.MaterialPet.PetIndex);
		m_MaterialPetCharacter = GameObjGenerator.Instance.generateCharacterUICamera(petCombine.MaterialPet, null, property, true, UIAniSequence.m_CharacterViewCamera, Material.transform, LayerMask.NameToLayer("CharacterLayer"));
		m_MaterialPetCharacter.transform.localPosition = Vector3.zero;
		m_MaterialPetCharacter.transform.localScale = Vector3.one;
		m_MaterialPetCharacter.transform.LookAt(UIAniSequence.m_CharacterViewCamera.transform.position);
		GameUtil.SetParticleScale(m_MaterialPetCharacter.gameObject);
	}

    public override void UIAnimationAction2()
    {
        base.UIAnimationAction2();

        if (m_MainPetCharacter != null)
        {
            Object.Destroy(m_MainPetCharacter.gameObject);
            m_MainPetCharacter = null;
        }

        if (m_MaterialPetCharacter != null)
        {
            Object.Destroy(m_MaterialPetCharacter.gameObject);
            m_MaterialPetCharacter = null;
        }
    }
}
