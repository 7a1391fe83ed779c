/*
 * Shows a newly obtained pet. Initialize takes the pet from UIAniSequence.m_ResultInfo, sets the
 * title and the top-right anchor's camera, and builds the pet card hidden before running base
 * setup. EnterUI reveals the card and drops stars, ending in FinishAnimation, while OnSkip reveals
 * the card without stars and ExitUI releases it.
 */
using UnityEngine;

public class PetCastUI : UIAnimationResultUI
{
	public enum PET_DIRECT_TYPE
	{
		NORMAL = 1,
		RARE,
		SUPER_RARE,
		MAX
	}

	public PetCardBack			m_PetCardBack;
	public UIAnchor				m_TopRightAnchor;
	public GameObject			m_StampPos;
	PetProperty					m_PetProperty;
	PetInfo						m_Pet;

	public override void Initialize ()
	{
		m_PetCardBack.CharacterNameCamera = UIAniSequence.m_CharacterNameCamera;
		m_PetCardBack.CharacterViewCamera = UIAniSequence.m_CharacterViewCamera;
		m_PetCardBack.UIViewCamera = UIAniSequence.m_UIViewCamera;
		m_PetCardBack.ParentView = UIAniSequence.m_ParentView.transform;

		m_TopRightAnchor.uiCamera = UIAniSequence.m_UIViewCamera;
		m_TopRightAnchor.enabled = true;

		m_PetCardBack.Init ();
		UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty ("UIANIMATION_PET_CAST_TITLE").text;

		// m_ResultInfo has to be a PetInfo, because the as cast yields null for any other type.
		m_Pet = UIAniSequence.m_ResultInfo as PetInfo;
		m_PetCardBack.CreateUI(m_Pet);

		m_PetCardBack.gameObject.SetActive(false);
		m_PetCardBack.CharacterModel.gameObject.SetActive(false);
		m_PetCardBack.m_CardBG.gameObject.SetActive(false);
		
		if(m_PetCardBack.Effect != null)
		{
			m_PetCardBack.Effect.SetActive(false);
		}

		base.Initialize ();
	}
	public override void EnterUI (object obj)
	{
		base.EnterUI (obj);

		m_PetCardBack.gameObject.SetActive(true);
		m_PetCardBack.CharacterModel.gameObject.SetActive(true);

		m_PetCardBack.m_LevelName.SetUI();

		StarAnimation starAnimation = GameObjGenerator.Instance.GenerateEffect(UIAniSequence.m_CharacterNameCamera.gameObject, "FX_Star_Drop", Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponent<StarAnimation>();

		// Without a StarAnimation component, the screen finishes immediately.
		if(starAnimation == null)
		{
			FinishAnimation();
			return;
		}
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
		// The star animation receives star - 1 and uses the awakened sprite when PetAwaken is 1.
		starAnimation.StartStar(m_PetCardBack.m_LevelName.m_SpriteStar, m_PetProperty.Star - 1, FinishAnimation, (m_PetProperty.PetAwaken == 1) ? PetTable.GetAwakeStarSpriteName(m_PetProperty.Star) : PetTable.GetStarSpriteName(m_PetProperty.Star));
	}

	public override void OnSkip (object obj)
	{
		base.OnSkip (obj);
		m_PetCardBack.gameObject.SetActive(true);
		m_PetCardBack.CharacterModel.gameObject.SetActive(true);
		m_PetCardBack.m_LevelName.SetUI();


	}

	public override void ExitUI()
	{
		base.ExitUI ();

		m_PetCardBack.ReleaseUI();
	}
};
