/*
 * Drives a standalone pet card widget. SetIcon passes a PetInfo to GameUtil.DeepCopy with the
 * card's own m_PetInfo as target, then fills the icon, background, stars, level, enchant, name,
 * equip label and new/type badges from the PetTable row. A null PetInfo switches the card to an
 * empty look instead. Select turns the equip badge into a selection label, and deselecting
 * restores the normal view by re-running SetIcon on m_PetInfo. OnObjClick reports m_PetInfo
 * through ClickCall, and SlotSelect notifies WindowManager in three pet screens.
 */
using UnityEngine;

public class PetIconInfo : MonoBehaviour {
	public delegate	void OnClickCallBack(PetInfo info);
	const string EMPTY_PET_BACK = "cha_party_back";

	public UISprite m_Sprite_PetIcon;		// 펫 아이콘
	public UISprite m_IconBG;				// 펫 Back
	public UISprite m_SlicedSprite_Selected;// Selected 유무
	public UILabel m_LabelName;
	public UILabel m_LabelLevel;
	public UILabel m_LabelUpgrad;
	public UISprite m_Star;
	public UISprite m_newSprite;
	
	/// <summary>
	/// 속성
	/// </summary>
	public UISprite m_PropertySprite;

	/// <summary>
	/// 직업
	/// </summary>
	public UISprite m_TypeIcon;

	private int m_nStar;
	private int m_nStarBackNum;

	protected PetInfo m_PetInfo;
	private CharacterProperty	m_CharacterProperty;
	public GameObject m_Equip;
	public UILabel m_LabelEquip;
	private PetProperty m_PetProperty;
	private OnClickCallBack m_ClickCall = null;

	public PetInfo petinfo
	{
		get
		{
			return this.m_PetInfo;
		}

		set
		{
			if (this.m_PetInfo == null)
            {
				this.m_PetInfo = new PetInfo();
            }

			this.m_PetInfo = value;
		}
	}

	public OnClickCallBack ClickCall
	{
		get	{ return m_ClickCall;}
		set	{ m_ClickCall = value; }
	}

	/// <summary>
	/// Allocates m_PetInfo up front because SetIcon hands it to GameUtil.DeepCopy as the target.
	/// Also picks up an optional Icon_CardType child to use as the type icon.
	/// </summary>
	void Awake()
	{
		m_PetInfo = new PetInfo();
		Transform trans = this.gameObject.transform.Find("Icon_CardType");
		if( trans != null)
			this.m_TypeIcon	= trans.GetComponent<UISprite>();
	}

	/// <summary>
	/// Forwards this object to WindowManager's OnSelectPet sequence only while the current state is
	/// the pet info, pet upgrade or pet super-evolution screen. In any other state it does nothing.
	/// </summary>
	void SlotSelect()
	{

		GameState gameState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;		


		if ( gameState.Statetype == StateType.Game_PetInfoUIState )
		{
			WindowManager.Instance.SequenceCall("OnSelectPet", base.gameObject );
		}
		else if ( gameState.Statetype == StateType.Game_PetUpgradeUIState )
		{
			WindowManager.Instance.SequenceCall("OnSelectPet", base.gameObject );
		}
		else if ( gameState.Statetype == StateType.Game_PetSuperEvolutionState )
		{
			WindowManager.Instance.SequenceCall("OnSelectPet", base.gameObject );
		}
	}

	/// <summary>
	/// Passes the card's own m_PetInfo, not the object given to SetIcon, to the delegate. Does
	/// nothing when no delegate is set.
	/// </summary>
	void OnObjClick()
	{
		if( m_ClickCall == null )
			return;

		m_ClickCall(m_PetInfo);
	}

	/// <summary>
	/// Empty look: hides the icon, stars, labels, equip marker and badges that exist, and shows the
	/// background with EMPTY_PET_BACK.
	/// </summary>
	void SetEmptyPet()
	{
		if(m_Sprite_PetIcon != null)
		{
			m_Sprite_PetIcon.gameObject.SetActive(false);
		}
		
		if(m_IconBG != null)
		{
			m_IconBG.gameObject.SetActive(true);
			m_IconBG.spriteName	= EMPTY_PET_BACK;
		}
		
		if(m_Star != null)
		{
			m_Star.gameObject.SetActive(false);
		}
		
		if(m_LabelLevel != null)
		{
			m_LabelLevel.gameObject.SetActive(false);
		}
		
		if(m_LabelUpgrad != null)
		{
			m_LabelUpgrad.gameObject.SetActive( false );
		}
		
		if(m_LabelName != null)
		{
			m_LabelName.gameObject.SetActive(false);
		}
		
		if(m_Equip != null)
		{
			m_Equip.gameObject.SetActive(false);
		}
		
		if( m_newSprite != null)
		{
			m_newSprite.gameObject.SetActive( false );
		}
		
		if( m_TypeIcon != null )
		{
			m_TypeIcon.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Fills the card, hides the flat icon sprite, and returns the character object
	/// GameObjGenerator builds for the pet index against this transform and the background's
	/// transform.
	/// </summary>
	public GameObject SetObject(PetInfo info)
	{
		SetIcon(info);

		if(m_Sprite_PetIcon != null)
		{
			m_Sprite_PetIcon.gameObject.SetActive(false);
		}
		
		return GameObjGenerator.Instance.CreateTargetScaleCharacter( info.PetIndex, this.transform, m_IconBG.transform, new Vector3(0, -100, -100), 60f );
	}


	public void SetIcon(PetInfo info)
	{
		if(info == null)
		{
			SetEmptyPet();
			return;
		}

		// From here the method reads index, level and new state from m_PetInfo, while enchant, UID
		// and PetUse are read from info.
		GameUtil.DeepCopy(info, m_PetInfo);

		m_PetProperty = Table<PetTable,PetProperty>.GetProperty( m_PetInfo.PetIndex );

		// Without a table row, the card keeps whatever it showed before.
		if(m_PetProperty == null )
			return;
		
		if(m_Sprite_PetIcon != null)
		{
			m_Sprite_PetIcon.gameObject.SetActive(true);
			m_Sprite_PetIcon.spriteName	= m_PetProperty.IconName;
		}
		
		if(m_IconBG != null)
		{
			m_IconBG.gameObject.SetActive(true);
			m_IconBG.spriteName = PetTable.GetIconSprite( m_PetProperty.ID );
		}
		
		if(m_Star != null)
		{
			m_Star.gameObject.SetActive(true);
			m_Star.spriteName = PetTable.GetStarSpriteName(m_PetProperty.Star);;
		}
		
		if(m_LabelLevel != null)
		{
			m_LabelLevel.gameObject.SetActive(true);
			// The level text comes from the BATTLELOG_QUEST_LEVEL message format, with the level
			// as argument 0.
			m_LabelLevel.text = string.Format( Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, m_PetInfo.Level );
		}
		
		if( m_LabelUpgrad != null )
		{
			if( info.EnchantLevel == 0 )
				m_LabelUpgrad.gameObject.SetActive(false);
			else
				m_LabelUpgrad.gameObject.SetActive(true);
			
			// The text is always updated, even when the label is hidden at enchant 0.
			m_LabelUpgrad.text = string.Format("+{0}", info.EnchantLevel );
		}
		
		if(m_LabelName != null)
		{
			m_LabelName.gameObject.SetActive(true);
			m_LabelName.text = string.Format("{0}", m_PetProperty.Name);
		}
		
		if(m_Equip != null)
		{
			if(PetManager.IsEquipPet(info.PetUID))
			{
				m_Equip.SetActive(true);
				if(m_LabelEquip)
				{
					// The PetUse value is turned into its e_PetUse enum name, and that name is the
					// message table key for the equip label.
					string str	= ((PetInfo.e_PetUse)info.PetUse).ToString();
					m_LabelEquip.text = Table<InGameMessageTable,GameMessage>.GetProperty(str).text;
				}
			}
			else
			{
				m_Equip.SetActive(false);
			}
		}
		
		if( m_newSprite != null)
		{
			// A new pet shows the badge and hides the type icon. A pet that is not new switches
			// from the badge to the type icon only if a type icon exists.
			if(m_PetInfo.eNew == e_New.New)
			{
				m_newSprite.gameObject.SetActive( true );
				if (m_TypeIcon != null)
					m_TypeIcon.gameObject.SetActive(false);
			}
		    else
		    {
		        if (m_TypeIcon != null)
		        {
		            m_TypeIcon.spriteName = PetTable.GetTypeSprite(m_PetProperty.ID);
		            m_newSprite.gameObject.SetActive(false);
		            m_TypeIcon.gameObject.SetActive(true);
		        }
		    }
		}
		else if(m_TypeIcon != null)
		{
			// Cards without a new badge always show the type icon.
			m_TypeIcon.spriteName =  PetTable.GetTypeSprite(m_PetProperty.ID);
			m_TypeIcon.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Selecting reuses the equip badge with the PET_SELECT text. Deselecting re-runs SetIcon on
	/// m_PetInfo, so the badge returns to its equip state or is hidden.
	/// </summary>
	public void Select(bool IsSelect)
	{
		if(IsSelect)
		{
			m_Equip.SetActive(true);
			if(m_LabelEquip) {
				m_LabelEquip.text = Table<InGameMessageTable,GameMessage>.GetProperty("PET_SELECT").text;
			}
		}
		else
		{
			SetIcon (m_PetInfo);
		}
	}
}
