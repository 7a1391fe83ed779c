/*
 * Places a pet card over a slot and fills it with a 3D pet model, a level and name label, and an
 * optional card effect. Init must run first: it needs the three cameras and ParentView already
 * set, and it maps positions between the character, UI and name cameras through screen space.
 * CreateUI then builds the model under ParentView and the effect under this card. ReleaseUI
 * destroys both, so calling CreateUI again replaces the previous pet.
 */
using UnityEngine;

public class PetCardBack : MonoBehaviour
{	
	public PetLevelNameExp m_LevelName;
	public GameObject m_NamePos;
	
	public UISprite m_CardBG;
	
	GameObject m_Effect;
	public GameObject Effect
	{
		get { return m_Effect; }
	}
	
	public Camera		CharacterNameCamera;
	public Camera   CharacterViewCamera;
	public Camera   UIViewCamera;

	public Transform ParentView;
	public Vector3		m_Offset;
	
	Vector3 m_Scale = Vector3.one;
	public Vector3 scale { get { return m_Scale; } set { m_Scale = value; } }

	private Character               m_CharacterModel;
	public  Character               CharacterModel { get { return m_CharacterModel; } }
	
    PetInfo m_Petinfo;
    public UISprite m_OtherBackCard;

	public void Init()
	{			
		// The card scale is the parent's scale divided by 100, so a ParentView scaled 100 on each
		// axis gives a card scale of 1.
		m_Scale     = new Vector3 ( ParentView.localScale.x / 100f, ParentView.localScale.y / 100f, ParentView.localScale.z / 100);
		
		// The parent's world point goes to screen space through the character camera, then back
		// into world space through the UI camera. This lands the card over the model even though
		// the two are drawn by different cameras.
		Vector3 pos = CharacterViewCamera.WorldToScreenPoint ( ParentView.position );
		
		this.transform.localScale		= m_Scale;    
		this.transform.position			= UIViewCamera.ScreenToWorldPoint(pos);
		// The offset is multiplied by the card scale so it shrinks with the card. The z value
		// replaces the local z instead of adding to it, so the depth becomes m_Offset.z times
		// scale.z.
		this.transform.localPosition	= new Vector3(this.transform.localPosition.x + m_Offset.x * m_Scale.x, this.transform.localPosition.y + m_Offset.y * m_Scale.y, 0f + m_Offset.z * m_Scale.z);
		
		m_CardBG.transform.localRotation = Quaternion.identity;
		
		// The label takes the same screen-space hop, from the UI camera into the name camera's
		// world.
		pos = UIViewCamera.WorldToScreenPoint ( m_NamePos.transform.position );
		
		m_LevelName.transform.position   = CharacterNameCamera.ScreenToWorldPoint(pos);
        
        // 기존카드 제거
        if(m_OtherBackCard != null)
            m_OtherBackCard.gameObject.SetActive(false);
	}
			
	/// <summary>
	/// Releases any earlier model and effect before building new ones, so repeated calls do not
	/// stack models under ParentView.
	/// </summary>
	public void CreateUI( PetInfo info )
	{
		ReleaseUI();	
				
		// char model
		m_Petinfo = info;
		CharacterProperty prop = Table<CharacterTable,CharacterProperty>.GetProperty( m_Petinfo.PetIndex );		
		m_CharacterModel = CreateCharacterObject(prop);
		
		m_LevelName.SetUI( m_Petinfo );

        CardEffect( m_Petinfo.PetIndex);
	}		
	
	public void ReleaseUI()
	{
		if ( m_CharacterModel != null )
			GameObject.Destroy(m_CharacterModel.gameObject);
        DestroyEffect();
	}

    void CardEffect(int nPetIndex)
    {
        DestroyEffect();

        m_CardBG.spriteName = PetTable.GetIconSprite(nPetIndex);

        // A null or empty effect name leaves the card with only its background sprite.
        string EffectPath = PetTable.GetPetCardEffectName(nPetIndex);

        if (string.IsNullOrEmpty(EffectPath))
            return;

        m_Effect = GameObjGenerator.Instance.GenerateEffect(EffectPath, Vector3.zero, Vector3.zero);
        if (m_Effect == null)
        {
            return;
        }

        // The effect is parented to the card and reset to its origin at unit scale, so it follows
        // the card's position and scale.
        m_Effect.transform.parent = this.transform;
        m_Effect.transform.localPosition = Vector3.zero;
        m_Effect.transform.localScale = Vector3.one;
    }

    void DestroyEffect()
    {
		if(m_Effect != null)
		{
			DestroyImmediate(m_Effect);
		}
    }

	/// <summary>
	/// Spawns the model through the character view camera under ParentView on the NPCPickLayer
	/// layer, then resets its local transform.
	/// </summary>
	Character CreateCharacterObject( CharacterProperty property )
	{
		Monster monsterProperty		= new Monster();
		GameUtil.DeepCopy(property, monsterProperty);
		monsterProperty.Prefab		= property.Prefab;

        Character newChar = GameObjGenerator.Instance.generateCharacterUICamera(m_Petinfo, null, property, true, CharacterViewCamera, ParentView.transform, LayerMask.NameToLayer("NPCPickLayer"));				

		// The model is lowered by the returned height; a height of 1.5 puts it at y = -1.5, and a
		// height of zero or less leaves it at 0.
		float scale = GameUtil.GetCharacterHeightMinMax( newChar, true );
		newChar.transform.localPosition = new Vector3( 0, scale <= 0f ? 0f : -scale, 0);
		newChar.transform.localScale = Vector3.one;
		GameUtil.SetParticleScale(newChar.gameObject);
		newChar.transform.localRotation = Quaternion.identity;
		
		return newChar;
	}
}
