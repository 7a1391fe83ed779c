/*
 * One card slot that shows either a pet card or an empty or ready placeholder. Init hands the
 * cameras and parent to the PetCardBack and positions it and the unequip button. EquipPet, UnEquip
 * and EquipReady switch the visuals, and SetEquip picks among them from a state. Button handlers
 * forward clicks to MessageObject by SendMessage, so they do nothing while MessageObject is null.
 */
using UnityEngine;

public class PetEquipSlot : MonoBehaviour {
	
	PetManager.ISEquipState m_EquipState;

	GameObject m_MessageObject;
	public GameObject MessageObject
	{
		get { return m_MessageObject; }
		set { m_MessageObject = value; }
	}
	
	int m_SlotIndex;
	public int SlotIndex
	{
		get { return m_SlotIndex; }
		set { m_SlotIndex = value; }
	}

	public GameObject m_Arrow;
	PetInfo				m_PetInfo;
	public PetCardBack	m_CardBG;
	
	[HideInInspector]public WorldManager.BattleMod	Mod;
		
	public GameObject m_UnEquipBtn;	
	public GameObject m_SlotEffect;
	PetProperty m_PetProperty;
	
	public UIRepositionScript	m_TypeReposition;
	public UISprite				m_PetAreaType;
	public UISprite				m_PetType;
	public UISprite				m_PetHeader;
	
	Vector3		         m_Scale;
	private Character    m_CharacterModel;
	
	public Vector3       m_Offset;
	
	public void Init(Camera CharacterNameCamera, Camera CharacterViewCamera, Camera UIViewCamera, Transform ParentView)
	{
		m_CardBG.CharacterNameCamera = CharacterNameCamera;
		m_CardBG.CharacterViewCamera = CharacterViewCamera;
		m_CardBG.UIViewCamera = UIViewCamera;
		
		m_CardBG.ParentView = ParentView;

		InitPos();
	}

	void InitPos()
	{
		m_CardBG.Init();

		// Moves the unequip button from the UI camera's world into the name camera's world through
		// screen space, zeroes its local depth, and gives it the card's scale.
		Vector3 pos = m_CardBG.UIViewCamera.WorldToScreenPoint ( m_UnEquipBtn.transform.position );
		m_UnEquipBtn.transform.position = m_CardBG.CharacterNameCamera.ScreenToWorldPoint(pos);
		m_UnEquipBtn.transform.localPosition = new Vector3(m_UnEquipBtn.transform.localPosition.x, m_UnEquipBtn.transform.localPosition.y, 0);	//localPosition 을 초기화 해준다.
		m_UnEquipBtn.transform.localScale = m_CardBG.scale;
	}
	
	/// <summary>
	/// EQUIP with a pet builds it and EQUIP without one clears the slot. UNEQUIP clears the slot
	/// only when no pet is given, and EQUIP_READY shows the ready arrow. Any other case with a pet
	/// only refreshes the level and name label.
	/// </summary>
	public void SetEquip(PetManager.ISEquipState state, PetInfo petinfo, int slotindex)
	{
		m_EquipState = state;
		m_SlotIndex = slotindex;
		m_PetInfo = petinfo;
		
		// 장착할 옵젝트
		if (state == PetManager.ISEquipState.EQUIP)
		{
			if (m_PetInfo != null)
			{
				EquipPet(m_PetInfo);
			}
			else
			{
				UnEquip();
			}   
		}
		else if (state == PetManager.ISEquipState.UNEQUIP && m_PetInfo == null)
		{
			UnEquip();
		}
		else if (state == PetManager.ISEquipState.EQUIP_READY)
		{
			EquipReady();
		}
		else if (m_PetInfo != null)
		{
			m_CardBG.m_LevelName.SetUI(petinfo);
		}
	}
	
	/// <summary>
	/// Rebuilds the card model, turns on the card visuals, and sets the area and type icons. The
	/// header marker appears only when IsHeaderPetEffect accepts this pet for the current Mod.
	/// m_EquipState is left unchanged.
	/// </summary>
	public void EquipPet(PetInfo petinfo)
	{
		m_PetInfo = petinfo;
		m_CardBG.ReleaseUI();
		m_CardBG.CreateUI(petinfo);	//기존 모델 소멸 후 신규 모델 생성

		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_PetInfo.PetIndex);
		
		SetEquipDisable(true);
		
		m_Arrow.gameObject.SetActive(false);
		
		m_PetAreaType.spriteName = PetLibraryTable.GetAreaIcon( m_PetProperty.PetAREA_TYPE );
        m_PetType.spriteName = PetTable.GetTypeSprite(m_PetInfo.PetIndex);

		m_PetHeader.gameObject.SetActive( PetManager.IsHeaderPetEffect( m_PetInfo, 0, Mod ) );
		
		m_TypeReposition.Reposition();
	}
	
	public void UnEquip()
	{
		m_PetInfo = null;
		
		m_CardBG.ReleaseUI();
		
		SetEquipDisable(false);
		
		m_Arrow.gameObject.SetActive(false);
	}
	
	public void EquipReady()
	{
		// A slot that has no pet is cleared first. A slot that keeps its pet only hides the
		// empty-slot effect. The arrow shows in both cases.
		if (m_PetInfo == null)
		{
			UnEquip();
		}
		else
		{
			m_SlotEffect.gameObject.SetActive(false);
		}
		m_Arrow.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Turns the label, card background and unequip button on for an equipped pet and off
	/// otherwise, with the empty-slot effect doing the opposite.
	/// </summary>
	void SetEquipDisable(bool IsEquip)
	{
		m_CardBG.m_LevelName.gameObject.SetActive(IsEquip);
		m_CardBG.m_CardBG.enabled = IsEquip;
		
		m_SlotEffect.gameObject.SetActive(!IsEquip);
		
		m_UnEquipBtn.SetActive(IsEquip);
	}
	
	void OnBtnEquip()
	{
		if ( m_MessageObject == null )
			return;
		
		// In the ready state the click sends the slot index. Otherwise it sends the held pet, and
		// with no pet it sends nothing.
		if (m_EquipState == PetManager.ISEquipState.EQUIP_READY)
		{
			m_MessageObject.SendMessage("OnBtnEquip", m_SlotIndex, SendMessageOptions.DontRequireReceiver);
		}
		else if (m_PetInfo !=null)
		{
			m_MessageObject.SendMessage("OnBtnPetSelect", m_PetInfo, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	void OnBtnUnEquip()
	{
		if ( m_MessageObject == null )
			return;
		
		m_MessageObject.SendMessage("OnBtnUnEquip", m_PetInfo.PetUID);
	}
}
