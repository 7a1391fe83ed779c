/*
 * Fills NGUI pet icon widgets from a PetInfo and the pet's PetTable row, with subclasses for
 * inventory slots and party slots. SetUI either shows the icon, stars, background, level, enchant,
 * leader marker and type sprites, or falls back to the virtual DefaultPet, which hides the info
 * object and shows a default background. SetUIType reads m_PetProperty, so it must run after SetUI
 * or BossIcon has looked that row up. OnBtnPetInfo sends the stored m_Info to the inherited
 * MessageEventObject, or sends a null-select message when no pet is stored.
 */
using UnityEngine;
using System;

public class PetIconItemBase : InfiniteObjectInfo
{
	/// <summary>
	/// Pet_Area_AND_Type equals the OR of the other two values, but SetUIType matches each value
	/// exactly; MAX matches no case, so neither sprite's visibility changes.
	/// </summary>
	public enum e_UIType
	{
		PetArea_Type	= 0x01,
		PetTYPE			= 0x02,
		Pet_Area_AND_Type = 0x03,
		MAX = 0x04
	}
	
	//  구조체
	protected PetInfo 	m_Info 				= null;
	/// <summary>
	/// Table row for the shown pet. SetUIType reads it, and it keeps the last lookup when SetUI
	/// takes the empty path.
	/// </summary>
	protected PetProperty m_PetProperty 	= null;
	
	// UnityEngine.Object
	public GameObject 	m_InfoObject 		= null;				// 펫
	public UISprite 	m_PetIcon 			= null;				// 펫 아이콘
	public UISprite 	m_SpriteStar 		= null;
	public GameObject 	m_EnchantObj 		= null;				// 강화
	public UILabel 		m_LabelEnchant		= null;				// 강화 수치
	public UILabel 		m_LabelLevel 		= null;				// 레벨
	public UISprite 	m_IconBack 			= null;				// 펫 아이콘 Back
	public GameObject 	m_LeaderObj			= null;				// 리더 아이콘
	public UIRepositionScript m_TypeReposition	= null;			// 타입 Repositin
	public UISprite 	m_PetType 			= null;				// 타입 스프라이트
	public UISprite 	m_PetAREA_Type 		= null;				// 지역 스프라이트
	public e_UIType m_UIType 				= e_UIType.PetTYPE;	// UIType
	
	[HideInInspector]
	public long CharacterUID = 0;
	[HideInInspector]
	public WorldManager.BattleMod Mod	= WorldManager.BattleMod.BattleMod_None;
	
	/// <summary>
	/// Background sprite name that DefaultPet and DefaultPet2 apply to empty slots; callers can
	/// change it through DefaultSprite.
	/// </summary>
	private string m_DefaultSprite			= "cha_party_back";
	private BoxCollider m_boxCollider		= null;
	
	// property
	public PetInfo Info
	{
		get { return m_Info; }
		set { m_Info = value; }
	}
	
	public string DefaultSprite
	{
		get	{ return m_DefaultSprite; }
		set	{ m_DefaultSprite = value;}
	}

	/// <summary>
	/// Looks up the BoxCollider on first use and caches it. If the object has none, the cached
	/// value stays null and the lookup repeats on each access.
	/// </summary>
	public BoxCollider boxCollider
	{
		get
		{
			if( m_boxCollider == null)
				m_boxCollider = GetComponent<BoxCollider>();

			return m_boxCollider;
		}
	}
	
	// function
	public  virtual void SetUI( PetInfo info )
	{
		if (info == null || info.PetIndex == 0)
		{
			m_Info = null;
			DefaultPet();
			return;
		}
		m_InfoObject.SetActive(true);
		
		m_Info 				= info;
		// If the table has no row for the index, the icon, stars and background below keep their
		// previous sprites, while the labels are still updated.
		m_PetProperty 		= Table<PetTable,PetProperty>.GetProperty(m_Info.PetIndex);
		
		m_LabelEnchant.text = string.Format( "+{0}", m_Info.EnchantLevel );		// 강화
		SetLevel( m_Info.Level );													// 레벨
		
		if(m_PetProperty != null)
		{
			m_PetIcon.spriteName 	= m_PetProperty.IconName;
			PetManager.SetStarImage(m_SpriteStar, m_PetProperty.Star, m_PetProperty.PetAwaken == 0 ? false : true);
			m_IconBack.spriteName 	= PetTable.GetIconBGSprite(m_Info.PetIndex);
		}
		
		// 리더
		if( m_LeaderObj != null )
		{
			// Leader marker visibility depends on the CharacterUID and Mod fields, so those must
			// be set before SetUI is called.
			m_LeaderObj.SetActive(PetManager.IsHeaderPetEffect(m_Info, CharacterUID, Mod ));
		}
		
		// enchant
		if(info.EnchantLevel == 0)
		{
			m_EnchantObj.SetActive(false);
		}
		else
		{
			m_EnchantObj.SetActive(true);
		}
		
		// Runs last because it reads the m_PetProperty set above.
		SetUIType();
	}
	
	void SetUIType()
	{
		if( m_PetAREA_Type != null )
		{
			m_PetAREA_Type.spriteName = PetLibraryTable.GetAreaIcon( m_PetProperty.PetAREA_TYPE );
		}
		
		if( m_PetType != null)
		{
			m_PetType.spriteName = PetTable.GetTypeSprite( m_PetProperty.ID );
		}
		
		
		// Both sprite names were already assigned above; this only chooses visibility. For
		// example, PetArea_Type shows the area sprite and hides the type sprite.
		switch( m_UIType )
		{
		case e_UIType.Pet_Area_AND_Type:
			if( m_PetAREA_Type != null )
			{
				m_PetAREA_Type.gameObject.SetActive(true);
			}
			if( m_PetType != null)
			{
				m_PetType.gameObject.SetActive(true);
			}
			break;
		case e_UIType.PetArea_Type:
			if( m_PetAREA_Type != null )
			{
				m_PetAREA_Type.gameObject.SetActive(true);
			}
			if( m_PetType != null)
			{
				m_PetType.gameObject.SetActive(false);
			}
			break;
		case e_UIType.PetTYPE:
			if( m_PetAREA_Type != null )
			{
				m_PetAREA_Type.gameObject.SetActive(false);
			}
			if( m_PetType != null)
			{
				m_PetType.gameObject.SetActive(true);
			}
			break;
		}
		
		if( m_TypeReposition != null)
		{
			// Re-runs the layout after the visibility changes so it reflects which type sprites
			// are now active.
			m_TypeReposition.Reposition();
		}
		
	}
	
	/// <summary>
	/// Shows a pet from a table index alone, without a PetInfo. m_Info becomes null, so
	/// OnBtnPetInfo sends the null-select message, and SetLevel(0) leaves the level label blank. An
	/// index of 0 shows the default slot instead.
	/// </summary>
	public void BossIcon( int PetIndex )
	{
		if( PetIndex == 0)
		{
			DefaultPet();
			return;
		}
		
		m_Info = null;
		
		
		m_InfoObject.SetActive(true);
		m_PetProperty 		= Table<PetTable,PetProperty>.GetProperty(PetIndex);
		m_IconBack.spriteName = PetTable.GetIconBGSprite( PetIndex );
		m_PetIcon.spriteName  = m_PetProperty.IconName;
		PetManager.SetStarImage(m_SpriteStar, m_PetProperty.Star, m_PetProperty.PetAwaken == 0 ? false : true);
		
		m_EnchantObj.SetActive(false);
		m_LeaderObj.SetActive(false);
		SetUIType ();
		
		SetLevel(0);
	}
	
	/// <summary>
	/// Zero means no level to show: 0 gives an empty label and 15 gives "15".
	/// </summary>
	public void SetLevel( int level )
	{
		if( level == 0 )
		{
			m_LabelLevel.text = string.Empty;
		}
		else
		{
			m_LabelLevel.text = string.Format("{0}", level);
		}
	}
	
	/// <summary>
	/// Hides the whole info object and swaps the background to m_DefaultSprite. The widgets inside
	/// keep their old state.
	/// </summary>
	public virtual void DefaultPet()
	{
		m_InfoObject.SetActive(false);
		m_IconBack.spriteName = m_DefaultSprite;
	}
	
	/// <summary>
	/// Unlike DefaultPet, this keeps the info object active and hides the stars, enchant, level,
	/// leader and type sprites one by one, then applies the default background.
	/// </summary>
	public void DefaultPet2()
	{
		m_InfoObject.SetActive(true);
        // 별
        m_SpriteStar.gameObject.SetActive(false);
        // 강화
        m_EnchantObj.SetActive(false);
        
        m_LabelLevel.gameObject.SetActive(false);
        
        // 리더 아이콘
        m_LeaderObj.SetActive(false);
        
        // 별
        m_SpriteStar.gameObject.SetActive(false);
        // 지역
        if( m_PetAREA_Type != null)
        m_PetAREA_Type.gameObject.SetActive(false);
        
        if( m_PetType != null)
        m_PetType.gameObject.SetActive(false);
        
        m_IconBack.spriteName = m_DefaultSprite;
	}

	/// <summary>
	/// Sends the stored pet to MessageEventObject through Unity's SendMessage. Does nothing when no
	/// receiver is set.
	/// </summary>
	void OnBtnPetInfo()
	{
		if( MessageEventObject == null )
			return;
		
		if ( m_Info != null )
		{
			MessageEventObject.SendMessage("OnBtnPetSelect", m_Info);
		}
		else
		{
			MessageEventObject.SendMessage("OnBtnPetNullSelect");
		}
	}
}

/// <summary>
/// Inventory-slot variant that adds equip, new, selection and alpha overlays on top of the base
/// SetUI.
/// </summary>
public class PetIconItemBaseManagement : PetIconItemBase
{
	private const string m_DefaultSprite = "Card_Back";
	
	public GameObject m_NewObj			= null;
	public GameObject m_EquipObj		= null;
	public GameObject m_SelectObj		= null;
	public GameObject m_AlphaSprite		= null;
	
	public override void SetUI( PetInfo info )
	{

		// The base call decides whether the slot is empty. When it is, m_Info is null and the
		// overlays below are left untouched.
		base.SetUI(info);
		if( m_Info == null )
			return;
		
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		// 리더
		m_LeaderObj.SetActive(false);
		
		if( m_EquipObj != null)
		{
			// An equipped pet shows the equip marker and never the new badge.
			if(PetManager.IsEquipPet(m_Info.PetUID))
			{
				m_EquipObj.SetActive(true);
				m_NewObj.SetActive(false);
			}
			else
			{
				m_EquipObj.SetActive(false);
				
				if(m_NewObj != null)
				{
					// The new badge appears only for a new pet with enchant level 0. A new pet at
					// +2 shows its enchant instead.
					if(m_Info.eNew == e_New.New && info.EnchantLevel == 0)
					{
						m_NewObj.SetActive(true);
						m_EnchantObj.SetActive(false);
					}
					else
					{
						m_NewObj.SetActive(false);
					}
				}
			}
		}
		// The alpha overlay is reset here; PetIconScrollView sets it again afterwards from its
		// conditions.
		m_AlphaSprite.SetActive(false);
	}

	void OnBtnPetInfo()
	{
		if( MessageEventObject == null)
			return;
		
		if( m_Info != null )
		{
			MessageEventObject.SendMessage("OnBtnPetSelect", m_Info);
		}
		else
		{
			MessageEventObject.SendMessage("OnBtnPetNullSelect");
		}
	}
	
	public void SetAlphaSprite(bool Set)
	{
		m_AlphaSprite.SetActive( Set );
	}
	
	/// <summary>
	/// Shows the selection marker only when the stored pet's UID equals lpetUID, and always hides
	/// it for an empty slot. PetIconScrollView passes 0 to clear it.
	/// </summary>
	public void SelectPet(System.Int64 lpetUID)
	{
		if( m_Info == null )
		{
			m_SelectObj.SetActive(false);
		}
		else
		{
			m_SelectObj.SetActive( m_Info.PetUID == lpetUID );
		}

	}
}

public class PetIconItemInParty : PetIconItemBase
{
	/// <summary>
	/// Adds a continuous grey-to-white ping-pong pulse, 0.3 seconds per leg, on the empty slot's
	/// background.
	/// </summary>
	public override void DefaultPet ()
	{
		base.DefaultPet();
		
		TweenColor t = TweenColor.Begin( m_IconBack.gameObject, 0.3f, Color.gray );
		t.style = UITweener.Style.PingPong;
		t.from = Color.white;
	}
	
	public override void SetUI (PetInfo info)
	{
		// Returning before base.SetUI also skips the base's m_Info reset, so m_Info keeps its
		// previous value when the input is empty.
		if ( info == null || info.PetIndex == 0)
		{
			DefaultPet();
			return;
		}
		
		base.SetUI (info);
		
		// TweenColor.Begin reuses the tween already on the background. This single 0.1-second run
		// to white therefore replaces the pulse that DefaultPet started.
		TweenColor t = TweenColor.Begin( m_IconBack.gameObject, 0.1f, Color.white );
		t.from = Color.white;
		t.style = UITweener.Style.Once;
	}
}
