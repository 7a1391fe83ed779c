/*
 * Fills one item icon in the inventory, quick-slot or shop lists. SetMaterItemProperty stores the
 * item, enchant and info objects and sets the name, equipped, lock and arrow widgets. It then
 * shows either the enchant label or the price. SetOnetimeItemProperty calls it first and only then
 * sets the one-shot property, because SetMaterItemProperty clears that property. OnClick reads the
 * stored flags and properties to send a one-shot equip message upwards or to open a buy popup of
 * the matching kind.
 */
using UnityEngine;

public class UINewInvenIcon : MonoBehaviour 
{
	public	GameObject		m_EquipIconObject;		// 착용중표시
	public	GameObject		m_EquipIconLabel;		
	public	UISprite		m_GemMoneyObject;		// 보석또는 골드표시
	public	UILabel			m_IconNameLabel;		// 아이템이름
	public	UILabel			m_IconPriceLabel;		// 가격
	public	GameObject		m_LockObject;			// 잠금표시
	public	UISprite		m_IconSprite;
	public	GameObject		m_ArrowObject;

	public	ItemInfo		m_itemInfo;		// 장비아이템
	public	ItemInfo		m_EquipInfo;	// 인벤아이템

	public UILabel			m_IconEnchantLabel;

	bool m_isequipItem;		// 착용중인 아이템입니다.
	bool m_isinvenItem;		// 인벤토리의 아이템입니다.
	bool m_islockItem;		// 잠금상태입니다.
	
	MasterItemsProperty		m_itemProperty;
	OnceItemPropery			m_oneshotitemProperty;
	EnchantProperty			m_EnchantProperty;

	// 장비 아이템  착용중 표시를 하기위해서
	public void SetOnetimeItemProperty( bool equipitem, bool invenitem, MasterItemsProperty property, ItemInfo info )
	{
		// Must run before the lookup below, since SetMaterItemProperty resets
		// m_oneshotitemProperty to null.
		SetMaterItemProperty( equipitem, invenitem, false, property, null, info, null );
		m_oneshotitemProperty = Table<OnceItemTable, OnceItemPropery>.GetProperty( property.ID );
	}

	public virtual void SetMaterItemProperty( bool equipitem, bool invenitem, bool lockitem, MasterItemsProperty property, EnchantProperty enchantproperty, ItemInfo info, ItemInfo equipinfo )
	{
		m_itemInfo = info;
		m_EquipInfo = equipinfo;
		m_itemProperty = property;
		m_EnchantProperty = enchantproperty;

		// Clears any one-shot property from an earlier call, so only SetOnetimeItemProperty leaves
		// one set.
		m_oneshotitemProperty = null;

		// 아이콘 이미지 설정
		m_IconSprite.spriteName = m_itemProperty.Icon;

		// Without a name label only the icon and the stored objects are updated; the equip, lock
		// and inventory flags keep their values from any earlier call.
		if ( null == m_IconNameLabel )
		{
			return;
		}

		m_IconNameLabel.text = m_itemProperty.Name;

		m_isequipItem = equipitem;
		// 아이템이 착용 했는지 여부 2곳에서 쓴다//퀵슬롯 인벤토리
		m_EquipIconObject.SetActive( m_isequipItem );
		m_EquipIconLabel.SetActive( m_isequipItem );

		if ( null != m_IconEnchantLabel )
		{
			m_IconEnchantLabel.gameObject.SetActive( false );
		}

		m_islockItem = lockitem;

		if ( null != m_LockObject )
		{
			m_LockObject.gameObject.SetActive( lockitem );
		}

		// 아이템 강화 화살표  대장간과 퀵슬롯UI 에만 있음
		if ( null != m_ArrowObject )
		{
			// The upgrade arrow shows only when an enchant property exists and its NeedItemID is
			// nonzero.
			if ( null != enchantproperty )
			{
				if ( enchantproperty.NeedItemID != 0 )
				{
					m_ArrowObject.SetActive( true );
				}
				else
				{
					m_ArrowObject.SetActive( false );
				}
			}
			else
			{
				m_ArrowObject.SetActive( false );
			}
		}

		// 인벤에서 보여주는거라면
		m_isinvenItem = invenitem;

		// Inventory items never show a price; they show the enchant label instead.
		if ( invenitem == true )
		{
			m_GemMoneyObject.gameObject.SetActive( false );
			m_IconPriceLabel.gameObject.SetActive( false );

			// 인벤 토리의 장비 아이템
			SetEnchantLabel();
		}
		else
		{
			m_GemMoneyObject.gameObject.SetActive( true );
			m_IconPriceLabel.gameObject.SetActive( true );

			// 상점
			if ( !GameUtil.SetMoneyComponent( m_GemMoneyObject, m_IconPriceLabel, m_itemProperty ) )
			{
				// 돈 관련 프로퍼티가 설정 되어 있지 않다면...
				if ( equipitem == true )
				{
					// 장비중이라면 돈관련 프로퍼티는 보여주지 않는다...
					m_GemMoneyObject.gameObject.SetActive( false );
					m_IconPriceLabel.gameObject.SetActive( false );					
					SetEnchantLabel();
				}
				else
				{
					m_GemMoneyObject.spriteName = "Icon_Gold";
                    m_IconPriceLabel.text = string.Format("0");
				}
			}
		}
	}

	private void SetEnchantLabel()
	{
		if ( m_IconEnchantLabel == null )
		{
			return;
		}
		m_IconEnchantLabel.gameObject.SetActive( true );

		// The check reads the master property's Enchant, but the number shown comes from the item
		// info, so an enchanted item at +3 reads as the ENCHANT message text followed by "+ 3".
		if ( m_itemProperty.Enchant == 0 )
		{
			m_IconEnchantLabel.text = string.Format( "{0}", Table<InGameMessageTable, GameMessage>.GetProperty( "NoEnchant" ).text );
		}
		else
		{
			m_IconEnchantLabel.text = string.Format( "{0} + {1}", Table<InGameMessageTable, GameMessage>.GetProperty( "ENCHANT" ).text, m_itemInfo.Enchant );
		}
	}

	public bool IsEquipItem
	{
		get { return m_isequipItem; }
		private set { m_isequipItem = value; }
	}
	
	public bool IsInvenItem 
	{
		get { return m_isinvenItem; }
		private set { m_isinvenItem = value; }
	}

	public bool IsLockItem
	{
		get { return m_islockItem; }
		private set { m_islockItem = value; }
	}

	public MasterItemsProperty ItemProperty
	{
		get { return m_itemProperty; }
	}

	public OnceItemPropery OneShotItemProperty
	{
		get { return m_oneshotitemProperty; }
	}

	public EnchantProperty EnchantProperty
	{
		get { return m_EnchantProperty; }
	}

	/// <summary>
	/// Guests get a notice and nothing else; after that, a one-shot item goes upwards as
	/// PutOnOneShot, and any other item with a nonzero ID opens the buy popup.
	/// </summary>
	protected virtual void OnClick()
	{
		if ( Main.Instance._bGuest )
		{
			WindowManager.Instance.MessageBox( ModalType.ModalType_LoginModalOKCancel, Table<InGameMessageTable, GameMessage>.GetProperty( "GUEST_DONT_USE_NOTICE" ).text );
			return;
		} 

        if ( OneShotItemProperty != null )
        {
			SendMessageUpwards( "PutOnOneShot", this, SendMessageOptions.DontRequireReceiver );
			return;
        }
        
        if ( ItemProperty == null )
        {
            return;
        }

        if ( ItemProperty.ID == 0 )
        {
            return;
        }

		InitBuyPopup();
	}

	protected virtual void InitBuyPopup()
	{
		UIModal modal = WindowManager.Instance.DoModal( ModalType.ModalType_POPUP_Buy );
		UIPopupBuyModal popupModal = modal.GetModalList<UIPopupBuyModal>( ModalType.ModalType_POPUP_Buy );

		if ( popupModal == null )
		{
			return;
		}

		// The popup type is picked in priority order: equipped, then inventory, then locked, then
		// buy. An item that is both equipped and locked opens as EquipItem.
		UIPopupBuyModal.ItemPopupType popupType;

		if ( IsEquipItem )
		{
			popupType = UIPopupBuyModal.ItemPopupType.EquipItem;
		}
		else if( IsInvenItem )
		{
			popupType = UIPopupBuyModal.ItemPopupType.InvenItem;
		}
		else if( IsLockItem )
		{
			popupType = UIPopupBuyModal.ItemPopupType.LockItem;
		}
		else
		{
			popupType = UIPopupBuyModal.ItemPopupType.BuyItem;
		}

		popupModal.SetModalType( popupType, ItemProperty, m_itemInfo );
	}
}
