/*
 * Shows one pet in the inventory and sends equip or unequip requests for it. SetPetIcon must run
 * before either click handler, because both send m_petInfo's PetUID. Start caches the inventory
 * window's UI cameras so that SetInventoryUICameraEnable can switch all of them together.
 */
using UnityEngine;
using System.Collections.Generic;

public class UINewInvenPetIcon : MonoBehaviour 
{
	public	UISprite	m_IconSprite;
	public	List<UISlider>	m_StarObjectList;
	public	UISprite	m_GradeSprite;

	PetInfo			m_petInfo;

	public	GameObject	m_equipObject;

	List<UICamera>	m_inventoryUICameraList;
	CharacterProperty m_petProperty;
	// Use this for initialization
	void Start () 
	{
		// Caches the camera list from the window manager's inventory entry.
		m_inventoryUICameraList = WindowManager.Instance.windows[(int)WindowManager.WINDOWINDEX.INVENTORY].controll;
	}
	
	void SetInventoryUICameraEnable( bool enable )
	{
		foreach ( UICamera _camera in m_inventoryUICameraList )
		{
			_camera.enabled = enable;
		}
	}
	void OnEquipClick()
	{
		cLinkManager.Instance.SendPetEquip( true, m_petInfo.PetUID );
	}

	void OnUnEquipClick()
	{
		cLinkManager.Instance.SendPetEquip( false, m_petInfo.PetUID );
	}

	public void SetPetIcon( PetInfo info )
	{
		m_petInfo = info;
		// The icon comes from the character table row for the pet's PetIndex.
		m_petProperty = Table<CharacterTable, CharacterProperty>.GetProperty( info.PetIndex );
		m_IconSprite.spriteName = m_petProperty.IconName;
	}

}
